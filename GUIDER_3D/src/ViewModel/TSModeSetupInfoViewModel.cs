/*
 * Shows and edits the instrument point's XYZ coordinate and instrument height. OnShown copies both
 * from the TSModeDataModel into the bound properties. Button 1 opens the RegCoord popup and, when
 * it returns true, stores the typed XYZ as a new coordinate under the id and name that the model
 * then holds. Button 3 stores the values as instrument info and ends the program, but only once
 * CheckCoord passes. Buttons 0 and 2 are given empty captions.
 */
using Melvovex;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using System;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 機械点設置情報入力画面のViewModel
    /// </summary>
    public class TSModeSetupInfoViewModel : BaseTSModeProgramViewModel
    {
        #region Property

        /// <summary>
        /// 器械高
        /// </summary>
        private double _instrumentHeight = default(double);
        /// <summary>
        /// 器械高
        /// </summary>
        public double InstrumentHeight
        {
            get => _instrumentHeight;
            set => Set(ref _instrumentHeight, value);
        }

        /// <summary>
        /// X座標
        /// </summary>
        private double _x = default(double);

        /// <summary>
        /// X座標
        /// </summary>
        public double X
        {
            get => _x;
            set => Set(ref _x, value);
        }

        /// <summary>
        /// Y座標
        /// </summary>
        private double _y = default(double);

        /// <summary>
        /// Y座標
        /// </summary>
        public double Y
        {
            get => _y;
            set => Set(ref _y, value);
        }

        /// <summary>
        /// Z座標
        /// </summary>
        private double _z = default(double);

        /// <summary>
        /// Z座標
        /// </summary>
        public double Z
        {
            get => _z;
            set => Set(ref _z, value);
        }

        /// <summary>
        /// モデル
        /// </summary>
        public TSModeDataModel Model => TSModeDataModel.Instance();

        #endregion Property

        public TSModeSetupInfoViewModel() : base()
        {
            SetButtonText(0, string.Empty);
            SetButtonText(1, Resources.Regist);
            SetButtonText(2, string.Empty);
            SetButtonText(3, Resources.Accept);
        }

        public override void OnShown()
        {
            // All four values are overwritten each time the screen is shown, so it starts from the
            // model's current state rather than from earlier edits.
            Model.GetInstInfo(out var coord, out var height);
            InstrumentHeight = height;
            X = coord.X;
            Y = coord.Y;
            Z = coord.Z;
        }

        public override async void OnButton1()
        {
            var ret = await Popup.ShowAsync<bool>(PopupType.RegCoord);
            if (ret)
            {
                // These are read only after the popup returned true, and they are taken from the
                // model rather than from the popup's result.
                var id = Model.RegistCoordId;
                var name = Model.RegistCoordName;
                var coord = new DbCoordinateExt(id, name, X, Y, Z);

                if (CoordDataModel.AddCoord(coord))
                {
                    // A success sound plays; on failure an error dialog is shown and nothing else
                    // changes.
                    SoundManager.Play(SoundType.RecData);
                }
                else
                {
                    await App.Error(Resources.Error, Resources.AlertFailedToRegistCoord, IconType.Error);
                }
            }
        }

        public override async void OnButton3()
        {
            if (CheckCoord())
            {
                // Only a checked coordinate is stored and ends the program. CheckCoord rejects NaN
                // only, so infinities pass.
                Model.SetInstInfo(new Melvovex.Calc.Xyz(X, Y, Z), InstrumentHeight);
                await this.ProgramEnd();
            }
            else
            {
                await App.Error(Resources.LimitationError, Resources.AlertLimitCoord, IconType.Error);
            }
        }

        /// <summary>
        /// 入力した値が正常かどうかをチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckCoord()
        {
            //XYZは数値じゃなきゃ登録しない
            if (double.IsNaN(X) || double.IsNaN(Y) || double.IsNaN(Z))
                return false;

            // Reached only when X, Y and Z are all numbers; InstrumentHeight is not part of this
            // check.
            return true;
        }
    }
}
