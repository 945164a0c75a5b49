// Simple types (enumerations) of the JobXML schema used by the JXL writer and the field book
// choice; each lists only the values the writer uses.
// Simple types that only other schema records refer to carry their first value alone, since
// XmlSerializer refuses an enumeration without values.
namespace JXLSchema {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum booleanType {
        
        @false,
        
        @true,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ItemsChoiceType4 {
        
        ActiveMapFilesRecord,
        
        AntennaRecord,
        
        ArcRecord,
        
        ArcSolutionRecord,
        
        AreaRecord,
        
        AtmosphereRecord,
        
        BackBearingRecord,
        
        BaseSurveyOptionsRecord,
        
        CalibrationCheckRecord,
        
        CalibrationPointRecord,
        
        CameraDesignRecord,
        
        CameraRecord,
        
        CameraRecord2,
        
        CogoTransformationRecord,
        
        ComputeAngleRecord,
        
        ComputeAreaRecord,
        
        ComputeAzimuthRecord,
        
        ComputeDistanceRecord,
        
        ContinuousParametersRecord,
        
        CoordinateSystemRecord,
        
        CorrectionsRecord,
        
        CustomEntityRecord,
        
        CustomTypeRecord,
        
        CustomXmlRecord,
        
        DatumRecord,
        
        EchoSounderConfigurationRecord,
        
        EllipsoidRecord,
        
        EndRoundRecord,
        
        EndRoundsRecord,
        
        EventStoreRecord,
        
        FeatureCodingRecord,
        
        FlightMissionRecord,
        
        GPSEquipmentRecord,
        
        HorizontalAdjustmentRecord,
        
        ImagePairRecord,
        
        ImageRecord,
        
        ImportDataBeginRecord,
        
        ImportDataEndRecord,
        
        InitialisationRecord,
        
        InstrumentRecord,
        
        InstrumentTiltCompensatorStatusRecord,
        
        InverseRecord,
        
        JobPropertiesRecord,
        
        LevelLoopCloseRecord,
        
        LevelLoopOpenRecord,
        
        LevelTestResultsRecord,
        
        LineRecord,
        
        LinkedFilesRecord,
        
        LocalTransformationRecord,
        
        MagneticSensorCalibrationRecord,
        
        MediaFileRecord,
        
        NTRIPDataSourceRecord,
        
        NoteRecord,
        
        PanoramaRecord,
        
        PhotoInstrumentRecord,
        
        PhotoStationRecord,
        
        PlaneDefinitionRecord,
        
        PointRecord,
        
        PostProcessRecord,
        
        ProjectionRecord,
        
        RTXRTKOffsetRecord,
        
        ReducedLevelDataRecord,
        
        ReferenceRecord,
        
        RoundsMeanTurnedAngleResiduals,
        
        RoverSurveyOptionsRecord,
        
        SBASOffsetRecord,
        
        ScanningRecord,
        
        StartRoundRecord,
        
        StartRoundsRecord,
        
        StationRecord,
        
        StationResiduals,
        
        SubdivideAreaRecord,
        
        SurveyEventRecord,
        
        SurveyStyleRecord,
        
        TargetRecord,
        
        TiltSensorCalibrationRecord,
        
        TimeZoneRecord,
        
        TraverseAdjustmentRecord,
        
        TraverseClosureRecord,
        
        TraverseDefinitionRecord,
        
        TriangleSolutionRecord,
        
        TunnelCrossSectionRecord,
        
        TunnelSetoutPointsRecord,
        
        TunnelSettingsRecord,
        
        UnitsRecord,
        
        VerticalAdjustmentRecord,
        
        VolumeRecord,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum stationingFormatType {
        
        [System.Xml.Serialization.XmlEnumAttribute("1000.02")]
        Item100002,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum pressureDetailsFromType {
        
        UserEnteredOrReadFromMetFile,
        
        InstrumentReadAtStationSetup,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum measurementModeType {
        
        Fine,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum setHorizCircleModeType {
        
        DoNothing,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum servoType {
        
        HorizontalAndVerticalAngle,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum precisionsSourceType {
        
        FromInstrument,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum lineMethodType {
        
        TwoPoints,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum pointCreationType {
        
        Coordinates,
        
        AzimuthOnly,
        
        DirectReading,
        
        Resection,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum surveyMethodType {
        
        KeyedIn,
        
        Direct,
        
        Resection,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum classificationType {
        
        Normal,
        
        BackSight,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum azimuthType {
        
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        Grid,
        
        Magnetic,
        
        Local,
        
        WGS84,
        
        Sun,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum stationType {
        
        StationSetup,
        
        StandardResection,
        
        ScanStation,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum scaleType {
        
        FixScale,
        
        VariableScale,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum instTargetMeasurementMethodType {
        
        TrueHeight,
        
        BottomNotch,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum imageType {
        
        Normal,
        
        HDRCombined,
        
        HDRMulti,
        
        Plummet,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum scanType {
        
        ScanFullCircle,
        
        ScanRectangle,
        
        ScanPolygon,
        
        ScanFullDome,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum lensModelType {
        
        Rectilinear,
        
        FTheta,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum datumType {
        
        NoDatum,
        
        GridDatum,
        
        RTCMGrid,
        
        ThreeParameter,
        
        SevenParameter,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum projectionType {
        
        NoProjection,
        
        ScaleOnly,
        
        Plane,
        
        Mercator,
        
        TransverseMercator,
        
        UniversalTransverseMercator,
        
        Lambert1Parallel,
        
        Lambert2Parallel,
        
        AlbersEqualAreaConic,
        
        ObliqueConformalCylindrical,
        
        ObliqueStereographic,
        
        RDStereographic,
        
        CassiniSoldner,
        
        NewZealandMapGrid,
        
        HungarianEOV,
        
        StereographicDouble,
        
        PolarStereographic,
        
        ObliqueMercatorAngle,
        
        RSO,
        
        UPSNorth,
        
        UPSSouth,
        
        Krovak,
        
        UnitedKingdomNationalGrid,
        
        Denmark,
        
        ProjectionGrid,
        
        SnakeGrid,
        
        SCAPICustom,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum azimuthOriginAtType {
        
        Equator,
        
        ProjectionCentre,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum denmarkAreaType {
        
        None,
        
        Zeeland,
        
        Jutland,
        
        Bornholm,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum distanceDisplayType {
        
        GridDistance,
        
        GroundDistance,
        
        EllipsoidDistance,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum gridOrientType {
        
        IncreasingNorthEast,
        
        IncreasingSouthWest,
        
        IncreasingNorthWest,
        
        IncreasingSouthEast,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum horizAdjType {
        
        NoAdjustment,
        
        PlaneAdjustment,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum vertAdjType {
        
        NoAdjustment,
        
        InclinedPlane,
        
        GeoidModel,
        
        GeoidModelAndInclinedPlane,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum prismType {
        
        SSeries360Prism,
        
        SSeriesTraversePrism,
        
        Small318mmTiltablePrism,
        
        Large635mmTiltablePrism,
        
        MiniPrism,
        
        SuperPrism,
        
        CustomPrism,
        
        VXSSeriesMultiTrack,
        
        DRTarget,
        
        R10_360Prism,
        
        ActiveTrack360,
        
        HiPerPrism,
        
        UnknownPrism,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum stationSetupBacksightObservationUseType {
        
        NotUsed,
        
        Vertical,
        
        Horizontal,
        
        HorizontalAndVertical,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum arcLayoutMethodType {
        
        TwoPointsAndRadius,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum arcMethodType {
        
        TwoPointsAndRadius,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum arcSolutionParamOneMethodType {
        
        Radius,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum arcSolutionParamTwoMethodType {
        
        ArcLength,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum attributeType {
        
        Text,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum calibDimensionType {
        
        Horizontal,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum calibrationObservationType {
        
        WGS84,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum circularObjectMethodType {
        
        ThreePoints,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum computeAzimuthMethodType {
        
        BetweenTwoPoints,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum computeDistMethodType {
        
        BetweenTwoPoints,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum constOffsetAppliedType {
        
        None,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum constVertOffsetAppliedType {
        
        None,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum coordinateType {
        
        Grid,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum directionAlongLineType {
        
        Forward,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum directionType {
        
        Right,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum distDisplayType {
        
        Horizontal,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum distanceType {
        
        Horizontal,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum entityType {
        
        Line,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum horizontalOffsetMethodType {
        
        Horizontal,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum levelMethodType {
        
        BF,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum levelPointType {
        
        Backsight,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum monitorStatusType {
        
        Normal,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum offsetDirectionType {
        
        Left,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum qualityWarningType {
        
        NoWarning,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum remoteTargetIDType {
        
        None,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum rotationDefnType {
        
        Angle,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum scaleApplicationMethodType {
        
        None,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum scaleDefnType {
        
        Fixed,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum sideSlopeFromAlignMethodType {
        
        Hinge,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum sightType {
        
        Backsight,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum skewMethodType {
        
        Angle,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum stakeoutMapModeType {
        
        North,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum stakeoutMethodType {
        
        ToThePoint,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum stakeoutOrientToType {
        
        Instrument,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum stakeoutPointLabelsType {
        
        Name,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum stakeoutTotalStationDeltasType {
        
        InOutLeftRight,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum stakeoutTotalStationViewModeType {
        
        Text,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum transformationMethodType {
        
        Helmert,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum transformationVerticalAdjustmentMethodType {
        
        None,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum translationDefnType {
        
        Entered,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum triangleSolutionMethodType {
        
        SideSideSide,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum verticalAdjustmentType {
        
        None,
    }
}
