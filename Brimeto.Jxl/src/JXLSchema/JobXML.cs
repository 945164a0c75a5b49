namespace JXLSchema {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class RoadDesign {
        
        private string nameField;
        
        private string codeField;
        
        private stakeoutMethodType stakeoutMethodField;
        
        private string stationField;
        
        private EquatedStation equatedStationField;
        
        private string offsetField;
        
        private string elevationField;
        
        private string originalDesignElevationField;
        
        private horizontalOffsetMethodType horizontalOffsetMethodField;
        
        private bool horizontalOffsetMethodFieldSpecified;
        
        private constOffsetAppliedType horizontalConstructionOffsetAppliedField;
        
        private constVertOffsetAppliedType verticalConstructionOffsetAppliedField;
        
        private booleanType horizontalConstructionOffsetCalculatedField;
        
        private string horizontalConstructionOffsetField;
        
        private string verticalConstructionOffsetField;
        
        private string stationConstructionOffsetField;
        
        private string crossSlopeDeltaField;
        
        private string crossSlopeOffsetField;
        
        private bool crossSlopeOffsetFieldSpecified;
        
        private string subgradeDepthField;
        
        private bool subgradeDepthFieldSpecified;
        
        private booleanType stakingSubgradeIntersectionField;
        
        private bool stakingSubgradeIntersectionFieldSpecified;
        
        private string stationClassField;
        
        private skewMethodType skewMethodField;
        
        private bool skewMethodFieldSpecified;
        
        private string skewAzimuthField;
        
        private string skewAngleField;
        
        private string selectedElevationField;
        
        private string adjustedElevationField;
        
        private string sideSlopeGradeField;
        
        private bool sideSlopeGradeFieldSpecified;
        
        private string ditchOffsetField;
        
        private bool ditchOffsetFieldSpecified;
        
        private string newOffsetForSideSlopeField;
        
        private bool newOffsetForSideSlopeFieldSpecified;
        
        private SideSlopeFromAlignmentHingeDefinition sideSlopeFromAlignmentHingeDefinitionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public stakeoutMethodType StakeoutMethod {
            get {
                return this.stakeoutMethodField;
            }
            set {
                this.stakeoutMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Station {
            get {
                return this.stationField;
            }
            set {
                this.stationField = value;
            }
        }
        
        /// <remarks/>
        public EquatedStation EquatedStation {
            get {
                return this.equatedStationField;
            }
            set {
                this.equatedStationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Offset {
            get {
                return this.offsetField;
            }
            set {
                this.offsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Elevation {
            get {
                return this.elevationField;
            }
            set {
                this.elevationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OriginalDesignElevation {
            get {
                return this.originalDesignElevationField;
            }
            set {
                this.originalDesignElevationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public horizontalOffsetMethodType HorizontalOffsetMethod {
            get {
                return this.horizontalOffsetMethodField;
            }
            set {
                this.horizontalOffsetMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HorizontalOffsetMethodSpecified {
            get {
                return this.horizontalOffsetMethodFieldSpecified;
            }
            set {
                this.horizontalOffsetMethodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public constOffsetAppliedType HorizontalConstructionOffsetApplied {
            get {
                return this.horizontalConstructionOffsetAppliedField;
            }
            set {
                this.horizontalConstructionOffsetAppliedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public constVertOffsetAppliedType VerticalConstructionOffsetApplied {
            get {
                return this.verticalConstructionOffsetAppliedField;
            }
            set {
                this.verticalConstructionOffsetAppliedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType HorizontalConstructionOffsetCalculated {
            get {
                return this.horizontalConstructionOffsetCalculatedField;
            }
            set {
                this.horizontalConstructionOffsetCalculatedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HorizontalConstructionOffset {
            get {
                return this.horizontalConstructionOffsetField;
            }
            set {
                this.horizontalConstructionOffsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VerticalConstructionOffset {
            get {
                return this.verticalConstructionOffsetField;
            }
            set {
                this.verticalConstructionOffsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StationConstructionOffset {
            get {
                return this.stationConstructionOffsetField;
            }
            set {
                this.stationConstructionOffsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CrossSlopeDelta {
            get {
                return this.crossSlopeDeltaField;
            }
            set {
                this.crossSlopeDeltaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CrossSlopeOffset {
            get {
                return this.crossSlopeOffsetField;
            }
            set {
                this.crossSlopeOffsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CrossSlopeOffsetSpecified {
            get {
                return this.crossSlopeOffsetFieldSpecified;
            }
            set {
                this.crossSlopeOffsetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SubgradeDepth {
            get {
                return this.subgradeDepthField;
            }
            set {
                this.subgradeDepthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubgradeDepthSpecified {
            get {
                return this.subgradeDepthFieldSpecified;
            }
            set {
                this.subgradeDepthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType StakingSubgradeIntersection {
            get {
                return this.stakingSubgradeIntersectionField;
            }
            set {
                this.stakingSubgradeIntersectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StakingSubgradeIntersectionSpecified {
            get {
                return this.stakingSubgradeIntersectionFieldSpecified;
            }
            set {
                this.stakingSubgradeIntersectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StationClass {
            get {
                return this.stationClassField;
            }
            set {
                this.stationClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public skewMethodType SkewMethod {
            get {
                return this.skewMethodField;
            }
            set {
                this.skewMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SkewMethodSpecified {
            get {
                return this.skewMethodFieldSpecified;
            }
            set {
                this.skewMethodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SkewAzimuth {
            get {
                return this.skewAzimuthField;
            }
            set {
                this.skewAzimuthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SkewAngle {
            get {
                return this.skewAngleField;
            }
            set {
                this.skewAngleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SelectedElevation {
            get {
                return this.selectedElevationField;
            }
            set {
                this.selectedElevationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AdjustedElevation {
            get {
                return this.adjustedElevationField;
            }
            set {
                this.adjustedElevationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SideSlopeGrade {
            get {
                return this.sideSlopeGradeField;
            }
            set {
                this.sideSlopeGradeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SideSlopeGradeSpecified {
            get {
                return this.sideSlopeGradeFieldSpecified;
            }
            set {
                this.sideSlopeGradeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DitchOffset {
            get {
                return this.ditchOffsetField;
            }
            set {
                this.ditchOffsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DitchOffsetSpecified {
            get {
                return this.ditchOffsetFieldSpecified;
            }
            set {
                this.ditchOffsetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NewOffsetForSideSlope {
            get {
                return this.newOffsetForSideSlopeField;
            }
            set {
                this.newOffsetForSideSlopeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NewOffsetForSideSlopeSpecified {
            get {
                return this.newOffsetForSideSlopeFieldSpecified;
            }
            set {
                this.newOffsetForSideSlopeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SideSlopeFromAlignmentHingeDefinition SideSlopeFromAlignmentHingeDefinition {
            get {
                return this.sideSlopeFromAlignmentHingeDefinitionField;
            }
            set {
                this.sideSlopeFromAlignmentHingeDefinitionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SecondaryRoadDeltas {

        private string roadNameField;

        private string codeField;

        private string calculatedHorizontalConstructionOffsetField;

        private string deltaElevationField;

        private string offsetToSecondaryMasterAlignmentField;

        private string stationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RoadName {
            get {
                return this.roadNameField;
            }
            set {
                this.roadNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CalculatedHorizontalConstructionOffset {
            get {
                return this.calculatedHorizontalConstructionOffsetField;
            }
            set {
                this.calculatedHorizontalConstructionOffsetField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DeltaElevation {
            get {
                return this.deltaElevationField;
            }
            set {
                this.deltaElevationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OffsetToSecondaryMasterAlignment {
            get {
                return this.offsetToSecondaryMasterAlignmentField;
            }
            set {
                this.offsetToSecondaryMasterAlignmentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Station {
            get {
                return this.stationField;
            }
            set {
                this.stationField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SlopeDesign {        

        private leftRightSlopeDesignType slopeLeftField;

        private leftRightSlopeDesignType slopeRightField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public leftRightSlopeDesignType SlopeLeft {
            get {
                return this.slopeLeftField;
            }
            set {
                this.slopeLeftField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public leftRightSlopeDesignType SlopeRight {
            get {
                return this.slopeRightField;
            }
            set {
                this.slopeRightField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class PositionInTunnel {
        
        private string deltaField;
        
        private string horizontalOffsetField;
        
        private string verticalOffsetField;
        
        private string stationField;
        
        private EquatedStation equatedStationField;
        
        private string profileDistanceField;
        
        private string tunnelNameField;
        
        private string rotatedHorizontalOffsetField;
        
        private string rotatedVerticalOffsetField;
        
        private string distanceFromVertexField;
        
        private string templateSurfaceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Delta {
            get {
                return this.deltaField;
            }
            set {
                this.deltaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HorizontalOffset {
            get {
                return this.horizontalOffsetField;
            }
            set {
                this.horizontalOffsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VerticalOffset {
            get {
                return this.verticalOffsetField;
            }
            set {
                this.verticalOffsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Station {
            get {
                return this.stationField;
            }
            set {
                this.stationField = value;
            }
        }
        
        /// <remarks/>
        public EquatedStation EquatedStation {
            get {
                return this.equatedStationField;
            }
            set {
                this.equatedStationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ProfileDistance {
            get {
                return this.profileDistanceField;
            }
            set {
                this.profileDistanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TunnelName {
            get {
                return this.tunnelNameField;
            }
            set {
                this.tunnelNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RotatedHorizontalOffset {
            get {
                return this.rotatedHorizontalOffsetField;
            }
            set {
                this.rotatedHorizontalOffsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RotatedVerticalOffset {
            get {
                return this.rotatedVerticalOffsetField;
            }
            set {
                this.rotatedVerticalOffsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DistanceFromVertex {
            get {
                return this.distanceFromVertexField;
            }
            set {
                this.distanceFromVertexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TemplateSurface {
            get {
                return this.templateSurfaceField;
            }
            set {
                this.templateSurfaceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class LineRecord {

        private string nameField;

        private string codeField;

        private lineMethodType methodField;

        private booleanType deletedField;

        private string startPointField;

        private string endPointField;

        private string azimuthField;

        private bool azimuthFieldSpecified;

        private string lengthField;

        private bool lengthFieldSpecified;

        private string gradeField;

        private string startStationField;

        private string stationIntervalField;

        private CustomXmlSubRecord customXmlSubRecordField;

        private Notes notesField;

        private Feature[] featuresField;

        private byte[] idField;

        private System.DateTime timeStampField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public lineMethodType Method {
            get {
                return this.methodField;
            }
            set {
                this.methodField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType Deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StartPoint {
            get {
                return this.startPointField;
            }
            set {
                this.startPointField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EndPoint {
            get {
                return this.endPointField;
            }
            set {
                this.endPointField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Azimuth {
            get {
                return this.azimuthField;
            }
            set {
                this.azimuthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AzimuthSpecified {
            get {
                return this.azimuthFieldSpecified;
            }
            set {
                this.azimuthFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Grade {
            get {
                return this.gradeField;
            }
            set {
                this.gradeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StartStation {
            get {
                return this.startStationField;
            }
            set {
                this.startStationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StationInterval {
            get {
                return this.stationIntervalField;
            }
            set {
                this.stationIntervalField = value;
            }
        }

        /// <remarks/>
        public CustomXmlSubRecord CustomXmlSubRecord {
            get {
                return this.customXmlSubRecordField;
            }
            set {
                this.customXmlSubRecordField = value;
            }
        }

        /// <remarks/>
        public Notes Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Feature", IsNullable=false)]
        public Feature[] Features {
            get {
                return this.featuresField;
            }
            set {
                this.featuresField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="hexBinary")]
        public byte[] ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("TimeStamp")]
        public string SerializedTimeStamp {
            get {
                return this.timeStampField.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.timeStampField = System.DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal);
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ArcRecord {
        private string nameField;
        
        private string codeField;
        
        private arcMethodType methodField;
        
        private booleanType deletedField;
        
        private string startPointField;
        
        private string endPointField;
        
        private directionType directionField;
        
        private bool directionFieldSpecified;
        
        private string radiusField;
        
        private bool radiusFieldSpecified;
        
        private string startAzimuthField;
        
        private bool startAzimuthFieldSpecified;
        
        private string lengthField;
        
        private bool lengthFieldSpecified;
        
        private string gradeField;
        
        private string deltaAngleField;
        
        private bool deltaAngleFieldSpecified;
        
        private string intersectionPointField;
        
        private string endAzimuthField;
        
        private bool endAzimuthFieldSpecified;
        
        private string centerPointField;
        
        private string otherPointOnArcField;
        
        private string startStationField;
        
        private string stationIntervalField;
        
        private CustomXmlSubRecord customXmlSubRecordField;
        
        private Notes notesField;
        
        private Feature[] featuresField;
        
        private byte[] idField;
        
        private System.DateTime timeStampField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public arcMethodType Method {
            get {
                return this.methodField;
            }
            set {
                this.methodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType Deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StartPoint {
            get {
                return this.startPointField;
            }
            set {
                this.startPointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EndPoint {
            get {
                return this.endPointField;
            }
            set {
                this.endPointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public directionType Direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DirectionSpecified {
            get {
                return this.directionFieldSpecified;
            }
            set {
                this.directionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Radius {
            get {
                return this.radiusField;
            }
            set {
                this.radiusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RadiusSpecified {
            get {
                return this.radiusFieldSpecified;
            }
            set {
                this.radiusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StartAzimuth {
            get {
                return this.startAzimuthField;
            }
            set {
                this.startAzimuthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartAzimuthSpecified {
            get {
                return this.startAzimuthFieldSpecified;
            }
            set {
                this.startAzimuthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Grade {
            get {
                return this.gradeField;
            }
            set {
                this.gradeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DeltaAngle {
            get {
                return this.deltaAngleField;
            }
            set {
                this.deltaAngleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeltaAngleSpecified {
            get {
                return this.deltaAngleFieldSpecified;
            }
            set {
                this.deltaAngleFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IntersectionPoint {
            get {
                return this.intersectionPointField;
            }
            set {
                this.intersectionPointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EndAzimuth {
            get {
                return this.endAzimuthField;
            }
            set {
                this.endAzimuthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndAzimuthSpecified {
            get {
                return this.endAzimuthFieldSpecified;
            }
            set {
                this.endAzimuthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CenterPoint {
            get {
                return this.centerPointField;
            }
            set {
                this.centerPointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OtherPointOnArc {
            get {
                return this.otherPointOnArcField;
            }
            set {
                this.otherPointOnArcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StartStation {
            get {
                return this.startStationField;
            }
            set {
                this.startStationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StationInterval {
            get {
                return this.stationIntervalField;
            }
            set {
                this.stationIntervalField = value;
            }
        }
        
        /// <remarks/>
        public CustomXmlSubRecord CustomXmlSubRecord {
            get {
                return this.customXmlSubRecordField;
            }
            set {
                this.customXmlSubRecordField = value;
            }
        }
        
        /// <remarks/>
        public Notes Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Feature", IsNullable=false)]
        public Feature[] Features {
            get {
                return this.featuresField;
            }
            set {
                this.featuresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="hexBinary")]
        public byte[] ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("TimeStamp")]
        public string SerializedTimeStamp {
            get {
                return this.timeStampField.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.timeStampField = System.DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal);
            }
        }
    }

}
