namespace JXLSchema {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class ArcSolutionRecord {
        
        private arcSolutionParamOneMethodType parameterOneMethodField;
        
        private arcSolutionParamTwoMethodType parameterTwoMethodField;
        
        private calcEnteredDistanceType radiusField;
        
        private calcEnteredAngleType deltaField;
        
        private calcEnteredAngleType degreeArcField;
        
        private calcEnteredAngleType degreeChordField;
        
        private calcEnteredDistanceType arcLengthField;
        
        private calcEnteredDistanceType chordLengthField;
        
        private calcEnteredDistanceType tangentLengthField;
        
        private calcEnteredDistanceType externalDistanceField;
        
        private calcEnteredDistanceType midOrdinateDistanceField;
        
        private string segmentAreaField;
        
        private string sectorAreaField;
        
        private string filletAreaField;
        
        private LayoutData layoutDataField;
        
        private Notes notesField;
        
        private byte[] idField;
        
        private System.DateTime timeStampField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public arcSolutionParamOneMethodType ParameterOneMethod {
            get {
                return this.parameterOneMethodField;
            }
            set {
                this.parameterOneMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public arcSolutionParamTwoMethodType ParameterTwoMethod {
            get {
                return this.parameterTwoMethodField;
            }
            set {
                this.parameterTwoMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public calcEnteredDistanceType Radius {
            get {
                return this.radiusField;
            }
            set {
                this.radiusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public calcEnteredAngleType Delta {
            get {
                return this.deltaField;
            }
            set {
                this.deltaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public calcEnteredAngleType DegreeArc {
            get {
                return this.degreeArcField;
            }
            set {
                this.degreeArcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public calcEnteredAngleType DegreeChord {
            get {
                return this.degreeChordField;
            }
            set {
                this.degreeChordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public calcEnteredDistanceType ArcLength {
            get {
                return this.arcLengthField;
            }
            set {
                this.arcLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public calcEnteredDistanceType ChordLength {
            get {
                return this.chordLengthField;
            }
            set {
                this.chordLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public calcEnteredDistanceType TangentLength {
            get {
                return this.tangentLengthField;
            }
            set {
                this.tangentLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public calcEnteredDistanceType ExternalDistance {
            get {
                return this.externalDistanceField;
            }
            set {
                this.externalDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public calcEnteredDistanceType MidOrdinateDistance {
            get {
                return this.midOrdinateDistanceField;
            }
            set {
                this.midOrdinateDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SegmentArea {
            get {
                return this.segmentAreaField;
            }
            set {
                this.segmentAreaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SectorArea {
            get {
                return this.sectorAreaField;
            }
            set {
                this.sectorAreaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FilletArea {
            get {
                return this.filletAreaField;
            }
            set {
                this.filletAreaField = value;
            }
        }
        
        public LayoutData LayoutData {
            get {
                return this.layoutDataField;
            }
            set {
                this.layoutDataField = value;
            }
        }
        
        public Notes Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="hexBinary")]
        public byte[] ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("TimeStamp")]
        public string SerializedTimeStamp {
            get {
                return this.timeStampField.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss",
                    System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.timeStampField = System.DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss",
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class LayoutData {
        
        private arcLayoutMethodType layoutMethodField;
        
        private string stationField;
        
        private string pCStationField;
        
        private string deflectionAngleField;
        
        private bool deflectionAngleFieldSpecified;
        
        private string chordDistanceField;
        
        private bool chordDistanceFieldSpecified;
        
        private string previousStationField;
        
        private bool previousStationFieldSpecified;
        
        private string shortChordField;
        
        private bool shortChordFieldSpecified;
        
        private string pIStationDistanceField;
        
        private bool pIStationDistanceFieldSpecified;
        
        private string tangentDistanceField;
        
        private bool tangentDistanceFieldSpecified;
        
        private string tangentOffsetField;
        
        private bool tangentOffsetFieldSpecified;
        
        private string chordOffsetField;
        
        private bool chordOffsetFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public arcLayoutMethodType LayoutMethod {
            get {
                return this.layoutMethodField;
            }
            set {
                this.layoutMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Station {
            get {
                return this.stationField;
            }
            set {
                this.stationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PCStation {
            get {
                return this.pCStationField;
            }
            set {
                this.pCStationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DeflectionAngle {
            get {
                return this.deflectionAngleField;
            }
            set {
                this.deflectionAngleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeflectionAngleSpecified {
            get {
                return this.deflectionAngleFieldSpecified;
            }
            set {
                this.deflectionAngleFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ChordDistance {
            get {
                return this.chordDistanceField;
            }
            set {
                this.chordDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChordDistanceSpecified {
            get {
                return this.chordDistanceFieldSpecified;
            }
            set {
                this.chordDistanceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PreviousStation {
            get {
                return this.previousStationField;
            }
            set {
                this.previousStationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreviousStationSpecified {
            get {
                return this.previousStationFieldSpecified;
            }
            set {
                this.previousStationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ShortChord {
            get {
                return this.shortChordField;
            }
            set {
                this.shortChordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShortChordSpecified {
            get {
                return this.shortChordFieldSpecified;
            }
            set {
                this.shortChordFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PI-StationDistance", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PIStationDistance {
            get {
                return this.pIStationDistanceField;
            }
            set {
                this.pIStationDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PIStationDistanceSpecified {
            get {
                return this.pIStationDistanceFieldSpecified;
            }
            set {
                this.pIStationDistanceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TangentDistance {
            get {
                return this.tangentDistanceField;
            }
            set {
                this.tangentDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TangentDistanceSpecified {
            get {
                return this.tangentDistanceFieldSpecified;
            }
            set {
                this.tangentDistanceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TangentOffset {
            get {
                return this.tangentOffsetField;
            }
            set {
                this.tangentOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TangentOffsetSpecified {
            get {
                return this.tangentOffsetFieldSpecified;
            }
            set {
                this.tangentOffsetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ChordOffset {
            get {
                return this.chordOffsetField;
            }
            set {
                this.chordOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChordOffsetSpecified {
            get {
                return this.chordOffsetFieldSpecified;
            }
            set {
                this.chordOffsetFieldSpecified = value;
            }
        }
    }
}
