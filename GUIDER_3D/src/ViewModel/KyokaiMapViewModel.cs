/*
 * Builds the shapes for a map popup from the model's Hen records. Each drawable record adds two
 * points, its A and B coordinates, and the B point links back to the A point through LineIndex.
 * Records of kind Miteigi and records missing either coordinate are skipped. OK closes the popup
 * with a true result.
 */
using System;
using System.Collections.Generic;

using ProjectSally;
using ProjectSally.Controls;
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    class KyokaiMapViewModel : BasePopupViewModel
    {
        private KyokaiSurveyDataModel _model = KyokaiSurveyDataModel.Instance();

        private List<KyokaiVisualData> _data;

        public SyncCommand AcceptCommand
        {
            get;
        }

        /// <summary>
        /// 図化で表示する図形リスト
        /// </summary>
        public List<KyokaiVisualData> Data
        {
            get
            {
                return _data;
            }
            set
            {
                Set(ref _data, value, nameof(Data));
            }
        }

        public KyokaiMapViewModel() : base(Model.PopupType.KyokaiMapView)
        {
            AcceptCommand = new SyncCommand(Accept);

            UseOk = false;
        }

        /// <summary>
        /// 表示する際の処理
        /// </summary>
        public override void OnShown()
        {
            List<KyokaiVisualData> list = new List<KyokaiVisualData>();

            // Counts added shapes, not Hen records, so skipped records leave no gaps; if record 0
            // is skipped, record 1 still gets indices 0 and 1.
            int index = 0;
            for (int i = 0; i < _model.GetHenCnt(); i++)
            {
                HenRec henRec = _model.GetHenTblData(i);

                //見定義は図化しない
                if (henRec.Knd == ObserveType.Miteigi)
                    continue;

                // Both points are looked up by the record's ANo and BNo, and a null for either one
                // drops the whole record.
                DatabaseExtensions.DbCoordinateExt ACoord = _model.GetCoord(henRec.Joho.ANo);
                DatabaseExtensions.DbCoordinateExt BCoord = _model.GetCoord(henRec.Joho.BNo);

                //座標がないときは図化しない
                if (ACoord == null || BCoord == null)
                    continue;

                // The A point gets LineIndex −1 because it has no earlier point to link to. The B
                // point takes the index just before its own, so each record forms one linked pair.
                list.Add(new KyokaiVisualData()
                {
                    Index = index,
                    Caption = ACoord.No.ToString(),
                    Coordinate = new DatabaseExtensions.DbCoordinateExt(ACoord.Y, ACoord.X),
                    Design = KyokaiDesign.Circle_Empty,
                    Line = KyokaiConnect.Main,
                    LineIndex = -1,
                });
                index++;

                list.Add(new KyokaiVisualData()
                {
                    Index = index,
                    Caption = BCoord.No.ToString(),
                    Coordinate = new DatabaseExtensions.DbCoordinateExt(BCoord.Y, BCoord.X),
                    Design = KyokaiDesign.Circle_Empty,
                    Line = KyokaiConnect.Main,
                    LineIndex = index - 1,
                });
                index++;
            }

            // The whole list is assigned at once, so the bound Data changes with a single
            // notification.
            Data = list;
        }

        /// <summary>
        /// OK押下
        /// </summary>
        private void Accept()
        {
            BaseViewModel.Popup.SetPopupResult(true);
            BaseViewModel.Popup.Hide();
        }
    }
}
