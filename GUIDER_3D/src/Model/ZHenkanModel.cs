/*
 * Keeps one part's coordinate-transformation settings in a single shared model, loading its matrix
 * row, data-info row and selected point-number ranges from the database and writing each back as
 * soon as a Put method changes it. Point numbers are resolved to coordinates through the
 * coordinate table, with X and Y rounded before they are handed on. OpenData should run first,
 * since the Put methods read the part number and data-info row it leaves. Separately, a
 * SetTransInfo overload must run before Transfer, which maps each point with the offset, scale and
 * rotation they store in fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using ProjectSally.DatabaseExtensions;
using ProjectSally.ViewModel;

namespace ProjectSally.Model
{
	public class ZHenkanModel
	{
		/// <summary>
		/// Created on first call to Instance; every caller shares this object and all the state
		/// below.
		/// </summary>
		static ZHenkanModel _instance;

		string _PartName;
		int _PartNo;

		DbZHenkanMatrixData _MatDat;
		DbZHenkanDataInfo _DatInf;
		List<DbZHenkanSelectedData> _SelLst;

		/// <summary>
		/// Anchor points, scale and precomputed cosine and sine filled by SetTransInfo and read by
		/// Transfer; the two flags pick which formula Transfer applies.
		/// </summary>
		double _StAx;
		double _StAy;
		double _EdAx;
		double _EdAy;
		double _Scale;
		double _CosAng;
		double _SinAng;
		bool _AngUsed;
		bool _ScaleUsed;
		
		/// <summary>
		/// Tolerance under which SetTransInfo treats the given angle as zero.
		/// </summary>
		public readonly double ZERO = 1e-07;

		private ZHenkanModel()
		{

		}

		public static ZHenkanModel Instance()
		{
			if (_instance == null)
			{
				_instance = new ZHenkanModel();
			}

			return _instance;
		}

		public void ClearSelLst()
		{
			if (_SelLst != null)
				_SelLst.Clear();
		}
		
		/// <summary>
		/// All state is reset first, so a non-positive or unknown part number leaves the model
		/// empty and GetDataCnt returning 0; _SelLst is created only when a matrix or data-info row
		/// exists.
		/// </summary>
		public void OpenData(int partNo)
		{
			_PartNo = 0;
			_PartName = string.Empty;

			_MatDat = null;
			_DatInf = null;
			_SelLst = null;

			if (partNo <= 0)
				return;

			_PartNo = partNo;

			var db = Melvovex.Database.Database.SelectFirst<DbPart>(
					Melvovex.Database.WhereSelector.Gen("Id", _PartNo));
			if (db == null)
			{
				_MatDat = null;
				_DatInf = null;
				_SelLst = null;
				return;
			}

			_PartName = db.Name;

			var mat = Melvovex.Database.Database.SelectFirst<DbZHenkanMatrixData>(
					Melvovex.Database.WhereSelector.Gen("PartId", _PartNo));
			var dat = Melvovex.Database.Database.SelectFirst<DbZHenkanDataInfo>(
					Melvovex.Database.WhereSelector.Gen("PartId", _PartNo));

			if (mat == null && dat == null)
			{
				_MatDat = null;
				_DatInf = null;
				_SelLst = null;
				return;
			}

			_MatDat = mat;
			_DatInf = dat;
			_SelLst = new List<DbZHenkanSelectedData>();
			// Rows come back in ascending Id and each is inserted at index 0, so the list ends in
			// descending Id order, e.g. Ids 3, 5, 9 become 9, 5, 3.
			if (_DatInf != null)
			{
				var lst = Melvovex.Database.Database.Select<DbZHenkanSelectedData>(
					Melvovex.Database.WhereSelector.Gen("DataInfoId", _DatInf.Id))
					.OrderBy(x => x.Id);
				if (lst == null)
					return;

				foreach (var data in lst)
				{
					_SelLst.Insert(0, data);
				}
			}
		}
		public void GetPrtName(ref string prtnm)
		{
			prtnm = _PartName;
		}
		public void PutPrtName(string prtnm)
		{
			_PartName = prtnm;
		}

		public void SetPrtNoe(int partNo)
		{
			_PartNo = partNo;
		}

		/// <summary>
		/// The point numbers are narrowed from long to int by cast; 0 is returned whatever the
		/// database write reports.
		/// </summary>
		public int PutMatData(int henkan, long st_ano, long st_bno, long ed_ano, long ed_bno, double ang, bool scl_used)
		{
			if (_MatDat == null )
				_MatDat = new DbZHenkanMatrixData();

			_MatDat.PartId = _PartNo;
			_MatDat.Henkanmod = henkan;
			_MatDat.St_Ano = (int)st_ano;
			_MatDat.St_Bno = (int)st_bno;
			_MatDat.Ed_Ano = (int)ed_ano;
			_MatDat.Ed_Bno = (int)ed_bno;
			_MatDat.Ang = ang;
			_MatDat.Scl_Used = scl_used;

			Melvovex.Database.Database.InsertOrUpdate<DbZHenkanMatrixData>(_MatDat);
			return 0;
		}
		/// <summary>
		/// Returns -1 and leaves every ref untouched when no matrix row was loaded or put.
		/// </summary>
		public int GetMatData(ref int henkan, ref long st_ano, ref long st_bno, ref long ed_ano, ref long ed_bno, ref double ang, ref bool scl_used)
		{
			if (_MatDat == null)
				return -1;

			henkan = _MatDat.Henkanmod;
			st_ano = _MatDat.St_Ano;
			st_bno = _MatDat.St_Bno;
			ed_ano = _MatDat.Ed_Ano;
			ed_bno = _MatDat.Ed_Bno;
			ang = _MatDat.Ang;
			scl_used = _MatDat.Scl_Used;
			return 0;
		}
		/// <summary>
		/// Values are copied into _DatInf before the checks, so on -1 the in-memory row already
		/// holds them though nothing was saved; saving needs the part and a stored matrix row for
		/// it, so PutMatData must come first.
		/// </summary>
		public int PutDatInfo(short zhymod, long st_no, short selmod)
		{
			if (_DatInf == null )
				_DatInf = new DbZHenkanDataInfo();

			_DatInf.PartId = _PartNo;
			_DatInf.Zhymod = zhymod;
			_DatInf.St_No = (int)st_no;
			_DatInf.Selmod = selmod;

			if (_PartNo <= 0)
				return -1;

			var part = Melvovex.Database.Database.SelectFirst<DbPart>(
					Melvovex.Database.WhereSelector.Gen("Id", _PartNo));
			if (part == null)
			{
				return -1;
			}

			var row = Melvovex.Database.Database.SelectFirst<DbZHenkanMatrixData>(
					Melvovex.Database.WhereSelector.Gen("PartId", _PartNo));
			if (row == null)
			{
				return -1;
			}

			Melvovex.Database.Database.InsertOrUpdate<DbZHenkanDataInfo>(_DatInf);
			return 0;
		}
		public int GetDatInfo(ref short zhymod, ref long st_no, ref short selmod)
		{
			if (_DatInf == null)
				return -1;

			zhymod = (short)_DatInf.Zhymod;
			st_no = _DatInf.St_No;
			selmod = (short)_DatInf.Selmod;
			return 0;
		}

		public int GetDataCnt()
		{
			if (_SelLst == null )
			{
				return 0;
			}

			int cnt;
			cnt = _SelLst.Count();
			return cnt;
		}
		/// <summary>
		/// Copies in list order; both arrays must hold at least GetDataCnt elements.
		/// </summary>
		public int GetZhyData(long [] st_no, long [] ed_no)
		{
			int i = 0;
			foreach (var data in _SelLst)
			{
				st_no[i] = data.St_No;
				ed_no[i] = data.Ed_No;
				i++;
			}
			return 0;
		}
		/// <summary>
		/// Deletes every stored row of the current list, empties it, then inserts cnt rows linked
		/// to the current data-info Id. The first failed insert returns -1, leaving earlier rows
		/// saved and the failed row already in _SelLst.
		/// </summary>
		public int PutZhyData(int cnt, long [] st_no, long [] ed_no)
		{
			if (_SelLst == null)
				_SelLst = new List<DbZHenkanSelectedData>();

			foreach (var row in _SelLst)
			{
				Melvovex.Database.Database.Delete<DbZHenkanSelectedData>(row);
			}
			ClearSelLst();

			int ret = 0;
			for (int i = 0; i < cnt; i++)
			{
				DbZHenkanSelectedData row = new DbZHenkanSelectedData();
				row.DataInfoId = _DatInf.Id;
				row.St_No = (int)st_no[i];
				row.Ed_No = (int)ed_no[i];
				_SelLst.Add(row);

				if (Melvovex.Database.Database.InsertOrUpdate<DbZHenkanSelectedData>(row))
				{
					ret = 0;
				}
				else
				{
					ret = -1;
					break;
				}
			}

			return ret;
		}
		/// <summary>
		/// Returns -1 for number 0 and -2 for a missing or invalid row; on failure the refs keep
		/// their old values.
		/// </summary>
		public int GetPntXY(long pno, ref string pnm, ref double x, ref double y)
		{
			if (pno == 0)
				return -1;

			var row = Melvovex.Database.Database.SelectFirst<DbCoordinateExt>(
					Melvovex.Database.WhereSelector.Gen("No", pno));
			if (row == null)
				return -2;

			if (row.IsValid != true)
				return -2;

			x = row.X;
			y = row.Y;
			pnm = row.Name;

			return 0;
		}
		/// <summary>
		/// Outputs are zeroed before the lookup, so any failure yields zero coordinates; an invalid
		/// row gives -1 here but -2 from GetPntXY, and a null name gives -1 after x and y are set.
		/// </summary>
		public int GetPntXYZ(long pno, ref string pnm, ref double x, ref double y, ref bool hasz, ref double z)
		{
			if (pno == 0)
				return -1;

			x = 0;
			y = 0;
			z = 0;
			hasz = false;

			var row = Melvovex.Database.Database.SelectFirst<DbCoordinateExt>(
					Melvovex.Database.WhereSelector.Gen("No", pno));
			if (row == null)
				return -2;

			if (row.IsValid != true)
				return -1;

			x = row.X;
			y = row.Y;
			pnm = row.Name;

			if (row.Name == null)
				return -1;

			if (row.IsValid3D)
			{
				hasz = true;
				z = row.Z;
			}

			return 0;
		}
		public async Task<bool> PutPnt(List<DbCoordinateExt> db)
		{
			var ret = await CoordDataModel.Instance().AddCoordListWithConfirm(db);

			return ret;
		}
		/// <summary>
		/// Applies the same rules to a row already in hand and also returns its number.
		/// </summary>
		public int GetPntXYZ(DbCoordinateExt row, ref long pno, ref string pnm, ref double x, ref double y, ref bool hasz, ref double z)
		{
			x = 0;
			y = 0;
			z = 0;
			hasz = false;

			if (row == null)
				return -1;

			if (row.IsValid != true)
				return -1;

			x = row.X;
			y = row.Y;
			pno = row.No;
			pnm = row.Name;

			if (row.Name == null)
				return -1;

			if (row.IsValid3D)
			{
				hasz = true;
				z = row.Z;
			}

			return 0;
		}
		/// <summary>
		/// Walks every number from st_no[i] to ed_no[i] inclusive, e.g. 5 to 7 looks up 5, 6 and 7.
		/// Each row is fetched here and again inside GetPntXYZ and is kept only when that returns
		/// 0; its X and Y are then replaced in memory by the rounded values, not written back.
		/// </summary>
		public void GetPntDB(int cnt, long [] st_no, long [] ed_no, List<DbCoordinateExt> db)
		{
			int i, j;
			string pnm = "";
			double x = 0;
			double y = 0;
			double z = 0;
			bool has_z = true;

			for (i=0; i < cnt; i++)
			{
				for (j =(int)st_no[i] ; j <= ed_no[i]; j++)
				{
					var row = Melvovex.Database.Database.SelectFirst<DbCoordinateExt>(
						Melvovex.Database.WhereSelector.Gen("No", j));
					if (row == null)
						continue;

					if (GetPntXYZ(j, ref pnm, ref x, ref y, ref has_z, ref z) != 0)
						continue;

					var xy = RoundUtility.CoordinateWithRegCalc(row.X, row.Y);
					row.X = xy.X;
					row.Y = xy.Y;

					db.Add(row);
				}
			}
		}
		/// <summary>
		/// Same filtering and rounding as GetPntDB, over every coordinate row sorted by No.
		/// </summary>
		public void GetAllPntDB(List<DbCoordinateExt> db)
		{
			long no = 0;
			string pnm = "";
			double x = 0;
			double y = 0;
			double z = 0;
			bool has_z = true;
			var rows = Melvovex.Database.Database.Select<DbCoordinateExt>();
			rows = rows.OrderBy(row => row.No);
			foreach (var row in rows)
			{
				if (row == null)
					continue;

				if (GetPntXYZ(row, ref no, ref pnm, ref x, ref y, ref has_z, ref z) != 0)
					continue;

				var xy = RoundUtility.CoordinateWithRegCalc(row.X, row.Y);
				row.X = xy.X;
				row.Y = xy.Y;

				db.Add(row);
			}
		}
			
		/// <summary>
		/// Two-point fit: the scale is the ratio of the end and start first outputs of Larecsub,
		/// and the rotation is the difference of their second outputs, used as radians. Rotation is
		/// always enabled here; scaling only when scl_used is set.
		/// </summary>
		public void SetTransInfo(
			double st_ax, double st_ay, double st_bx, double st_by,
			double ed_ax, double ed_ay, double ed_bx, double ed_by,
			bool scl_used
			)
		{
			_StAx = st_ax;
			_StAy = st_ay;
			_EdAx = ed_ax;
			_EdAy = ed_ay;

			double st_hor, st_ver;
			//移動抜取計算
			GeomCalc.Larecsub(st_ax, st_ay, st_bx, st_by, out st_hor, out st_ver);

			double ed_hor, ed_ver;
			//移動抜取計算
			GeomCalc.Larecsub(ed_ax, ed_ay, ed_bx, ed_by, out ed_hor, out ed_ver);

			_Scale = ed_hor / st_hor;
			_ScaleUsed = scl_used;

			double ang = ed_ver - st_ver;
			_CosAng = RoundUtility.Antilogarithm(Math.Cos(ang));
			_SinAng = RoundUtility.Antilogarithm(Math.Sin(ang));

			_AngUsed = true;
		}

		/// <summary>
		/// The angle is converted from DMS form to radians; a magnitude below ZERO turns rotation
		/// off, leaving a pure shift. Scale is fixed at 1 and disabled.
		/// </summary>
		public void SetTransInfo(
			double st_ax, double st_ay, 
			double ed_ax, double ed_ay,
			double ang)
		{
			_StAx = st_ax;
			_StAy = st_ay;
			_EdAx = ed_ax;
			_EdAy = ed_ay;

			_Scale = 1.0;
			_ScaleUsed = false;
			if (Math.Abs(ang) < ZERO)
			{
				_CosAng = 1.0;
				_SinAng = 0.0;
				_AngUsed = false;
			}
			else
			{
				ang = Melvovex.Calc.AngUtil.DmsToRadNoRound(ang);
				_CosAng = RoundUtility.Antilogarithm(Math.Cos(ang));
				_SinAng = RoundUtility.Antilogarithm(Math.Sin(ang));
				_AngUsed = true;
			}
		}

		/// <summary>
		/// Shifts the point relative to the start anchor, rotates it (scaled only when rotation is
		/// also on) and adds the end anchor. E.g. start (0,0), end (100,50), cosine 0 and sine 1:
		/// point (1,0) gives x = 0 + 100 = 100, y = 1 + 50 = 51.
		/// </summary>
		public void Transfer(ref double x, ref double y)
		{
			double rx = x - _StAx;
			double ry = y - _StAy;

			if (_ScaleUsed && _AngUsed)
			{
				x = _Scale * (rx * _CosAng - ry * _SinAng) + _EdAx;
				y = _Scale * (rx * _SinAng + ry * _CosAng) + _EdAy;
			}
			else if (_AngUsed)
			{
				x = rx * _CosAng - ry * _SinAng + _EdAx;
				y = rx * _SinAng + ry * _CosAng + _EdAy;
			}
			else
			{
				x = rx + _EdAx;
				y = ry + _EdAy;
			}

			var xy = RoundUtility.CoordinateWithRegCalc(x, y);
			x = xy.X;
			y = xy.Y;
		}
	}
}
