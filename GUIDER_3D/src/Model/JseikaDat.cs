/*
 * Record of a Sok_Name, three doubles, a Bikou string and a bool Henka that can be copied through
 * ICloneable.
 */
using System;

namespace ProjectSally.Model
{
	public class JseikaDat : ICloneable
	{
		public string Sok_Name { get; set; }
		public double     Tuika    { get; set; }
		public double     Jiban    { get; set; }
		public double     Hyoko    { get; set; }
		public string Bikou    { get; set; }
		public bool       Henka    { get; set; }

		/// <summary>
		/// Builds the copy field by field, so a property added later must also be copied here.
		/// </summary>
		public object Clone()
		{
			JseikaDat wD = new JseikaDat();

			wD.Sok_Name	= this.Sok_Name;
			wD.Tuika	= this.Tuika;
			wD.Jiban	= this.Jiban;
			wD.Hyoko	= this.Hyoko;
			wD.Bikou	= this.Bikou;
			wD.Henka	= this.Henka;

			return wD;
		}
	};
}
