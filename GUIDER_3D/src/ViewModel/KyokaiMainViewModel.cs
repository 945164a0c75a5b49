/*
 * Drives the condition-entry screen for the KyokaiSurvey program, where the user edits seven
 * numeric conditions and a part name before moving on to KyokaiSelectViewModel. OnShown finds or
 * creates the current part, fills the properties from the RegKyokai container and asks _model to
 * load that part's data. The initial-value button and the two commands overwrite some of these
 * properties. The next button checks every value, writes them back to both the RegKyokai container
 * and _model, and then jumps to the next screen.
 */
using System;
using Melvovex.Application;
using ProjectSally.Extension;
using ProjectSally.Model;
using ProjectSally.View;
using Melvovex.Application.Extension;
using ProjectSally.DatabaseExtensions;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 境界座標杭計算メインの ViewModel クラスです。
    /// </summary>
    public class KyokaiMainViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// The model comes from the static Instance() call rather than a constructor, and both
        /// OnShown and OnButton5 go through this one field.
        /// </summary>
        KyokaiSurveyDataModel _model = KyokaiSurveyDataModel.Instance();

        string _partName;
        public string PartName
        {
            get { return _partName; }
            set { Set(ref _partName, value, nameof(PartName)); }
        }

        double _elevation;
        public double Elevation
        {
            get { return _elevation; }
            set { Set(ref _elevation, value, nameof(Elevation)); }
        }

        double _scale;
        public double Scale
        {
            get { return _scale; }
            set { Set(ref _scale, value, nameof(Scale)); }
        }

        double _tolerance;
        public double Tolerance
        {
            get { return _tolerance; }
            set { Set(ref _tolerance, value, nameof(Tolerance)); }
        }

        double _fixedValue;
        public double FixedValue
        {
            get { return _fixedValue; }
            set { Set(ref _fixedValue, value, nameof(FixedValue)); }
        }

        double _temperature;
        public double Temperature
        {
            get { return _temperature; }
            set { Set(ref _temperature, value, nameof(Temperature)); }
        }

        double _expansion;
        public double Expansion
        {
            get { return _expansion; }
            set { Set(ref _expansion, value, nameof(Expansion)); }
        }

        double _correctionValue;
        public double CorrectionValue
        {
            get { return _correctionValue; }
            set { Set(ref _correctionValue, value, nameof(CorrectionValue)); }
        }

        /// <summary>
        /// Selects the visible input tab. OnButton5 sets it to show the tab holding the first
        /// invalid value: 0 for Elevation and Scale, 1 for Tolerance and FixedValue, and 2 for
        /// Temperature, Expansion and CorrectionValue.
        /// </summary>
        int _tabIndex;
        public int TabIndex
        {
            get { return _tabIndex; }
            set { Set(ref _tabIndex, value, nameof(TabIndex)); }
        }

        public SyncCommand SetHeitiCommand { get; }

        public SyncCommand SetSantiCommand { get; }

        /// <summary>
        /// 境界座標杭計算メイン画面クラスです。
        /// </summary>
        public KyokaiMainViewModel() : base(ProgramType.KyokaiSurvey)
        {
            SetHeitiCommand = new SyncCommand(SetHeiti);
            SetSantiCommand = new SyncCommand(SetSanti);
        }

        /// <summary>
        /// 画面表示時に呼び出されます。
        /// </summary>
        public override void OnShown()
        {
            var partId = 0;

            // When no part exists yet, a new KyokaiSurvey part with an empty name is created and
            // its id is used, so SetData always receives an id to load.
            var part = GetPart();
            if (part == null)
            {
                partId = NewPart(ProgramType.KyokaiSurvey, "");
                PartName = string.Empty;
            }
            else
            {
                partId = part.Id;
                PartName = part.Name;
            }
            // Stored conditions are loaded into the properties before the screen shows them, so
            // the user edits the last saved values rather than zeros.
            SetData(partId);

            // Slots 1, 3 and 4 get empty text, and only slots 0, 2 and 5 have handlers overridden
            // in this class.
            SetButtonText(0, Properties.Resources.End);
            SetButtonText(1, string.Empty);
            SetButtonText(2, Properties.Resources.InitialValue);
            SetButtonText(3, string.Empty);
            SetButtonText(4, string.Empty);
            SetButtonText(5, Properties.Resources.Next);

            TabIndex = 0;
        }

        private void SetData(int partId)
        {
            // The condition values come from the RegKyokai container, not from the part; the part
            // id is only passed on to _model.DataLoad.
            RegKyokai reg = ProjectManager.GetContainer<RegKyokai>();
            Elevation = reg.Elevation;
            Scale = reg.Scale;
            Tolerance = reg.Tolerance;
            FixedValue = reg.FixedValue;
            Temperature = reg.Temperature;
            Expansion = reg.Expansion;
            CorrectionValue = reg.CorrectionValue;
            _model.DataLoad(partId);
        }

        /// <summary>
        /// ボタンを押された場合の処理を実装します
        /// </summary>
        public override void OnButton0()
        {
            // Ending here saves nothing, so edits made on this screen are not written to the
            // container or to _model.
            Program.End();  //ボタン０は「終了」ボタン
        }

        /// <summary>
        /// 「初期値」ボタン
        /// </summary>
        public override async void OnButton2()
        {
            // 変更を反映する前にユーザー確認.
            bool ret = await App.Confirm(
                                Properties.Resources.Confirm,
                                Properties.Resources.AlertConditionInitialize, IconType.Warning, true );

            // Nothing changes if the user declines. On confirmation every field is overwritten
            // whatever was typed; for example, Scale becomes 1 and Tolerance becomes 2000.
            if (ret)
            {
                Elevation = 0;
                Scale = 1;
                Tolerance = 2000;
                FixedValue = 20;
                Temperature = 20;
                Expansion = 0.0000116;
                CorrectionValue = 0;
            }
        }

        /// <summary>
        /// Sets Tolerance to 2000 and FixedValue to 20, the same pair that the initial-value button
        /// uses, and leaves the other five values untouched.
        /// </summary>
        private void SetHeiti()
        {
            Tolerance = 2000;
            FixedValue = 20;
        }

        /// <summary>
        /// Differs from SetHeiti only in setting Tolerance to 1000 instead of 2000.
        /// </summary>
        private void SetSanti()
        {
            Tolerance = 1000;
            FixedValue = 20;
        }

        /// <summary>
        /// 「次へ」ボタン
        /// </summary>
        public override async void OnButton5()
        {
            // The checks run in a fixed order and stop at the first NaN. For example, if both
            // Scale and Temperature are NaN, only the Scale error is shown and TabIndex becomes 0.
            // Nothing is saved until all seven checks pass.
            if (Double.IsNaN(Elevation))
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputAverageElevation, IconType.Error, true, "");
                TabIndex = 0;
                return;
            }
            if (Double.IsNaN(Scale))
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputScaleFactor, IconType.Error, true, "");
                TabIndex = 0;
                return;
            }
            if (Double.IsNaN(Tolerance))
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputTolerance, IconType.Error, true, "");
                TabIndex = 1;
                return;
            }
            if (Double.IsNaN(FixedValue))
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputFixedValue, IconType.Error, true, "");
                TabIndex = 1;
                return;
            }
            if (Double.IsNaN(Temperature))
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputStandardTemperature, IconType.Error, true, "");
                TabIndex = 2;
                return;
            }
            if (Double.IsNaN(Expansion))
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputExpansionFactor, IconType.Error, true, "");
                TabIndex = 2;
                return;
            }
            if (Double.IsNaN(CorrectionValue))
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputCorrectionValue, IconType.Error, true, "");
                TabIndex = 2;
                return;
            }

            // The part name typed on this screen is written back to the current part before the
            // conditions are stored.
            var part = GetPart();
            UpdatePartName(part, PartName);

            // The same seven values are stored twice: here in the RegKyokai container, which
            // SetData reads the next time the screen opens, and below in a DbKyokaiJokenJoho
            // record passed to _model.
            var reg = ProjectManager.GetContainer<RegKyokai>();
            reg.Elevation = Elevation;
            reg.Scale = Scale;
            reg.Tolerance = Tolerance;
            reg.FixedValue = FixedValue;
            reg.Temperature = Temperature;
            reg.Expansion = Expansion;
            reg.CorrectionValue = CorrectionValue;
            ProjectManager.SetContainer(reg, false);

            // A fresh record is built on each press, and no part id is set on it in this method.
            DbKyokaiJokenJoho joho = new DbKyokaiJokenJoho();
            joho.Elevation = Elevation;
            joho.Scale = Scale;
            joho.Tolerance = Tolerance;
            joho.FixedValue = FixedValue;
            joho.Temperature = Temperature;
            joho.Expansion = Expansion;
            joho.CorrectionValue = CorrectionValue;
            _model.UpsertJokenJoho(joho); 

            //条件登録で入力された値を反映し、次の画面に遷移します。
            await DirectJump(typeof(KyokaiSelectViewModel));
        }
    }
}
