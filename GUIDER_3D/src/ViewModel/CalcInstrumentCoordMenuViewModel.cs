/*
 * Menu screen of the instrument coordinate program with two routes. The XY route sets up the
 * shared CalcInstrumentCoordModel for the current part and moves to the next page. The Z route
 * jumps straight to the instrument height screen. Button 0 ends the program.
 */
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
	public class CalcInstrumentCoordMenuViewModel : BaseProgramViewModel
	{

		public SyncCommand CalcXYPageCommand { get; }
		
		public SyncCommand CalcZPageCommand { get; }

		public CalcInstrumentCoordMenuViewModel() :
			base(ProgramType.CalcInstrumentCoord)
		{
			CalcXYPageCommand = new SyncCommand(() => { CalcXYPage(); });
			CalcZPageCommand = new SyncCommand(() => { CalcZPage(); });

			IsUsePart = true;

			SetButtonText(0, Properties.Resources.End);
		}

		/// <summary>
		/// 「終了」押下
		/// </summary>
		public override async void OnButton0()
		{
			await ProgramEnd();
		}

		/// <summary>
		/// XY算出画面へ遷移
		/// </summary>
		private async void CalcXYPage()
		{
			CalcInstrumentCoordModel model = CalcInstrumentCoordModel.Instance();
			model.IsProgramStart = false;

			// With no part selected, the model is set up with id 0.
			DbPart part = GetPart();
			if (part == null)
				model.SetData(0);
			else
				model.SetData(part.Id);
			await NextPage();
		}

		/// <summary>
		/// Z算出画面へ遷移
		/// </summary>
		private async void CalcZPage()
		{
			await DirectJump(typeof(CalcInstrumentHeightViewModel));
		}
	}
}
