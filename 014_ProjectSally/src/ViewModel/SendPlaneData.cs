namespace ProjectSally.ViewModel
{
	using System.Collections.Generic;
	using ProjectSally.Model;
	using ProjectSally.Properties;

	/// <summary>
	/// A kind of data the plane data export sends (SendPlaneDataViewModel): the program whose parts it takes.
	/// </summary>
	public class SendData
	{
		public SendData(ProgramType type)
		{
			Type = type;
		}

		public ProgramType Type { get; private set; }

		public string Text => TextMap.ContainsKey(Type) ? TextMap[Type] : Type.ToString();

		static readonly Dictionary<ProgramType, string> TextMap = new Dictionary<ProgramType, string>
		{
			{ ProgramType.PlaneSurvey, Resources.PlaneSurvey },
		};
	}

	/// <summary>
	/// A file format of the plane data export: 0 the standard (.35) file, 1 APA.
	/// </summary>
	public class SendDataFormat
	{
		public SendDataFormat(int format)
		{
			Format = format;
		}

		public int Format { get; private set; }

		public string Text => Format == 0 ? Resources.Standard : "APA";
	}
}
