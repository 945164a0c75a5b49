/*
 * Menu screen. KisetsuCommand passes the screen type it receives as its parameter to DirectJump,
 * and button 0 ends the program.
 */
using ProjectSally.Properties;
using System;

namespace ProjectSally.ViewModel
{
    public class TSModeKisetsuMenuViewModel : BaseTSModeProgramViewModel
    {
        public SyncCommand<Type> KisetsuCommand { get; }

        public TSModeKisetsuMenuViewModel() : base()
        {
            KisetsuCommand = new SyncCommand<Type>(Kisetsu);
            SetButtonText(0, Resources.End);
        }

        public override async void OnButton0()
        {
            await ProgramEnd();
        }

        private async void Kisetsu(Type type)
        {
            await DirectJump(type);
        }

    }
}
