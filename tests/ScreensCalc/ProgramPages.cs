using System;
using Melvovex.Database;
using ProjectSally;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;

namespace Tests.ScreensCalc
{
    /// <summary>
    /// What the program master (ProgramMasterView) hands a program's pages: its part, kept through PartManager,
    /// and the jumps between pages, recorded. The instrument status view model answers the pages' measurement
    /// requests, as it does on the main screen; its target is reflectorless (it sets it on connecting), as the
    /// stand-in instrument's walls need.
    /// </summary>
    public sealed class ProgramPages
    {
        private static InstrumentStatusViewModel _status;

        public ProgramPages()
        {
            _status = _status ?? new InstrumentStatusViewModel { IsPrism = false };
        }

        public InstrumentStatusViewModel Status => _status;

        public DbPart Part { get; private set; }

        public Type Jumped { get; set; }

        public T Show<T>(T page) where T : BaseProgramViewModel
        {
            page.DoNewPart = (type, name) => (Part = Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", PartManager.InsertPart(name, type)))).Id;
            page.DoGetPart = () => Part;
            page.DoUpdatePartName = (part, name) => PartManager.UpdatePart(part, name) >= 0;
            page.DoDirectJump = type => (Jumped = type) != null;
            page.OnShown();
            return page;
        }

        /// <summary>Waits for the page's (asynchronous) command to jump to the next page.</summary>
        public void WaitForJump<T>()
        {
            Assert.True(GuiderHost.WaitUntil(() => Jumped == typeof(T)));
            Jumped = null;
        }

        /// <summary>A point of the site, through the coordinate model as the input screens add them.</summary>
        public static DbCoordinateExt Point(int no, double x = 1e-37, double y = 1e-37, double z = 1e-37)
        {
            Assert.True(CoordDataModel.Instance().AddCoord(new DbCoordinateExt(no, "P" + no, x, y, z)));
            return CoordDataModel.GetPoint(no);
        }
    }
}
