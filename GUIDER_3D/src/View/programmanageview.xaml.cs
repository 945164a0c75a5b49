/*
 * Builds one child view per key of ProgramMasterModel.ProgramPages while constructing, and adds
 * each one to the root panel. Each child gets that program's pages. Its Visibility is bound to the
 * model singleton's CurrentProgram through EnumToVoisibilityConverter, with the program type as
 * the converter parameter, so the program displayed follows CurrentProgram. The eight TSMode types
 * get a TSModeProgramMasterView without an Attribute binding. Every other type gets a
 * ProgramMasterView that also binds Attribute.
 */
using ProjectSally.Model;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ProjectSally.View
{
    public partial class ProgramManageView : BaseView
    {
        /// <summary>
        /// Exposes the singleton so bindings whose Source is this view can reach it through paths
        /// starting with "Model.".
        /// </summary>
        public ProgramMasterModel Model { get => ProgramMasterModel.Instance(); }

        public ProgramManageView()
        {
            InitializeComponent();

            // Children are appended in the key order of ProgramPages, so that order sets their
            // order in root.
            foreach (ProgramType programType in ProgramMasterModel.ProgramPages.Keys)
            {
                // None is skipped, so even if it has pages, no view is created for it.
                if (programType == ProgramType.None)
                {
                    continue;
                }

                // Set to false only for the TSMode cases below, which switch the program to the
                // TSMode master view branch.
                bool masterViewUsually; // TSMode 対象外
                switch (programType)
                {
                    case ProgramType.TSMode_Kisetsu:
                    case ProgramType.TSMode_Sokusetsu:
                    case ProgramType.TSMode_EnkakuSok:
                    case ProgramType.TSMode_ZahyoHkn:
                    case ProgramType.TSMode_Taihen:
                    case ProgramType.TSMode_Kadodashi:
                    case ProgramType.TSMode_Shindashi:
                    case ProgramType.TSMode_Settei:
                        masterViewUsually = false;
                        break;
                    default:
                        masterViewUsually = true;
                        break;
                }

                if (masterViewUsually)
                {
                    // 通常タイプのプログラム
                    ProgramMasterView masterView = new ProgramMasterView()
                    {
                        Pages = ProgramMasterModel.ProgramPages[programType]
                    };
                    // Only the usual master view receives Model.Attribute; the TSMode branch has
                    // no such binding.
                    masterView.SetBinding(ProgramMasterView.AttributeProperty, new Binding("Model.Attribute") { Source = this });
                    masterView.SetBinding(ProgramMasterView.VisibilityProperty, new Binding("Model.CurrentProgram") { Source = this, Converter = new Converter.EnumToVoisibilityConverter(), ConverterParameter = programType });
                    root.Children.Add(masterView);
                }
                else
                {
                    // TSMode タイプのプログラム
                    TSModeProgramMasterView masterView = new TSModeProgramMasterView()
                    {
                        Pages = ProgramMasterModel.ProgramPages[programType]
                    };
                    // Same CurrentProgram-to-Visibility binding as the usual branch, keyed by this
                    // program type.
                    masterView.SetBinding(ProgramMasterView.VisibilityProperty, new Binding("Model.CurrentProgram") { Source = this, Converter = new Converter.EnumToVoisibilityConverter(), ConverterParameter = programType });
                    root.Children.Add(masterView);
                }
            }
        }
    }
}
