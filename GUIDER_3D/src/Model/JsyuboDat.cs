/*
 * Flat record for one row that carries the Sok_Name, Tuika, Kan_Knd and Sok_Knd found on JsokDat,
 * the Kui_Cho, Sui_Ang and Ens_Ang names also used by its Lv and Ts parts, and further doubles
 * such as Bs, Fs, Hyoko and Jiban. It implements ICloneable so that a row can be duplicated.
 */
using ProjectSally.DatabaseExtensions;
using System;

namespace ProjectSally.Model
{
	public class JsyuboDat : ICloneable
	{
		public bool   Kousi    { get; set; }
		public string Sok_Name { get; set; }
		public double Tuika    { get; set; }
		public double Kyori    { get; set; }

		public double Bs       { get; set; }
		public double Bs_Hiko  { get; set; }
		public double Kikai    { get; set; }
		public double Fs       { get; set; }
		public double Fs_Hiko  { get; set; }
		public int    Hosei    { get; set; }
		public double Hyoko    { get; set; }
		public double Kui_Cho  { get; set; }
		public double Jiban    { get; set; }
		public double Sui_Ang  { get; set; }
		public double Ens_Ang  { get; set; }
		public double Sya_Kyo  { get; set; }
		public string Bikou    { get; set; }
		public J_KKND Kan_Knd  { get; set; }
		public J_SKND Sok_Knd  { get; set; }

		/// <summary>
		/// Builds the copy one property at a time, so a property added later must also be copied
		/// here or every clone will hold its default value.
		/// </summary>
		public object Clone()
		{
			JsyuboDat  wD = new JsyuboDat();

			wD.Kousi    = this.Kousi;
			wD.Sok_Name = this.Sok_Name;
			wD.Tuika    = this.Tuika;
			wD.Kyori	= this.Kyori;

			wD.Bs		= this.Bs;
			wD.Bs_Hiko  = this.Bs_Hiko;
			wD.Kikai	= this.Kikai;
			wD.Fs		= this.Fs;
			wD.Fs_Hiko  = this.Fs_Hiko;
			wD.Hosei	= this.Hosei;
			wD.Hyoko	= this.Hyoko;
			wD.Kui_Cho  = this.Kui_Cho;
			wD.Jiban	= this.Jiban;
			wD.Sui_Ang  = this.Sui_Ang;
			wD.Ens_Ang	= this.Ens_Ang;
			wD.Sya_Kyo	= this.Sya_Kyo;
			wD.Bikou	= this.Bikou;
			wD.Kan_Knd	= this.Kan_Knd;
			wD.Sok_Knd	= this.Sok_Knd;

			return wD;
		}
	};	
}
