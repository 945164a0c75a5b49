namespace JXLSchema {

[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class AlignmentDesign {
    
    private string nameField;
    
    private string codeField;
    
    private stakeoutMethodType stakeoutMethodField;
    
    private string stationField;
    
    private EquatedStation equatedStationField;
    
    private string stationClassField;
    
    private string offsetField;
    
    private string elevationField;
    
    private string originalDesignElevationField;
    
    private constOffsetAppliedType horizontalConstructionOffsetAppliedField;
    
    private constVertOffsetAppliedType verticalConstructionOffsetAppliedField;
    
    private booleanType horizontalConstructionOffsetCalculatedField;
    
    private string horizontalConstructionOffsetField;
    
    private string verticalConstructionOffsetField;
    
    private string stationConstructionOffsetField;
    
    private string sideSlopeGradeField;
    
    private bool sideSlopeGradeFieldSpecified;
    
    private string ditchOffsetField;
    
    private bool ditchOffsetFieldSpecified;
    
    private SideSlopeFromAlignmentHingeDefinition sideSlopeFromAlignmentHingeDefinitionField;
    
    private skewMethodType skewMethodField;
    
    private bool skewMethodFieldSpecified;
    
    private string skewAzimuthField;
    
    private string skewAngleField;
    
    private string selectedElevationField;
    
    private string adjustedElevationField;
    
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
    public SideSlopeFromAlignmentHingeDefinition SideSlopeFromAlignmentHingeDefinition {
        get {
            return this.sideSlopeFromAlignmentHingeDefinitionField;
        }
        set {
            this.sideSlopeFromAlignmentHingeDefinitionField = value;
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
}

/// <remarks/>
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class SideSlopeFromAlignmentHingeDefinition {
    
    private sideSlopeFromAlignMethodType methodField;
    
    private string offsetField;
    
    private string gradeField;
    
    private bool gradeFieldSpecified;
    
    private string verticalDistanceField;
    
    private bool verticalDistanceFieldSpecified;
    
    private string elevationField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public sideSlopeFromAlignMethodType Method {
        get {
            return this.methodField;
        }
        set {
            this.methodField = value;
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
    public string Grade {
        get {
            return this.gradeField;
        }
        set {
            this.gradeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool GradeSpecified {
        get {
            return this.gradeFieldSpecified;
        }
        set {
            this.gradeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string VerticalDistance {
        get {
            return this.verticalDistanceField;
        }
        set {
            this.verticalDistanceField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool VerticalDistanceSpecified {
        get {
            return this.verticalDistanceFieldSpecified;
        }
        set {
            this.verticalDistanceFieldSpecified = value;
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
}

/// <remarks/>
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class CatchPoint {
    
    private string offsetField;
    
    private string elevationField;
    
    private string asStakedSideSlopeGradeField;
    
    private string horizontalDistanceToHingePointField;
    
    private string verticalDistanceToHingePointField;
    
    private string slopeDistanceToHingePointField;
    
    private string slopeDistanceToHingePointWithConstructionOffsetField;
    
    private string horizontalDistanceToCenterLineField;
    
    private bool horizontalDistanceToCenterLineFieldSpecified;
    
    private string verticalDistanceToCenterLineField;
    
    private bool verticalDistanceToCenterLineFieldSpecified;
    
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
    public string AsStakedSideSlopeGrade {
        get {
            return this.asStakedSideSlopeGradeField;
        }
        set {
            this.asStakedSideSlopeGradeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string HorizontalDistanceToHingePoint {
        get {
            return this.horizontalDistanceToHingePointField;
        }
        set {
            this.horizontalDistanceToHingePointField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string VerticalDistanceToHingePoint {
        get {
            return this.verticalDistanceToHingePointField;
        }
        set {
            this.verticalDistanceToHingePointField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string SlopeDistanceToHingePoint {
        get {
            return this.slopeDistanceToHingePointField;
        }
        set {
            this.slopeDistanceToHingePointField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string SlopeDistanceToHingePointWithConstructionOffset {
        get {
            return this.slopeDistanceToHingePointWithConstructionOffsetField;
        }
        set {
            this.slopeDistanceToHingePointWithConstructionOffsetField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string HorizontalDistanceToCenterLine {
        get {
            return this.horizontalDistanceToCenterLineField;
        }
        set {
            this.horizontalDistanceToCenterLineField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool HorizontalDistanceToCenterLineSpecified {
        get {
            return this.horizontalDistanceToCenterLineFieldSpecified;
        }
        set {
            this.horizontalDistanceToCenterLineFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string VerticalDistanceToCenterLine {
        get {
            return this.verticalDistanceToCenterLineField;
        }
        set {
            this.verticalDistanceToCenterLineField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool VerticalDistanceToCenterLineSpecified {
        get {
            return this.verticalDistanceToCenterLineFieldSpecified;
        }
        set {
            this.verticalDistanceToCenterLineFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class CenterPoint {
    
    private string codeField;
    
    private string stationField;
    
    private EquatedStation equatedStationField;
    
    private string rightAzimuthField;
    
    private gridPosType computedGridField;
    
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
    public string RightAzimuth {
        get {
            return this.rightAzimuthField;
        }
        set {
            this.rightAzimuthField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public gridPosType ComputedGrid {
        get {
            return this.computedGridField;
        }
        set {
            this.computedGridField = value;
        }
    }
}

/// <remarks/>
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class DeltasRelativeToDTM {
    
    private string dTMNameField;
    
    private string verticalOffsetField;
    
    private booleanType offsetPerpendicularToDTMField;
    
    private string deltaElevationField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string DTMName {
        get {
            return this.dTMNameField;
        }
        set {
            this.dTMNameField = value;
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
    public booleanType OffsetPerpendicularToDTM {
        get {
            return this.offsetPerpendicularToDTMField;
        }
        set {
            this.offsetPerpendicularToDTMField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string DeltaElevation {
        get {
            return this.deltaElevationField;
        }
        set {
            this.deltaElevationField = value;
        }
    }
}

/// <remarks/>
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class LinearDeltas {
    
    private string deltaStationField;
    
    private string deltaOffsetField;
    
    private string deltaElevationField;
    
    private string gradeToLineField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string DeltaStation {
        get {
            return this.deltaStationField;
        }
        set {
            this.deltaStationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string DeltaOffset {
        get {
            return this.deltaOffsetField;
        }
        set {
            this.deltaOffsetField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string DeltaElevation {
        get {
            return this.deltaElevationField;
        }
        set {
            this.deltaElevationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string GradeToLine {
        get {
            return this.gradeToLineField;
        }
        set {
            this.gradeToLineField = value;
        }
    }
}

/// <remarks/>
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class PointDesign {
    
    private string nameField;
    
    private string codeField;
    
    private stakeoutMethodType stakeoutMethodField;
    
    private string designElevationField;
    
    private string originalDesignElevationField;
    
    private string referenceAzimuthField;
    
    private string offsetField;
    
    private string azimuthField;
    
    private string selectedElevationField;
    
    private string adjustedElevationField;
    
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
    public string DesignElevation {
        get {
            return this.designElevationField;
        }
        set {
            this.designElevationField = value;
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
    public string ReferenceAzimuth {
        get {
            return this.referenceAzimuthField;
        }
        set {
            this.referenceAzimuthField = value;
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
    public string Azimuth {
        get {
            return this.azimuthField;
        }
        set {
            this.azimuthField = value;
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
}

}
