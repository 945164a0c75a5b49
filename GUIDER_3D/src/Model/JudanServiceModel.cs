/*
 * Keeps one shared session in static fields: the start and end names and values set by Jdn_OpnLib,
 * and two JsokDat lists. A flag picks which list Jdn_AddSokDat, Jdn_GetSokDat and Jdn_SokDatCnt
 * use; Jdn_OpnLib points it at _ouroLst, and Jdn_OpnSokDat can switch it. Jdn_ClsLib empties both
 * lists but keeps the names and the flag.
 */
using ProjectSally.DatabaseExtensions;
using ProjectSally.ViewModel;
using System;
using System.Collections.Generic;

namespace ProjectSally.Model
{
	public class JudanServiceModel
	{
		private static DbJudanBMJoho _BMJoho = new DbJudanBMJoho();
		private static List<JsokDat> _ouroLst = new List<JsokDat>();
		private static List<JsokDat> _fukuLst = new List<JsokDat>();
		/// <summary>
		/// True selects _ouroLst and false selects _fukuLst; the flag is false until Jdn_OpnLib or
		/// Jdn_OpnSokDat runs.
		/// </summary>
		private static bool _ouro;

		public static void Jdn_OpnLib(int kind, string sbm_Name, double sbm_Hyo,
							  string ebm_Name, double ebm_Hyo)
		{
			_ouro = true;

			_BMJoho.Hoho = kind;
			_BMJoho.Sbm_Name = sbm_Name;
			_BMJoho.Sbm_Hyo = sbm_Hyo;

			// HUKUSIKI repeats the start as the end, NIHEN blanks the end with NULL_VAL, and any
			// other kind leaves the earlier end values in place.
			switch (kind)
			{
				case J_HOHO.KUKAN:
					_BMJoho.Ebm_Name = ebm_Name;
					_BMJoho.Ebm_Hyo = ebm_Hyo;
					break;
				case J_HOHO.HUKUSIKI:
					_BMJoho.Ebm_Name = sbm_Name;
					_BMJoho.Ebm_Hyo = sbm_Hyo;
					break;
				case J_HOHO.NIHEN:
					_BMJoho.Ebm_Name = string.Empty;
					_BMJoho.Ebm_Hyo = JudanSyubo.NULL_VAL;
					break;
			}
		}

		public static void Jdn_ClsLib()
		{
			_ouroLst.Clear();
			_fukuLst.Clear();
		}

		public static void Jdn_OpnSokDat(bool ouro)
		{
			_ouro = ouro;
		}

		public static void Jdn_NulSokDat(J_KKND kan_knd, JsokDat dat)
		{
			dat.Kan_Knd = kan_knd;
			dat.Sok_Knd = J_SKND.UNKNOWN;
			dat.Sok_Name = string.Empty;
			dat.Tuika = JudanSyubo.NULL_VAL;

			// Only the part that matches kan_knd is reset; the other part keeps its values.
			if (kan_knd == J_KKND.LV)
			{
				dat.Lv.Staff = JudanSyubo.NULL_VAL;
				dat.Lv.Is_Kui = true;
				dat.Lv.Kui_Cho = JudanSyubo.NULL_VAL;
				dat.Lv.Memo = string.Empty;
			}
			else
			{
				dat.Ts.Moku = JudanSyubo.NULL_VAL;
				dat.Ts.Sui_Ang = JudanSyubo.NULL_VAL;
				dat.Ts.Ens_Ang = JudanSyubo.NULL_VAL;
				dat.Ts.Kyori = JudanSyubo.NULL_VAL;
				dat.Ts.Kui_Cho = JudanSyubo.NULL_VAL;
				dat.Ts.Memo = string.Empty;
			}
		}

		public static void Jdn_AddSokDat(JsokDat dat)
		{
			if (_ouro)
			{
				_ouroLst.Add(dat);
			}
			else
			{
				_fukuLst.Add(dat);
			}
		}

		/// <summary>
		/// Throws when idx is outside the selected list.
		/// </summary>
		public static JsokDat Jdn_GetSokDat(int idx)
		{
			if (_ouro)
			{
				return (_ouroLst[idx]);
			}
			else
			{
				return (_fukuLst[idx]);
			}
		}

		public static int Jdn_SokDatCnt()
		{
			if (_ouro)
			{
				return (_ouroLst.Count);
			}
			else
			{
				return (_fukuLst.Count);
			}
		}

		public static int Jdn_SokDatCnt2(bool ouro)
		{
			if (ouro)
			{
				return (_ouroLst.Count);
			}
			else
			{
				return (_fukuLst.Count);
			}
		}

		public static bool Jdn_CurOuro()
		{
			return (_ouro);
		}

		public static DbJudanBMJoho Jdn_GetBM_Joho()
		{
			// Returns a copy, so changes that callers make do not reach the stored values.
			DbJudanBMJoho dJBMJoho = new DbJudanBMJoho();

			dJBMJoho.Hoho = _BMJoho.Hoho;
			dJBMJoho.Sbm_Name = _BMJoho.Sbm_Name;
			dJBMJoho.Sbm_Hyo = _BMJoho.Sbm_Hyo;
			dJBMJoho.Ebm_Name = _BMJoho.Ebm_Name;
			dJBMJoho.Ebm_Hyo = _BMJoho.Ebm_Hyo;

			return (dJBMJoho);
		}
	};
}
