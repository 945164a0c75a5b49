namespace Brimeto.Sally.Tilt
{
    using System;
    using System.IO;
	using System.ComponentModel;
	using Brimeto.Core.DeviceCommon;
    using Brimeto.Types;
	using Brimeto.Types.Devices;
	using Brimeto.Sally;
	using System.Security;
	using System.Security.Permissions;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
    /// <summary>
    /// Calibration of theodolite tilt sensot and alidade
    /// </summary>
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Brimeto.Types.DataAttribute]
    public class TiltFieldCalibration : Brimeto.Types.Devices.DeviceValueType
    {
		/// <summary>
		/// Stores deviations from the stored factory zero offsets, in radians, not absolute
		/// offsets.
		/// </summary>
		public const ushort TypeId = 1025;
        private TD64 sightingOffset;
        private TD64 trunnionOffset;
        
        public TiltFieldCalibration()
        {
            // A zero deviation means the factory-calibrated offsets apply unchanged.
            sightingOffset = new TD64(0d);
            trunnionOffset = new TD64(0d);
   		}
        
        /// <summary>
        /// Used to construct the complete function call
        /// </summary>
        /// <param name="sightingOffset">The deviation from the last stored factory calibrated zero offset of the sihgting axis.</param>
		/// <param name="trunnionOffset">The deviation from the last stored factory calibrated zero offset of the trunnion.</param>
		
        public TiltFieldCalibration (Brimeto.Types.TD64 sightingOffset, Brimeto.Types.TD64 trunnionOffset)
		{
		    this.sightingOffset = sightingOffset;
			this.trunnionOffset = trunnionOffset;
		}
        
        /// <summary>
        /// Deviation from the factory calibrated sihgting offset [rad]
        /// </summary>
		[System.ComponentModel.Description("Deviation from the factory calibrated sihgting offset [rad]")]
	    public Brimeto.Types.TD64 SightingOffset
		{
            get	            {
                return sightingOffset;
            }
            set	            {
                sightingOffset = value;
			 }
		}
        
        /// <summary>
        /// Deviation from the factory calibrated trunnion offset [rad]
        /// </summary>
		[System.ComponentModel.Description("Deviation from the factory calibrated trunnion offset [rad]")]
	    public Brimeto.Types.TD64 TrunnionOffset
		{
            get	            {
                return trunnionOffset;
            }
            set	            {
                trunnionOffset = value;
			 }
		}
		public override ushort Type_Id
		{
			get
			{
				// This literal must stay equal to TypeId above. Change both together.
				return 1025;
			}
		}
		
		public override System.Int32 GetHashCode()
		{
			return 0;
		}
		
		public override bool Equals(System.Object obj)
		{
			// If parameter is null return false.
            if (obj == null)
            {
                return false;
            }
            // Only exact TiltFieldCalibration instances are compared field by field. Any other
            // type goes to base.Equals.
            if (obj.GetType() != typeof(TiltFieldCalibration))
            {
                return base.Equals(obj);
            }
	
            // Return true if the fields match:
			TiltFieldCalibration p = (TiltFieldCalibration)obj;
            // A null field on this side throws here instead of returning false.
            if (!sightingOffset.Equals(p.sightingOffset))
			{		return false;
			}
            if (!trunnionOffset.Equals(p.trunnionOffset))
			{		return false;
			}
            return true;
		}
		
		public static bool operator ==(TiltFieldCalibration a, TiltFieldCalibration b)
		{
		    // If both are null, or both are same instance, return true.
		    if (ReferenceEquals(a, b))
		    {
		        return true;
		    }
		
		    // If one is null, but not both, return false.
		    if (((object)a == null) || ((object)b == null))
		    {
		        return false;
		    }
		
		    return a.Equals(b);
		}
		
		public static bool operator !=(TiltFieldCalibration a, TiltFieldCalibration b)
		{
		    return !(a == b);
		}
        
        public override void ToBinaryStream (System.IO.BinaryWriter writer)
        {
            try
            {
            
			
				// Sighting comes before trunnion. That order matches ParseBinaryStream and the
				// constructor's arguments.
				sightingOffset.ToBinaryStream(writer);
				
				
				trunnionOffset.ToBinaryStream(writer);
                
			}
            catch(System.Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream (System.IO.BinaryReader reader, int count)
        {
            try
            {
            
                Brimeto.Types.Globals.UnPack(reader, out sightingOffset);
				
                Brimeto.Types.Globals.UnPack(reader, out trunnionOffset);
				
				
				// This is set only after both offsets are read.
				Parsed = Brimeto.Types.ParsedStatus.Parsed; 
            }
            catch(System.Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.ParseError; 
                throw;
            }
        }
    }

    /// <summary>
    /// Run the tilt factory calibration
    /// </summary>
    [Brimeto.Types.DataAttribute]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TiltFactoryCalibration : Brimeto.Types.Devices.DeviceValueType
    {
		/// <summary>
		/// Holds absolute zero offsets plus the sensor-to-alidade matrix. TiltFieldCalibration
		/// holds only deviations from these offsets.
		/// </summary>
		public const ushort TypeId = 1026;
        private TD64 sightingOffset;
        private TD64 trunnionOffset;
        private TD64 crossCouplingXx;
        private TD64 crossCouplingXy;
        private TD64 crossCouplingYx;
        private TD64 crossCouplingYy;
        
        public TiltFactoryCalibration()
        {
            sightingOffset = new TD64(0d);
            trunnionOffset = new TD64(0d);
            // The default cross-coupling matrix is the identity [[1,0],[0,1]]. A reading (0.002,
            // -0.001) maps to (1*0.002 + 0*(-0.001), 0*0.002 + 1*(-0.001)) = (0.002, -0.001), so
            // it passes through unchanged.
            crossCouplingXx = new TD64(1d);
            crossCouplingXy = new TD64(0d);
            crossCouplingYx = new TD64(0d);
            crossCouplingYy = new TD64(1d);
   		}
        
        /// <summary>
        /// Used to construct the complete function call
        /// </summary>
        /// <param name="sightingOffset">Zero offset of the sighting axis [rad]</param>
		/// <param name="trunnionOffset">Zero offset of the trunnion axis [rad]</param>
		/// <param name="crossCouplingXx">Element (1,1) of the transformation matrix from tilt sensor to alidade coordinates</param>
		/// <param name="crossCouplingXy">Element (1,2) of the transformation matrix from tilt sensor to alidade coordinates</param>
		/// <param name="crossCouplingYx">Element (2,1) of the transformation matrix from tilt sensor to alidade coordinates</param>
		/// <param name="crossCouplingYy">Element (2,2) of the transformation matrix from tilt sensor to alidade coordinates</param>
		
        public TiltFactoryCalibration (Brimeto.Types.TD64 sightingOffset, Brimeto.Types.TD64 trunnionOffset, Brimeto.Types.TD64 crossCouplingXx, Brimeto.Types.TD64 crossCouplingXy, Brimeto.Types.TD64 crossCouplingYx, Brimeto.Types.TD64 crossCouplingYy)
		{
		    this.sightingOffset = sightingOffset;
			this.trunnionOffset = trunnionOffset;
			// Elements are named by row then column: Xy is (1,2) and Yx is (2,1). Swapping the two
			// arguments transposes the matrix.
			this.crossCouplingXx = crossCouplingXx;
			this.crossCouplingXy = crossCouplingXy;
			this.crossCouplingYx = crossCouplingYx;
			this.crossCouplingYy = crossCouplingYy;
		}
        
        /// <summary>
        /// Zero offset of the sighting axis [rad]
        /// </summary>
		[System.ComponentModel.Description("Zero offset of the sighting axis [rad]")]
	    public Brimeto.Types.TD64 SightingOffset
		{
            get	            {
                return sightingOffset;
            }
            set	            {
                sightingOffset = value;
			 }
		}
        
        /// <summary>
        /// Zero offset of the trunnion axis [rad]
        /// </summary>
		[System.ComponentModel.Description("Zero offset of the trunnion axis [rad]")]
	    public Brimeto.Types.TD64 TrunnionOffset
		{
            get	            {
                return trunnionOffset;
            }
            set	            {
                trunnionOffset = value;
			 }
		}
        
        /// <summary>
        /// Element (1,1) of the transformation matrix from tilt sensor to alidade coordinates
        /// </summary>
		[System.ComponentModel.Description("Element (1,1) of the transformation matrix from tilt sensor to alidade coordinates")]
	    public Brimeto.Types.TD64 CrossCouplingXx
		{
            get	            {
                return crossCouplingXx;
            }
            set	            {
                crossCouplingXx = value;
			 }
		}
        
        /// <summary>
        /// Element (1,2) of the transformation matrix from tilt sensor to alidade coordinates
        /// </summary>
		[System.ComponentModel.Description("Element (1,2) of the transformation matrix from tilt sensor to alidade coordinates")]
	    public Brimeto.Types.TD64 CrossCouplingXy
		{
            get	            {
                return crossCouplingXy;
            }
            set	            {
                crossCouplingXy = value;
			 }
		}
        
        /// <summary>
        /// Element (2,1) of the transformation matrix from tilt sensor to alidade coordinates
        /// </summary>
		[System.ComponentModel.Description("Element (2,1) of the transformation matrix from tilt sensor to alidade coordinates")]
	    public Brimeto.Types.TD64 CrossCouplingYx
		{
            get	            {
                return crossCouplingYx;
            }
            set	            {
                crossCouplingYx = value;
			 }
		}
        
        /// <summary>
        /// Element (2,2) of the transformation matrix from tilt sensor to alidade coordinates
        /// </summary>
		[System.ComponentModel.Description("Element (2,2) of the transformation matrix from tilt sensor to alidade coordinates")]
	    public Brimeto.Types.TD64 CrossCouplingYy
		{
            get	            {
                return crossCouplingYy;
            }
            set	            {
                crossCouplingYy = value;
			 }
		}
		public override ushort Type_Id
		{
			get
			{
				return 1026;
			}
		}
		
		/// <summary>
		/// The constant hash never contradicts Equals, even after a setter changes a field. All
		/// instances share one hash bucket.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			return 0;
		}
		
		public override bool Equals(System.Object obj)
		{
			// If parameter is null return false.
            if (obj == null)
            {
                return false;
            }
            // Another type, a subclass included, falls through to base.Equals instead of this
            // six-field comparison.
            if (obj.GetType() != typeof(TiltFactoryCalibration))
            {
                return base.Equals(obj);
            }
	
            // Return true if the fields match:
			TiltFactoryCalibration p = (TiltFactoryCalibration)obj;
            // Each field is compared with TD64.Equals. No tolerance is applied here, and all six
            // must match.
            if (!sightingOffset.Equals(p.sightingOffset))
			{		return false;
			}
            if (!trunnionOffset.Equals(p.trunnionOffset))
			{		return false;
			}
            if (!crossCouplingXx.Equals(p.crossCouplingXx))
			{		return false;
			}
            if (!crossCouplingXy.Equals(p.crossCouplingXy))
			{		return false;
			}
            if (!crossCouplingYx.Equals(p.crossCouplingYx))
			{		return false;
			}
            if (!crossCouplingYy.Equals(p.crossCouplingYy))
			{		return false;
			}
            return true;
		}
		
		public static bool operator ==(TiltFactoryCalibration a, TiltFactoryCalibration b)
		{
		    // If both are null, or both are same instance, return true.
		    if (ReferenceEquals(a, b))
		    {
		        return true;
		    }
		
		    // If one is null, but not both, return false.
		    if (((object)a == null) || ((object)b == null))
		    {
		        return false;
		    }
		
		    return a.Equals(b);
		}
		
		public static bool operator !=(TiltFactoryCalibration a, TiltFactoryCalibration b)
		{
		    return !(a == b);
		}
        
        public override void ToBinaryStream (System.IO.BinaryWriter writer)
        {
            try
            {
            
			
				// The wire order is the two offsets, then the matrix row by row: Xx, Xy, Yx, Yy.
				// ParseBinaryStream reads the same six values in the same order, so the two
				// methods change together.
				sightingOffset.ToBinaryStream(writer);
				
				
				trunnionOffset.ToBinaryStream(writer);
				
				
				crossCouplingXx.ToBinaryStream(writer);
				
				
				crossCouplingXy.ToBinaryStream(writer);
				
				
				crossCouplingYx.ToBinaryStream(writer);
				
				
				crossCouplingYy.ToBinaryStream(writer);
                
			}
            catch(System.Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream (System.IO.BinaryReader reader, int count)
        {
            try
            {
            
                Brimeto.Types.Globals.UnPack(reader, out sightingOffset);
				
                Brimeto.Types.Globals.UnPack(reader, out trunnionOffset);
				
                Brimeto.Types.Globals.UnPack(reader, out crossCouplingXx);
				
                Brimeto.Types.Globals.UnPack(reader, out crossCouplingXy);
				
                Brimeto.Types.Globals.UnPack(reader, out crossCouplingYx);
				
                Brimeto.Types.Globals.UnPack(reader, out crossCouplingYy);
				
				
				Parsed = Brimeto.Types.ParsedStatus.Parsed; 
            }
            catch(System.Exception)
            {
                // A failure part way through can leave some matrix elements newly read and the
                // rest unchanged.
                Parsed = Brimeto.Types.ParsedStatus.ParseError; 
                throw;
            }
        }
    }

    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Brimeto.Types.DataAttribute]
    public class TemperatureCompensationCoefficients : Brimeto.Types.Devices.DeviceValueType
    {
		/// <summary>
		/// Unlike the calibration types, the default constructor sets no explicit starting value.
		/// Each field holds whatever new TS16() or new TS32() yields.
		/// </summary>
		public const ushort TypeId = 1027;
        private TS16 tempCorrX;
		private TS16 tempCorrY;
		private TS32 quadCorrX;
		private TS32 quadCorrY;
        
        public TemperatureCompensationCoefficients()
        {
            tempCorrX = new TS16();
			tempCorrY = new TS16();
			quadCorrX = new TS32();
			quadCorrY = new TS32();
   		}
        
        /// <summary>
        /// Used to construct the complete function call
        /// </summary>
		
        public TemperatureCompensationCoefficients (Brimeto.Types.TS16 tempCorrX, Brimeto.Types.TS16 tempCorrY, Brimeto.Types.TS32 quadCorrX, Brimeto.Types.TS32 quadCorrY)
		{
		    this.tempCorrX = tempCorrX;
			this.tempCorrY = tempCorrY;
			this.quadCorrX = quadCorrX;
			this.quadCorrY = quadCorrY;
		}
        
		/// <summary>
		/// Description(null) leaves these four properties without help text in property grids.
		/// </summary>
		[System.ComponentModel.Description(null)]
	    public Brimeto.Types.TS16 TempCorrX
		{
            get	            {
                return tempCorrX;
            }
            set	            {
                tempCorrX = value;
			 }
		}
        
		[System.ComponentModel.Description(null)]
	    public Brimeto.Types.TS16 TempCorrY
		{
            get	            {
                return tempCorrY;
            }
            set	            {
                tempCorrY = value;
			 }
		}
        
		[System.ComponentModel.Description(null)]
	    public Brimeto.Types.TS32 QuadCorrX
		{
            get	            {
                return quadCorrX;
            }
            set	            {
                quadCorrX = value;
			 }
		}
        
		[System.ComponentModel.Description(null)]
	    public Brimeto.Types.TS32 QuadCorrY
		{
            get	            {
                return quadCorrY;
            }
            set	            {
                quadCorrY = value;
			 }
		}
		public override ushort Type_Id
		{
			get
			{
				return 1027;
			}
		}
		
		/// <summary>
		/// The constant hash stays consistent with Equals while the fields remain settable.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			return 0;
		}
		
		public override bool Equals(System.Object obj)
		{
			// If parameter is null return false.
            if (obj == null)
            {
                return false;
            }
            // Another type, a subclass included, is judged by base.Equals.
            if (obj.GetType() != typeof(TemperatureCompensationCoefficients))
            {
                return base.Equals(obj);
            }
	
            // Return true if the fields match:
			TemperatureCompensationCoefficients p = (TemperatureCompensationCoefficients)obj;
            if (!tempCorrX.Equals(p.tempCorrX))
			{		return false;
			}
            if (!tempCorrY.Equals(p.tempCorrY))
			{		return false;
			}
            if (!quadCorrX.Equals(p.quadCorrX))
			{		return false;
			}
            if (!quadCorrY.Equals(p.quadCorrY))
			{		return false;
			}
            return true;
		}
		
		public static bool operator ==(TemperatureCompensationCoefficients a, TemperatureCompensationCoefficients b)
		{
		    // If both are null, or both are same instance, return true.
		    if (ReferenceEquals(a, b))
		    {
		        return true;
		    }
		
		    // If one is null, but not both, return false.
		    if (((object)a == null) || ((object)b == null))
		    {
		        return false;
		    }
		
		    return a.Equals(b);
		}
		
		public static bool operator !=(TemperatureCompensationCoefficients a, TemperatureCompensationCoefficients b)
		{
		    return !(a == b);
		}
        
        public override void ToBinaryStream (System.IO.BinaryWriter writer)
        {
            try
            {
            
			
				// The wire order is tempCorrX, tempCorrY, quadCorrX, quadCorrY. Both TS16 values
				// come before both TS32 values, not the X pair then the Y pair. ParseBinaryStream
				// must keep this order.
				tempCorrX.ToBinaryStream(writer);
				
				
				tempCorrY.ToBinaryStream(writer);
				
				
				quadCorrX.ToBinaryStream(writer);
				
				
				quadCorrY.ToBinaryStream(writer);
                
			}
            catch(System.Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream (System.IO.BinaryReader reader, int count)
        {
            try
            {
            
                // count is not used. Each coefficient's size is decided by UnPack for its type.
                Brimeto.Types.Globals.UnPack(reader, out tempCorrX);
				
                Brimeto.Types.Globals.UnPack(reader, out tempCorrY);
				
                Brimeto.Types.Globals.UnPack(reader, out quadCorrX);
				
                Brimeto.Types.Globals.UnPack(reader, out quadCorrY);
				
				
				Parsed = Brimeto.Types.ParsedStatus.Parsed; 
            }
            catch(System.Exception)
            {
                // The earlier coefficients may already be overwritten when a later one fails to
                // read.
                Parsed = Brimeto.Types.ParsedStatus.ParseError; 
                throw;
            }
        }
    }
}
