/*
 * Record naming an Sbm_Name and an Ebm_Name, with eleven doubles and two integer values, Hen_Cnt
 * and Hosei, that can be copied through ICloneable.
 */
using System;

namespace ProjectSally.Model
{
	public class JsyuboInf : ICloneable
	{
		public string Sbm_Name { get; set; }
		public string Ebm_Name { get; set; }

		public double Bs       { get; set; }
		public double Bs_Hiko  { get; set; }
		public double Fs       { get; set; }
		public double Fs_Hiko  { get; set; }
		public double Bs_Fs    { get; set; }
		public int    Hen_Cnt  { get; set; }
		public int    Hosei    { get; set; }
		public double Hei_Hyo  { get; set; }
		public double Syu_Hyo  { get; set; }
		public double Sa_Dh    { get; set; }
		public double Dh       { get; set; }
		public double Hei_Sa   { get; set; }
		public double Dist     { get; set; }

		/// <summary>
		/// Copies all fifteen properties one at a time; the two names match those that
		/// JudanServiceModel keeps in its DbJudanBMJoho, and any new property must also be added
		/// here.
		/// </summary>
		public object Clone()
		{
			JsyuboInf wD = new JsyuboInf();

			wD.Sbm_Name = this.Sbm_Name;
			wD.Ebm_Name = this.Ebm_Name;

			wD.Bs		= this.Bs;
			wD.Bs_Hiko  = this.Bs_Hiko;
			wD.Fs		= this.Fs;
			wD.Fs_Hiko  = this.Fs_Hiko;
			wD.Bs_Fs    = this.Bs_Fs;
			wD.Hen_Cnt	= this.Hen_Cnt;
			wD.Hosei	= this.Hosei;
			wD.Hei_Hyo  = this.Hei_Hyo;
			wD.Syu_Hyo  = this.Syu_Hyo;
			wD.Sa_Dh    = this.Sa_Dh;
			wD.Dh		= this.Dh;
			wD.Hei_Sa	= this.Hei_Sa;
			wD.Dist     = this.Dist;

			return wD;
		}
	};
}
