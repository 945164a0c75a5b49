namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
    /// <summary>
    /// This class is the base of station calculation. The class represents a totalstation and is the 
    /// base of a orienation or transformation. All inputs are known rough initial values and approximations of the unknown values describing the 
    /// station rotation, location, scale and reference.
    /// This is also used for calculating coordinates and residuals.
    /// </summary>
    /// <seealso cref="BluePrintCoordinate"/>
    public partial class Station
    {
        internal StationProxy Proxy { get; set; }

        /// <summary>
        /// Creates a new station with default values.
        /// </summary>
        public Station() : this(new StationProxy())
        {
        }

        internal Station(StationProxy proxy)
        {
            this.Proxy = proxy;

            // All four types must be registered, or reading or setting Type throws for the missing
            // one.
            _table.Add(StationingType.KnownStation, StationingTypeProxy.ST_KnownStation);
            _table.Add(StationingType.ResectionHelmert, StationingTypeProxy.ST_Resection_Helmert);
            _table.Add(StationingType.ResectionSinglePointAdjustment, StationingTypeProxy.ST_Resection_SinglePointAdjustment);
            _table.Add(StationingType.EccentricStation, StationingTypeProxy.ST_Eccentric_Station);
        }

        /// <summary>
        /// The initial (start) rotation (orientation) of the station. This value is measured in the 
        /// local coordinate system. In the local system the rotational is counted from probably 
        /// anorth axis in a counterclockwise fashion. This is a rough approximation of the final 
        /// orientation.
        /// </summary>
        public virtual double OrientationRotation
        {
            // Rotation is counted counter-clockwise, the same sense as the direction residuals.
            get { return this.Proxy.getOrientationRotation(); }
            set { this.Proxy.setOrientationRotation(value); }
        }

        /// <summary>
        /// Indicator to flip the y direction, important when having a left hand coordinate system.
        /// </summary>
        public virtual bool OrientationFlipped
        {
            get { return this.Proxy.getOrientationFlipped(); }
            set { this.Proxy.setOrientationFlipped(value); }
        }

        /// <summary>
        /// The initial/rough estimate of the scale factor between the local system and projection plane.
        /// The integral measured in meter to the corresponding projection integral (eg distance) is defined 
        /// by a part of the scale definition.
        /// </summary>
        public double OrientationScale
        {
            // A start value only. It stays fixed during the fit only when the setup is created
            // with fixScale set to true.
            get { return this.Proxy.getOrientationScale(); }
            set { this.Proxy.setOrientationScale(value); }
        }
        
        /// <summary>
        /// Translation or origin. This can be regarded as the origin of a transformation.
        /// </summary>
        public Coordinate OrientationTranslation
        {
            get { return new Coordinate(this.Proxy.getOrientationTranslation()); }
            // Assigning stores the given coordinate's proxy, and a null value throws when
            // value.Proxy is read.
            set { this.Proxy.setOrientationTranslation(value.Proxy); }
        }
        
        /// <summary>
        /// If the totalstation is calibrated  using a total calibration. Not used at this time.
        /// </summary>
        public virtual bool CalibratedAndReady
        {
            get { return this.Proxy.getCalibratedAndReady(); }
            set { this.Proxy.setCalibratedAndReady(value); }
        }

        /// <summary>
        /// In 1D transformation height, what is the wieghting used in calculaton. The weight is calculated 
        /// as weight = 1/(distance*distance). This gives you close transformation points, high impact in the 
        /// calculation, ie many points get a good height.
        /// </summary>
        public virtual double HeightWeightDistance
        {
            // Uses the same 1/(distance*distance) weighting as SetHeightWeightDistance on the
            // setup.
            get { return this.Proxy.getHeightWeightDistance(); }
            set { this.Proxy.setHeightWeightDistance(value); }
        }

        /// <summary>
        /// Not used at this time.
        /// </summary>
        public virtual int StdControlerDistance
        {
            get { return this.Proxy.getStdControlerDistance(); }
            set { this.Proxy.setStdControlerDistance(value); }
        }
        
        /// <summary>
        /// This can be ignored. When initiating  a totalstation setup two BluePrintCoordinates are assigned. The 
        /// two objects are expected to represent the end const + slope measurements and the instument height. 
        /// A BluePrintCoordinate contains a Coordinate and the measurement heigt. Since the Coordinate class 
        /// does not care about the measurement height or the eccentricity of the BluePrintCoordinate is 
        /// that the required Coordinate (transformation points) can be regarded as a BluePrintCoordinate 
        /// when using this class.
        /// </summary>
        /// <param name="index">0 or 1, for the two different que point. can be assigned a BluePrintCoordinate</param>
        /// <returns>The actual BluePrintCoordinate</returns>
        public BluePrintCoordinate GetBluePrintCoordinate(int index)
        {
            return new BluePrintCoordinate(this.Proxy.getBluePrintCoordinate(index)); 
        }
        
        /// <summary>
        /// This can be ignored. When initiating  a totalstation setup two BluePrintCoordinates are assigned. The 
        /// two objects are expected to represent the end const + slope measurements and the instument height. 
        /// A BluePrintCoordinate contains a Coordinate and the measurement heigt. Since the Coordinate class 
        /// does not care about the measurement height or the eccentricity of the BluePrintCoordinate is 
        /// that the required Coordinate (transformation points) can be regarded as a BluePrintCoordinate 
        /// when using this class. This method assings the values.
        /// </summary>
        /// <param name="index">0 or 1, for the two different que point. can be assigned a BluePrintCoordinate</param>
        /// <param name="bluePrintCoordinate">The BluePrintCoordinate to be assigned</param>
        public void SetBluePrintCoordinate(int index, BluePrintCoordinate bluePrintCoordinate)
        {
            this.Proxy.setBluePrintCoordinate(index, bluePrintCoordinate.Proxy);
        }
    }
}
