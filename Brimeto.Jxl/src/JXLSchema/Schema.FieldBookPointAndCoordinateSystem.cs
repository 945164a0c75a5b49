#pragma warning disable 1591

namespace JXLSchema
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class FieldBook
    {
        private object[] itemsField;

        private ItemsChoiceType4[] itemsElementNameField;

        [System.Xml.Serialization.XmlElementAttribute("ActiveMapFilesRecord", typeof(activeMapFilesRecWithIDType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("AntennaRecord", typeof(AntennaRecord))]
        [System.Xml.Serialization.XmlElementAttribute("ArcRecord", typeof(ArcRecord))]
        [System.Xml.Serialization.XmlElementAttribute("ArcSolutionRecord", typeof(ArcSolutionRecord))]
        [System.Xml.Serialization.XmlElementAttribute("AreaRecord", typeof(AreaRecord))]
        [System.Xml.Serialization.XmlElementAttribute("AtmosphereRecord", typeof(AtmosphereRecord))]
        [System.Xml.Serialization.XmlElementAttribute("BackBearingRecord", typeof(BackBearingRecord))]
        [System.Xml.Serialization.XmlElementAttribute("BaseSurveyOptionsRecord", typeof(surveyOptionsType))]
        [System.Xml.Serialization.XmlElementAttribute("CalibrationCheckRecord", typeof(CalibrationCheckRecord))]
        [System.Xml.Serialization.XmlElementAttribute("CalibrationPointRecord", typeof(CalibrationPointRecord))]
        [System.Xml.Serialization.XmlElementAttribute("CameraDesignRecord", typeof(CameraDesignRecord))]
        [System.Xml.Serialization.XmlElementAttribute("CameraRecord", typeof(CameraRecord))]
        [System.Xml.Serialization.XmlElementAttribute("CameraRecord2", typeof(CameraRecord2))]
        [System.Xml.Serialization.XmlElementAttribute("CogoTransformationRecord", typeof(CogoTransformationRecord))]
        [System.Xml.Serialization.XmlElementAttribute("ComputeAngleRecord", typeof(ComputeAngleRecord))]
        [System.Xml.Serialization.XmlElementAttribute("ComputeAreaRecord", typeof(ComputeAreaRecord))]
        [System.Xml.Serialization.XmlElementAttribute("ComputeAzimuthRecord", typeof(ComputeAzimuthRecord))]
        [System.Xml.Serialization.XmlElementAttribute("ComputeDistanceRecord", typeof(ComputeDistanceRecord))]
        [System.Xml.Serialization.XmlElementAttribute("ContinuousParametersRecord", typeof(ContinuousParametersRecord))]
        [System.Xml.Serialization.XmlElementAttribute("CoordinateSystemRecord", typeof(CoordinateSystemRecord))]
        [System.Xml.Serialization.XmlElementAttribute("CorrectionsRecord", typeof(CorrectionsRecord))]
        [System.Xml.Serialization.XmlElementAttribute("CustomEntityRecord", typeof(CustomEntityRecord))]
        [System.Xml.Serialization.XmlElementAttribute("CustomTypeRecord", typeof(CustomTypeRecord))]
        [System.Xml.Serialization.XmlElementAttribute("CustomXmlRecord", typeof(CustomXmlRecord))]
        [System.Xml.Serialization.XmlElementAttribute("DatumRecord", typeof(datumRecWithIDType))]
        [System.Xml.Serialization.XmlElementAttribute("EchoSounderConfigurationRecord", typeof(EchoSounderConfigurationRecord))]
        [System.Xml.Serialization.XmlElementAttribute("EllipsoidRecord", typeof(ellipsoidRecWithIDType))]
        [System.Xml.Serialization.XmlElementAttribute("EndRoundRecord", typeof(EndRoundRecord))]
        [System.Xml.Serialization.XmlElementAttribute("EndRoundsRecord", typeof(EndRoundsRecord))]
        [System.Xml.Serialization.XmlElementAttribute("EventStoreRecord", typeof(EventStoreRecord))]
        [System.Xml.Serialization.XmlElementAttribute("FeatureCodingRecord", typeof(FeatureCodingRecord))]
        [System.Xml.Serialization.XmlElementAttribute("FlightMissionRecord", typeof(FlightMissionRecord))]
        [System.Xml.Serialization.XmlElementAttribute("GPSEquipmentRecord", typeof(GPSEquipmentRecord))]
        [System.Xml.Serialization.XmlElementAttribute("HorizontalAdjustmentRecord", typeof(horizAdjRecWithIDType))]
        [System.Xml.Serialization.XmlElementAttribute("ImagePairRecord", typeof(ImagePairRecord))]
        [System.Xml.Serialization.XmlElementAttribute("ImageRecord", typeof(ImageRecord))]
        [System.Xml.Serialization.XmlElementAttribute("ImportDataBeginRecord", typeof(ImportDataBeginRecord))]
        [System.Xml.Serialization.XmlElementAttribute("ImportDataEndRecord", typeof(ImportDataEndRecord))]
        [System.Xml.Serialization.XmlElementAttribute("InitialisationRecord", typeof(InitialisationRecord))]
        [System.Xml.Serialization.XmlElementAttribute("InstrumentRecord", typeof(instrumentRecWithIDType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("InstrumentTiltCompensatorStatusRecord", typeof(InstrumentTiltCompensatorStatusRecord))]
        [System.Xml.Serialization.XmlElementAttribute("InverseRecord", typeof(InverseRecord))]
        [System.Xml.Serialization.XmlElementAttribute("JobPropertiesRecord", typeof(JobPropertiesRecord))]
        [System.Xml.Serialization.XmlElementAttribute("LevelLoopCloseRecord", typeof(LevelLoopCloseRecord))]
        [System.Xml.Serialization.XmlElementAttribute("LevelLoopOpenRecord", typeof(LevelLoopOpenRecord))]
        [System.Xml.Serialization.XmlElementAttribute("LevelTestResultsRecord", typeof(LevelTestResultsRecord))]
        [System.Xml.Serialization.XmlElementAttribute("LineRecord", typeof(LineRecord))]
        [System.Xml.Serialization.XmlElementAttribute("LinkedFilesRecord", typeof(linkedFilesRecWithIDType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("LocalTransformationRecord", typeof(LocalTransformationRecord))]
        [System.Xml.Serialization.XmlElementAttribute("MagneticSensorCalibrationRecord", typeof(MagneticSensorCalibrationRecord))]
        [System.Xml.Serialization.XmlElementAttribute("MediaFileRecord", typeof(MediaFileRecord))]
        [System.Xml.Serialization.XmlElementAttribute("NTRIPDataSourceRecord", typeof(NTRIPDataSourceRecord))]
        [System.Xml.Serialization.XmlElementAttribute("NoteRecord", typeof(NoteRecord))]
        [System.Xml.Serialization.XmlElementAttribute("PanoramaRecord", typeof(PanoramaRecord))]
        [System.Xml.Serialization.XmlElementAttribute("PhotoInstrumentRecord", typeof(PhotoInstrumentRecord))]
        [System.Xml.Serialization.XmlElementAttribute("PhotoStationRecord", typeof(PhotoStationRecord))]
        [System.Xml.Serialization.XmlElementAttribute("PlaneDefinitionRecord", typeof(PlaneDefinitionRecord))]
        [System.Xml.Serialization.XmlElementAttribute("PointRecord", typeof(PointRecord))]
        [System.Xml.Serialization.XmlElementAttribute("PostProcessRecord", typeof(PostProcessRecord))]
        [System.Xml.Serialization.XmlElementAttribute("ProjectionRecord", typeof(ProjectionRecord))]
        [System.Xml.Serialization.XmlElementAttribute("RTXRTKOffsetRecord", typeof(RTXRTKOffsetRecord))]
        [System.Xml.Serialization.XmlElementAttribute("ReducedLevelDataRecord", typeof(ReducedLevelDataRecord))]
        [System.Xml.Serialization.XmlElementAttribute("ReferenceRecord", typeof(ReferenceRecord))]
        [System.Xml.Serialization.XmlElementAttribute("RoundsMeanTurnedAngleResiduals", typeof(RoundsMeanTurnedAngleResiduals))]
        [System.Xml.Serialization.XmlElementAttribute("RoverSurveyOptionsRecord", typeof(surveyOptionsType))]
        [System.Xml.Serialization.XmlElementAttribute("SBASOffsetRecord", typeof(SBASOffsetRecord))]
        [System.Xml.Serialization.XmlElementAttribute("ScanningRecord", typeof(ScanningRecord))]
        [System.Xml.Serialization.XmlElementAttribute("StartRoundRecord", typeof(StartRoundRecord))]
        [System.Xml.Serialization.XmlElementAttribute("StartRoundsRecord", typeof(StartRoundsRecord))]
        [System.Xml.Serialization.XmlElementAttribute("StationRecord", typeof(StationRecord))]
        [System.Xml.Serialization.XmlElementAttribute("StationResiduals", typeof(StationResiduals))]
        [System.Xml.Serialization.XmlElementAttribute("SubdivideAreaRecord", typeof(SubdivideAreaRecord))]
        [System.Xml.Serialization.XmlElementAttribute("SurveyEventRecord", typeof(SurveyEventRecord))]
        [System.Xml.Serialization.XmlElementAttribute("SurveyStyleRecord", typeof(SurveyStyleRecord))]
        [System.Xml.Serialization.XmlElementAttribute("TargetRecord", typeof(TargetRecord))]
        [System.Xml.Serialization.XmlElementAttribute("TiltSensorCalibrationRecord", typeof(TiltSensorCalibrationRecord))]
        [System.Xml.Serialization.XmlElementAttribute("TimeZoneRecord", typeof(timeZoneRecWithIDType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("TraverseAdjustmentRecord", typeof(TraverseAdjustmentRecord))]
        [System.Xml.Serialization.XmlElementAttribute("TraverseClosureRecord", typeof(TraverseClosureRecord))]
        [System.Xml.Serialization.XmlElementAttribute("TraverseDefinitionRecord", typeof(TraverseDefinitionRecord))]
        [System.Xml.Serialization.XmlElementAttribute("TriangleSolutionRecord", typeof(TriangleSolutionRecord))]
        [System.Xml.Serialization.XmlElementAttribute("TunnelCrossSectionRecord", typeof(TunnelCrossSectionRecord))]
        [System.Xml.Serialization.XmlElementAttribute("TunnelSetoutPointsRecord", typeof(TunnelSetoutPointsRecord))]
        [System.Xml.Serialization.XmlElementAttribute("TunnelSettingsRecord", typeof(TunnelSettingsRecord))]
        [System.Xml.Serialization.XmlElementAttribute("UnitsRecord", typeof(unitsRecWithIDType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("VerticalAdjustmentRecord", typeof(vertAdjRecWithIDType))]
        [System.Xml.Serialization.XmlElementAttribute("VolumeRecord", typeof(VolumeRecord))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType4[] ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class Point
    {

        private string idField;

        private string nameField;

        private string codeField;

        private pointDescType description1Field;

        private pointDescType description2Field;

        private surveyMethodType surveyMethodField;

        private bool surveyMethodFieldSpecified;

        private classificationType classificationField;

        private bool classificationFieldSpecified;

        private Feature[] featuresField;

        private gridPosType gridField;

        private WGS84 wGS84Field;

        private Local localField;

        private CustomXmlSubRecord customXmlSubRecordField;

        private Layer layerField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public pointDescType Description1
        {
            get
            {
                return this.description1Field;
            }
            set
            {
                this.description1Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public pointDescType Description2
        {
            get
            {
                return this.description2Field;
            }
            set
            {
                this.description2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public surveyMethodType SurveyMethod
        {
            get
            {
                return this.surveyMethodField;
            }
            set
            {
                this.surveyMethodField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SurveyMethodSpecified
        {
            get
            {
                return this.surveyMethodFieldSpecified;
            }
            set
            {
                this.surveyMethodFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public classificationType Classification
        {
            get
            {
                return this.classificationField;
            }
            set
            {
                this.classificationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClassificationSpecified
        {
            get
            {
                return this.classificationFieldSpecified;
            }
            set
            {
                this.classificationFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Feature", IsNullable = false)]
        public Feature[] Features
        {
            get
            {
                return this.featuresField;
            }
            set
            {
                this.featuresField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gridPosType Grid
        {
            get
            {
                return this.gridField;
            }
            set
            {
                this.gridField = value;
            }
        }

        public WGS84 WGS84
        {
            get
            {
                return this.wGS84Field;
            }
            set
            {
                this.wGS84Field = value;
            }
        }

        public Local Local
        {
            get
            {
                return this.localField;
            }
            set
            {
                this.localField = value;
            }
        }

        public CustomXmlSubRecord CustomXmlSubRecord
        {
            get
            {
                return this.customXmlSubRecordField;
            }
            set
            {
                this.customXmlSubRecordField = value;
            }
        }

        public Layer Layer
        {
            get
            {
                return this.layerField;
            }
            set
            {
                this.layerField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class RTXRTKOffset
    {

        private string translationXField;

        private string translationYField;

        private string translationZField;

        private string sigmaEField;

        private string sigmaNField;

        private string sigmaUField;

        private string iTRFEpochField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TranslationX
        {
            get
            {
                return this.translationXField;
            }
            set
            {
                this.translationXField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TranslationY
        {
            get
            {
                return this.translationYField;
            }
            set
            {
                this.translationYField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TranslationZ
        {
            get
            {
                return this.translationZField;
            }
            set
            {
                this.translationZField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SigmaE
        {
            get
            {
                return this.sigmaEField;
            }
            set
            {
                this.sigmaEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SigmaN
        {
            get
            {
                return this.sigmaNField;
            }
            set
            {
                this.sigmaNField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SigmaU
        {
            get
            {
                return this.sigmaUField;
            }
            set
            {
                this.sigmaUField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ITRFEpoch
        {
            get
            {
                return this.iTRFEpochField;
            }
            set
            {
                this.iTRFEpochField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class CoordinateSystem
    {

        private string systemNameField;

        private string zoneNameField;

        private string datumNameField;

        private ellipsoidRecType ellipsoidField;

        private TectonicPlate tectonicPlateField;

        private RTXRTKOffset rTXRTKOffsetField;

        private Projection projectionField;

        private LocalSite localSiteField;

        private datumRecType datumField;

        private horizAdjRecType horizontalAdjustmentField;

        private vertAdjRecType verticalAdjustmentField;

        private CombinedScaleFactor combinedScaleFactorField;

        private CalibrationPointPairs calibrationPointPairsField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SystemName
        {
            get
            {
                return this.systemNameField;
            }
            set
            {
                this.systemNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZoneName
        {
            get
            {
                return this.zoneNameField;
            }
            set
            {
                this.zoneNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DatumName
        {
            get
            {
                return this.datumNameField;
            }
            set
            {
                this.datumNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ellipsoidRecType Ellipsoid
        {
            get
            {
                return this.ellipsoidField;
            }
            set
            {
                this.ellipsoidField = value;
            }
        }

        public TectonicPlate TectonicPlate
        {
            get
            {
                return this.tectonicPlateField;
            }
            set
            {
                this.tectonicPlateField = value;
            }
        }

        public RTXRTKOffset RTXRTKOffset
        {
            get
            {
                return this.rTXRTKOffsetField;
            }
            set
            {
                this.rTXRTKOffsetField = value;
            }
        }

        public Projection Projection
        {
            get
            {
                return this.projectionField;
            }
            set
            {
                this.projectionField = value;
            }
        }

        public LocalSite LocalSite
        {
            get
            {
                return this.localSiteField;
            }
            set
            {
                this.localSiteField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public datumRecType Datum
        {
            get
            {
                return this.datumField;
            }
            set
            {
                this.datumField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public horizAdjRecType HorizontalAdjustment
        {
            get
            {
                return this.horizontalAdjustmentField;
            }
            set
            {
                this.horizontalAdjustmentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public vertAdjRecType VerticalAdjustment
        {
            get
            {
                return this.verticalAdjustmentField;
            }
            set
            {
                this.verticalAdjustmentField = value;
            }
        }

        public CombinedScaleFactor CombinedScaleFactor
        {
            get
            {
                return this.combinedScaleFactorField;
            }
            set
            {
                this.combinedScaleFactorField = value;
            }
        }

        public CalibrationPointPairs CalibrationPointPairs
        {
            get
            {
                return this.calibrationPointPairsField;
            }
            set
            {
                this.calibrationPointPairsField = value;
            }
        }
    }
}
#pragma warning restore 1591
