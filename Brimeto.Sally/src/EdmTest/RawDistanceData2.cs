using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Sally.EdmTest
{

    [TypeConverter(typeof(ExpandableObjectConverter))]
#if !JUNIT
    [Data]
#endif
	public class RawDistanceData2 : DeviceValueType
	{
        
		public const ushort TypeId = 5389;

        
		private TU32 header;
        
		private TSyncTime measureTime;
        
		private RawPulseData2 referencePulse;
        
		private RawPulseData2 targetPulse;
        
		private TU16 refSample0;
        
		private TU16 refSample1;
        
		private TU16 refSample2;
        
		private TU16 refSample3;
        
		private TU16 refSample4;
        
		private TU16 refSample5;
        
		private TU16 refSample6;
        
		private TU16 refSample7;
        
		private TU16 refSample8;
        
		private TU16 refSample9;
        
		private TU16 refSample10;
        
		private TU16 refSample11;
        
		private TU16 refSample12;
        
		private TU16 refSample13;
        
		private TU16 refSample14;
        
		private TU16 refSample15;
        
		private TU16 targetSample0;
        
		private TU16 targetSample1;
        
		private TU16 targetSample2;
        
		private TU16 targetSample3;
        
		private TU16 targetSample4;
        
		private TU16 targetSample5;
        
		private TU16 targetSample6;
        
		private TU16 targetSample7;
        
		private TU16 targetSample8;
        
		private TU16 targetSample9;
        
		private TU16 targetSample10;
        
		private TU16 targetSample11;
        
		private TU16 targetSample12;
        
		private TU16 targetSample13;
        
		private TU16 targetSample14;
        
		private TU16 targetSample15;

        #region Properties

        // Unspecified extra information from FPGA
        ///<summary>Unspecified extra information from FPGA
        ///</summary>
        [System.ComponentModel.Description("Unspecified extra information from FPGA")]
        public TU32 Header
        {
            get
            {
                return header;
            }
            set
            {
                header = value;
            }
        }

        // Time for measurement
        ///<summary>Time for measurement
        ///</summary>
        [System.ComponentModel.Description("Time for measurement")]
        public TSyncTime MeasureTime
        {
            get
            {
                return measureTime;
            }
            set
            {
                measureTime = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public RawPulseData2 ReferencePulse
        {
            get
            {
                return referencePulse;
            }
            set
            {
                referencePulse = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public RawPulseData2 TargetPulse
        {
            get
            {
                return targetPulse;
            }
            set
            {
                targetPulse = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 RefSample0
        {
            get
            {
                return refSample0;
            }
            set
            {
                refSample0 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 RefSample1
        {
            get
            {
                return refSample1;
            }
            set
            {
                refSample1 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 RefSample2
        {
            get
            {
                return refSample2;
            }
            set
            {
                refSample2 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 RefSample3
        {
            get
            {
                return refSample3;
            }
            set
            {
                refSample3 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 RefSample4
        {
            get
            {
                return refSample4;
            }
            set
            {
                refSample4 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 RefSample5
        {
            get
            {
                return refSample5;
            }
            set
            {
                refSample5 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 RefSample6
        {
            get
            {
                return refSample6;
            }
            set
            {
                refSample6 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 RefSample7
        {
            get
            {
                return refSample7;
            }
            set
            {
                refSample7 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 RefSample8
        {
            get
            {
                return refSample8;
            }
            set
            {
                refSample8 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 RefSample9
        {
            get
            {
                return refSample9;
            }
            set
            {
                refSample9 = value;
            }
        }
        
        [System.ComponentModel.Description(null)]
        public TU16 RefSample10
        {
            get
            {
                return refSample10;
            }
            set
            {
                refSample10 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 RefSample11
        {
            get
            {
                return refSample11;
            }
            set
            {
                refSample11 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 RefSample12
        {
            get
            {
                return refSample12;
            }
            set
            {
                refSample12 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 RefSample13
        {
            get
            {
                return refSample13;
            }
            set
            {
                refSample13 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 RefSample14
        {
            get
            {
                return refSample14;
            }
            set
            {
                refSample14 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 RefSample15
        {
            get
            {
                return refSample15;
            }
            set
            {
                refSample15 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 TargetSample0
        {
            get
            {
                return targetSample0;
            }
            set
            {
                targetSample0 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 TargetSample1
        {
            get
            {
                return targetSample1;
            }
            set
            {
                targetSample1 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 TargetSample2
        {
            get
            {
                return targetSample2;
            }
            set
            {
                targetSample2 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 TargetSample3
        {
            get
            {
                return targetSample3;
            }
            set
            {
                targetSample3 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 TargetSample4
        {
            get
            {
                return targetSample4;
            }
            set
            {
                targetSample4 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 TargetSample5
        {
            get
            {
                return targetSample5;
            }
            set
            {
                targetSample5 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 TargetSample6
        {
            get
            {
                return targetSample6;
            }
            set
            {
                targetSample6 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 TargetSample7
        {
            get
            {
                return targetSample7;
            }
            set
            {
                targetSample7 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 TargetSample8
        {
            get
            {
                return targetSample8;
            }
            set
            {
                targetSample8 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 TargetSample9
        {
            get
            {
                return targetSample9;
            }
            set
            {
                targetSample9 = value;
            }
        }
        
        [System.ComponentModel.Description(null)]
        public TU16 TargetSample10
        {
            get
            {
                return targetSample10;
            }
            set
            {
                targetSample10 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 TargetSample11
        {
            get
            {
                return targetSample11;
            }
            set
            {
                targetSample11 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 TargetSample12
        {
            get
            {
                return targetSample12;
            }
            set
            {
                targetSample12 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 TargetSample13
        {
            get
            {
                return targetSample13;
            }
            set
            {
                targetSample13 = value;
            }
        }

        [System.ComponentModel.Description(null)]
        public TU16 TargetSample14
        {
            get
            {
                return targetSample14;
            }
            set
            {
                targetSample14 = value;
            }
        }
        
        [System.ComponentModel.Description(null)]
        public TU16 TargetSample15
        {
            get
            {
                return targetSample15;
            }
            set
            {
                targetSample15 = value;
            }
        }
        
        #endregion
    
		public RawDistanceData2()
		{
			this.header = new TU32();
			this.measureTime = new TSyncTime();
			this.referencePulse = new RawPulseData2();
			this.targetPulse = new RawPulseData2();
			this.refSample0 = new TU16();
			this.refSample1 = new TU16();
			this.refSample2 = new TU16();
			this.refSample3 = new TU16();
			this.refSample4 = new TU16();
			this.refSample5 = new TU16();
			this.refSample6 = new TU16();
			this.refSample7 = new TU16();
			this.refSample8 = new TU16();
			this.refSample9 = new TU16();
			this.refSample10 = new TU16();
			this.refSample11 = new TU16();
			this.refSample12 = new TU16();
			this.refSample13 = new TU16();
			this.refSample14 = new TU16();
			this.refSample15 = new TU16();
			this.targetSample0 = new TU16();
			this.targetSample1 = new TU16();
			this.targetSample2 = new TU16();
			this.targetSample3 = new TU16();
			this.targetSample4 = new TU16();
			this.targetSample5 = new TU16();
			this.targetSample6 = new TU16();
			this.targetSample7 = new TU16();
			this.targetSample8 = new TU16();
			this.targetSample9 = new TU16();
			this.targetSample10 = new TU16();
			this.targetSample11 = new TU16();
			this.targetSample12 = new TU16();
			this.targetSample13 = new TU16();
			this.targetSample14 = new TU16();
			this.targetSample15 = new TU16();
		}

		public RawDistanceData2(TU32 header, TSyncTime measureTime, RawPulseData2 referencePulse, RawPulseData2 targetPulse, TU16 refSample0, TU16 refSample1, TU16 refSample2, TU16 refSample3, TU16 refSample4, TU16 refSample5, TU16 refSample6, TU16 refSample7, TU16 refSample8, TU16 refSample9, TU16 refSample10, TU16 refSample11, TU16 refSample12, TU16 refSample13, TU16 refSample14, TU16 refSample15, TU16 targetSample0, TU16 targetSample1, TU16 targetSample2, TU16 targetSample3, TU16 targetSample4, TU16 targetSample5, TU16 targetSample6, TU16 targetSample7, TU16 targetSample8, TU16 targetSample9, TU16 targetSample10, TU16 targetSample11, TU16 targetSample12, TU16 targetSample13, TU16 targetSample14, TU16 targetSample15)
		{
			this.header = header;
			this.measureTime = measureTime;
			this.referencePulse = referencePulse;
			this.targetPulse = targetPulse;
			this.refSample0 = refSample0;
			this.refSample1 = refSample1;
			this.refSample2 = refSample2;
			this.refSample3 = refSample3;
			this.refSample4 = refSample4;
			this.refSample5 = refSample5;
			this.refSample6 = refSample6;
			this.refSample7 = refSample7;
			this.refSample8 = refSample8;
			this.refSample9 = refSample9;
			this.refSample10 = refSample10;
			this.refSample11 = refSample11;
			this.refSample12 = refSample12;
			this.refSample13 = refSample13;
			this.refSample14 = refSample14;
			this.refSample15 = refSample15;
			this.targetSample0 = targetSample0;
			this.targetSample1 = targetSample1;
			this.targetSample2 = targetSample2;
			this.targetSample3 = targetSample3;
			this.targetSample4 = targetSample4;
			this.targetSample5 = targetSample5;
			this.targetSample6 = targetSample6;
			this.targetSample7 = targetSample7;
			this.targetSample8 = targetSample8;
			this.targetSample9 = targetSample9;
			this.targetSample10 = targetSample10;
			this.targetSample11 = targetSample11;
			this.targetSample12 = targetSample12;
			this.targetSample13 = targetSample13;
			this.targetSample14 = targetSample14;
			this.targetSample15 = targetSample15;
		}

        public override ushort Type_Id { 
            get { return RawDistanceData2.TypeId; } 
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() == typeof(RawDistanceData2))
            {
                RawDistanceData2 other = (RawDistanceData2)obj;
                if (!this.header.Equals(other.header))
                {
                    return false;
                }
                if (!this.measureTime.Equals(other.measureTime))
                {
                    return false;
                }
                if (!this.referencePulse.Equals(other.referencePulse))
                {
                    return false;
                }
                if (!this.targetPulse.Equals(other.targetPulse))
                {
                    return false;
                }
                if (!this.refSample0.Equals(other.refSample0))
                {
                    return false;
                }
                if (!this.refSample1.Equals(other.refSample1))
                {
                    return false;
                }
                if (!this.refSample2.Equals(other.refSample2))
                {
                    return false;
                }
                if (!this.refSample3.Equals(other.refSample3))
                {
                    return false;
                }
                if (!this.refSample4.Equals(other.refSample4))
                {
                    return false;
                }
                if (!this.refSample5.Equals(other.refSample5))
                {
                    return false;
                }
                if (!this.refSample6.Equals(other.refSample6))
                {
                    return false;
                }
                if (!this.refSample7.Equals(other.refSample7))
                {
                    return false;
                }
                if (!this.refSample8.Equals(other.refSample8))
                {
                    return false;
                }
                if (!this.refSample9.Equals(other.refSample9))
                {
                    return false;
                }
                if (!this.refSample10.Equals(other.refSample10))
                {
                    return false;
                }
                if (!this.refSample11.Equals(other.refSample11))
                {
                    return false;
                }
                if (!this.refSample12.Equals(other.refSample12))
                {
                    return false;
                }
                if (!this.refSample13.Equals(other.refSample13))
                {
                    return false;
                }
                if (!this.refSample14.Equals(other.refSample14))
                {
                    return false;
                }
                if (!this.refSample15.Equals(other.refSample15))
                {
                    return false;
                }
                if (!this.targetSample0.Equals(other.targetSample0))
                {
                    return false;
                }
                if (!this.targetSample1.Equals(other.targetSample1))
                {
                    return false;
                }
                if (!this.targetSample2.Equals(other.targetSample2))
                {
                    return false;
                }
                if (!this.targetSample3.Equals(other.targetSample3))
                {
                    return false;
                }
                if (!this.targetSample4.Equals(other.targetSample4))
                {
                    return false;
                }
                if (!this.targetSample5.Equals(other.targetSample5))
                {
                    return false;
                }
                if (!this.targetSample6.Equals(other.targetSample6))
                {
                    return false;
                }
                if (!this.targetSample7.Equals(other.targetSample7))
                {
                    return false;
                }
                if (!this.targetSample8.Equals(other.targetSample8))
                {
                    return false;
                }
                if (!this.targetSample9.Equals(other.targetSample9))
                {
                    return false;
                }
                if (!this.targetSample10.Equals(other.targetSample10))
                {
                    return false;
                }
                if (!this.targetSample11.Equals(other.targetSample11))
                {
                    return false;
                }
                if (!this.targetSample12.Equals(other.targetSample12))
                {
                    return false;
                }
                if (!this.targetSample13.Equals(other.targetSample13))
                {
                    return false;
                }
                if (!this.targetSample14.Equals(other.targetSample14))
                {
                    return false;
                }
                if (!this.targetSample15.Equals(other.targetSample15))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(RawDistanceData2 a, RawDistanceData2 b)
        {
            if (!((Object)a == null && (Object)b == null)) 
            {
                if (((Object)a == null))
                {
                    return false;
                }
                return a.Equals(b);
            }
            return true;
        }

        public static bool operator !=(RawDistanceData2 a, RawDistanceData2 b)
        {
            return a == b ? false : true;
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)this.header).ToBinaryStream(writer);
                ((DeviceValueType)this.measureTime).ToBinaryStream(writer);
                this.referencePulse.ToBinaryStream(writer);
                this.targetPulse.ToBinaryStream(writer);
                ((DeviceValueType)this.refSample0).ToBinaryStream(writer);
                ((DeviceValueType)this.refSample1).ToBinaryStream(writer);
                ((DeviceValueType)this.refSample2).ToBinaryStream(writer);
                ((DeviceValueType)this.refSample3).ToBinaryStream(writer);
                ((DeviceValueType)this.refSample4).ToBinaryStream(writer);
                ((DeviceValueType)this.refSample5).ToBinaryStream(writer);
                ((DeviceValueType)this.refSample6).ToBinaryStream(writer);
                ((DeviceValueType)this.refSample7).ToBinaryStream(writer);
                ((DeviceValueType)this.refSample8).ToBinaryStream(writer);
                ((DeviceValueType)this.refSample9).ToBinaryStream(writer);
                ((DeviceValueType)this.refSample10).ToBinaryStream(writer);
                ((DeviceValueType)this.refSample11).ToBinaryStream(writer);
                ((DeviceValueType)this.refSample12).ToBinaryStream(writer);
                ((DeviceValueType)this.refSample13).ToBinaryStream(writer);
                ((DeviceValueType)this.refSample14).ToBinaryStream(writer);
                ((DeviceValueType)this.refSample15).ToBinaryStream(writer);
                ((DeviceValueType)this.targetSample0).ToBinaryStream(writer);
                ((DeviceValueType)this.targetSample1).ToBinaryStream(writer);
                ((DeviceValueType)this.targetSample2).ToBinaryStream(writer);
                ((DeviceValueType)this.targetSample3).ToBinaryStream(writer);
                ((DeviceValueType)this.targetSample4).ToBinaryStream(writer);
                ((DeviceValueType)this.targetSample5).ToBinaryStream(writer);
                ((DeviceValueType)this.targetSample6).ToBinaryStream(writer);
                ((DeviceValueType)this.targetSample7).ToBinaryStream(writer);
                ((DeviceValueType)this.targetSample8).ToBinaryStream(writer);
                ((DeviceValueType)this.targetSample9).ToBinaryStream(writer);
                ((DeviceValueType)this.targetSample10).ToBinaryStream(writer);
                ((DeviceValueType)this.targetSample11).ToBinaryStream(writer);
                ((DeviceValueType)this.targetSample12).ToBinaryStream(writer);
                ((DeviceValueType)this.targetSample13).ToBinaryStream(writer);
                ((DeviceValueType)this.targetSample14).ToBinaryStream(writer);
                ((DeviceValueType)this.targetSample15).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TU32>(reader, out this.header);
				Globals.UnPack<TSyncTime>(reader, out this.measureTime);
				Globals.UnPack<RawPulseData2>(reader, out this.referencePulse);
				Globals.UnPack<RawPulseData2>(reader, out this.targetPulse);
				Globals.UnPack<TU16>(reader, out this.refSample0);
				Globals.UnPack<TU16>(reader, out this.refSample1);
				Globals.UnPack<TU16>(reader, out this.refSample2);
				Globals.UnPack<TU16>(reader, out this.refSample3);
				Globals.UnPack<TU16>(reader, out this.refSample4);
				Globals.UnPack<TU16>(reader, out this.refSample5);
				Globals.UnPack<TU16>(reader, out this.refSample6);
				Globals.UnPack<TU16>(reader, out this.refSample7);
				Globals.UnPack<TU16>(reader, out this.refSample8);
				Globals.UnPack<TU16>(reader, out this.refSample9);
				Globals.UnPack<TU16>(reader, out this.refSample10);
				Globals.UnPack<TU16>(reader, out this.refSample11);
				Globals.UnPack<TU16>(reader, out this.refSample12);
				Globals.UnPack<TU16>(reader, out this.refSample13);
				Globals.UnPack<TU16>(reader, out this.refSample14);
				Globals.UnPack<TU16>(reader, out this.refSample15);
				Globals.UnPack<TU16>(reader, out this.targetSample0);
				Globals.UnPack<TU16>(reader, out this.targetSample1);
				Globals.UnPack<TU16>(reader, out this.targetSample2);
				Globals.UnPack<TU16>(reader, out this.targetSample3);
				Globals.UnPack<TU16>(reader, out this.targetSample4);
				Globals.UnPack<TU16>(reader, out this.targetSample5);
				Globals.UnPack<TU16>(reader, out this.targetSample6);
				Globals.UnPack<TU16>(reader, out this.targetSample7);
				Globals.UnPack<TU16>(reader, out this.targetSample8);
				Globals.UnPack<TU16>(reader, out this.targetSample9);
				Globals.UnPack<TU16>(reader, out this.targetSample10);
				Globals.UnPack<TU16>(reader, out this.targetSample11);
				Globals.UnPack<TU16>(reader, out this.targetSample12);
				Globals.UnPack<TU16>(reader, out this.targetSample13);
				Globals.UnPack<TU16>(reader, out this.targetSample14);
				Globals.UnPack<TU16>(reader, out this.targetSample15);
				this.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
    }
}
