namespace JXLSchema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class ComputeAzimuthRecord
    {
        
        private computeAzimuthMethodType azimuthMethodField;
        
        private string point1Field;
        
        private string point2Field;
        
        private string azimuth1Field;
        
        private bool azimuth1FieldSpecified;
        
        private string azimuth2Field;
        
        private bool azimuth2FieldSpecified;
        
        private string cornerPointField;
        
        private string turnedAngleField;
        
        private bool turnedAngleFieldSpecified;
        
        private string referenceLinearEntityField;
        
        private string stationField;
        
        private bool stationFieldSpecified;
        
        private string offsetField;
        
        private bool offsetFieldSpecified;
        
        private string computedAzimuthField;
        
        private string computedAngleField;
        
        private bool computedAngleFieldSpecified;
        
        private azimuthType azimuthTypeField;
        
        private Notes notesField;
        
        private byte[] idField;
        
        private System.DateTime timeStampField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public computeAzimuthMethodType AzimuthMethod
        {
            get
            {
                return this.azimuthMethodField;
            }
            set
            {
                this.azimuthMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Point1
        {
            get
            {
                return this.point1Field;
            }
            set
            {
                this.point1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Point2
        {
            get
            {
                return this.point2Field;
            }
            set
            {
                this.point2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Azimuth1
        {
            get
            {
                return this.azimuth1Field;
            }
            set
            {
                this.azimuth1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Azimuth1Specified
        {
            get
            {
                return this.azimuth1FieldSpecified;
            }
            set
            {
                this.azimuth1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Azimuth2
        {
            get
            {
                return this.azimuth2Field;
            }
            set
            {
                this.azimuth2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Azimuth2Specified
        {
            get
            {
                return this.azimuth2FieldSpecified;
            }
            set
            {
                this.azimuth2FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CornerPoint
        {
            get
            {
                return this.cornerPointField;
            }
            set
            {
                this.cornerPointField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TurnedAngle
        {
            get
            {
                return this.turnedAngleField;
            }
            set
            {
                this.turnedAngleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TurnedAngleSpecified
        {
            get
            {
                return this.turnedAngleFieldSpecified;
            }
            set
            {
                this.turnedAngleFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ReferenceLinearEntity
        {
            get
            {
                return this.referenceLinearEntityField;
            }
            set
            {
                this.referenceLinearEntityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Station
        {
            get
            {
                return this.stationField;
            }
            set
            {
                this.stationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StationSpecified
        {
            get
            {
                return this.stationFieldSpecified;
            }
            set
            {
                this.stationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Offset
        {
            get
            {
                return this.offsetField;
            }
            set
            {
                this.offsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OffsetSpecified
        {
            get
            {
                return this.offsetFieldSpecified;
            }
            set
            {
                this.offsetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ComputedAzimuth
        {
            get
            {
                return this.computedAzimuthField;
            }
            set
            {
                this.computedAzimuthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ComputedAngle
        {
            get
            {
                return this.computedAngleField;
            }
            set
            {
                this.computedAngleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ComputedAngleSpecified
        {
            get
            {
                return this.computedAngleFieldSpecified;
            }
            set
            {
                this.computedAngleFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public azimuthType AzimuthType
        {
            get
            {
                return this.azimuthTypeField;
            }
            set
            {
                this.azimuthTypeField = value;
            }
        }
        
        public Notes Notes
        {
            get
            {
                return this.notesField;
            }
            set
            {
                this.notesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="hexBinary")]
        public byte[] ID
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime TimeStamp
        {
            get
            {
                return this.timeStampField;
            }
            set
            {
                this.timeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("TimeStamp")]
        public string SerializedTimeStamp
        {
            get
            {
                return this.timeStampField.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                this.timeStampField = System.DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class ComputeDistanceRecord
    {
        
        private computeDistMethodType distanceMethodField;
        
        private string point1Field;
        
        private string point2Field;
        
        private string referenceLinearEntityField;
        
        private string distanceAlongField;
        
        private string computedDistanceField;
        
        private distDisplayType distanceTypeField;
        
        private Notes notesField;
        
        private byte[] idField;
        
        private System.DateTime timeStampField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public computeDistMethodType DistanceMethod
        {
            get
            {
                return this.distanceMethodField;
            }
            set
            {
                this.distanceMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Point1
        {
            get
            {
                return this.point1Field;
            }
            set
            {
                this.point1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Point2
        {
            get
            {
                return this.point2Field;
            }
            set
            {
                this.point2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ReferenceLinearEntity
        {
            get
            {
                return this.referenceLinearEntityField;
            }
            set
            {
                this.referenceLinearEntityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DistanceAlong
        {
            get
            {
                return this.distanceAlongField;
            }
            set
            {
                this.distanceAlongField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ComputedDistance
        {
            get
            {
                return this.computedDistanceField;
            }
            set
            {
                this.computedDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public distDisplayType DistanceType
        {
            get
            {
                return this.distanceTypeField;
            }
            set
            {
                this.distanceTypeField = value;
            }
        }
        
        public Notes Notes
        {
            get
            {
                return this.notesField;
            }
            set
            {
                this.notesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="hexBinary")]
        public byte[] ID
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime TimeStamp
        {
            get
            {
                return this.timeStampField;
            }
            set
            {
                this.timeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("TimeStamp")]
        public string SerializedTimeStamp
        {
            get
            {
                return this.timeStampField.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                this.timeStampField = System.DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class ComputeAngleRecord
    {
        
        private string point1Field;
        
        private string point2Field;
        
        private string point3Field;
        
        private string computedAngleField;
        
        private Notes notesField;
        
        private byte[] idField;
        
        private System.DateTime timeStampField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Point1
        {
            get
            {
                return this.point1Field;
            }
            set
            {
                this.point1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Point2
        {
            get
            {
                return this.point2Field;
            }
            set
            {
                this.point2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Point3
        {
            get
            {
                return this.point3Field;
            }
            set
            {
                this.point3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ComputedAngle
        {
            get
            {
                return this.computedAngleField;
            }
            set
            {
                this.computedAngleField = value;
            }
        }
        
        public Notes Notes
        {
            get
            {
                return this.notesField;
            }
            set
            {
                this.notesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="hexBinary")]
        public byte[] ID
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime TimeStamp
        {
            get
            {
                return this.timeStampField;
            }
            set
            {
                this.timeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("TimeStamp")]
        public string SerializedTimeStamp
        {
            get
            {
                return this.timeStampField.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                this.timeStampField = System.DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class InverseRecord
    {
        
        private string fromPointField;
        
        private string toPointField;
        
        private string azimuthField;
        
        private string horizontalDistanceField;
        
        private string verticalDistanceField;
        
        private string slopeDistanceField;
        
        private string gradeField;
        
        private azimuthType azimuthTypeField;
        
        private distDisplayType distanceTypeField;
        
        private Notes notesField;
        
        private byte[] idField;
        
        private System.DateTime timeStampField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FromPoint
        {
            get
            {
                return this.fromPointField;
            }
            set
            {
                this.fromPointField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ToPoint
        {
            get
            {
                return this.toPointField;
            }
            set
            {
                this.toPointField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Azimuth
        {
            get
            {
                return this.azimuthField;
            }
            set
            {
                this.azimuthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HorizontalDistance
        {
            get
            {
                return this.horizontalDistanceField;
            }
            set
            {
                this.horizontalDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VerticalDistance
        {
            get
            {
                return this.verticalDistanceField;
            }
            set
            {
                this.verticalDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SlopeDistance
        {
            get
            {
                return this.slopeDistanceField;
            }
            set
            {
                this.slopeDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Grade
        {
            get
            {
                return this.gradeField;
            }
            set
            {
                this.gradeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public azimuthType AzimuthType
        {
            get
            {
                return this.azimuthTypeField;
            }
            set
            {
                this.azimuthTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public distDisplayType DistanceType
        {
            get
            {
                return this.distanceTypeField;
            }
            set
            {
                this.distanceTypeField = value;
            }
        }
        
        public Notes Notes
        {
            get
            {
                return this.notesField;
            }
            set
            {
                this.notesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="hexBinary")]
        public byte[] ID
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime TimeStamp
        {
            get
            {
                return this.timeStampField;
            }
            set
            {
                this.timeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("TimeStamp")]
        public string SerializedTimeStamp
        {
            get
            {
                return this.timeStampField.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                this.timeStampField = System.DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class CogoTransformationRecord
    {
        
        private string numberOfPointsTransformedField;
        
        private rotationDefnType rotationField;
        
        private scaleDefnType scaleField;
        
        private translationDefnType translationField;
        
        private Notes notesField;
        
        private byte[] idField;
        
        private System.DateTime timeStampField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumberOfPointsTransformed
        {
            get
            {
                return this.numberOfPointsTransformedField;
            }
            set
            {
                this.numberOfPointsTransformedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public rotationDefnType Rotation
        {
            get
            {
                return this.rotationField;
            }
            set
            {
                this.rotationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public scaleDefnType Scale
        {
            get
            {
                return this.scaleField;
            }
            set
            {
                this.scaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public translationDefnType Translation
        {
            get
            {
                return this.translationField;
            }
            set
            {
                this.translationField = value;
            }
        }
        
        public Notes Notes
        {
            get
            {
                return this.notesField;
            }
            set
            {
                this.notesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="hexBinary")]
        public byte[] ID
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime TimeStamp
        {
            get
            {
                return this.timeStampField;
            }
            set
            {
                this.timeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("TimeStamp")]
        public string SerializedTimeStamp
        {
            get
            {
                return this.timeStampField.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                this.timeStampField = System.DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class ScanningRecord
    {
        
        private byte[] stationIDField;
        
        private byte[] backBearingIDField;
        
        private scanType typeField;
        
        private string fileNameField;

        private string numberOfPointsField;

        private string horizontalStepField;

        private string verticalStepField;

        private string tiltChangeField;

        private booleanType tiltChangeWarningGivenField;

        private booleanType deletedField;

        private Notes notesField;
        
        private byte[] idField;
        
        private System.DateTime timeStampField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte[] StationID
        {
            get
            {
                return this.stationIDField;
            }
            set
            {
                this.stationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte[] BackBearingID
        {
            get
            {
                return this.backBearingIDField;
            }
            set
            {
                this.backBearingIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public scanType Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FileName
        {
            get
            {
                return this.fileNameField;
            }
            set
            {
                this.fileNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumberOfPoints
        {
            get
            {
                return this.numberOfPointsField;
            }
            set
            {
                this.numberOfPointsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HorizontalStep
        {
            get
            {
                return this.horizontalStepField;
            }
            set
            {
                this.horizontalStepField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VerticalStep
        {
            get
            {
                return this.verticalStepField;
            }
            set
            {
                this.verticalStepField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TiltChange
        {
            get
            {
                return this.tiltChangeField;
            }
            set
            {
                this.tiltChangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType TiltChangeWarningGiven
        {
            get
            {
                return this.tiltChangeWarningGivenField;
            }
            set
            {
                this.tiltChangeWarningGivenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType Deleted
        {
            get
            {
                return this.deletedField;
            }
            set
            {
                this.deletedField = value;
            }
        }
        
        public Notes Notes
        {
            get
            {
                return this.notesField;
            }
            set
            {
                this.notesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="hexBinary")]
        public byte[] ID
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime TimeStamp
        {
            get
            {
                return this.timeStampField;
            }
            set
            {
                this.timeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("TimeStamp")]
        public string SerializedTimeStamp
        {
            get
            {
                return this.timeStampField.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                this.timeStampField = System.DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class ImageRecord
    {
        
        private string stationIDField;
        
        private string backBearingIDField;
        
        private byte[] cameraIDField;
        
        private string pointRecordIDField;
        
        private string panoramaIDField;
        
        private string fileNameUnderField;
        
        private string fileNameField;

        private string fileNameOverField;

        private string fileNameModifiedField;

        private string horizontalAngleField;

        private string verticalAngleField;

        private string widthField;

        private string heightField;

        private string sourceXField;

        private string sourceYField;

        private string sourceWidthField;

        private string sourceHeightField;

        private imageType imageTypeField;

        private booleanType rotated180Field;

        private vector3DType telescopeOffsetField;

        private biVector3DType telescopeAngleField;

        private Notes notesField;
        
        private byte[] idField;
        
        private System.DateTime timeStampField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StationID
        {
            get
            {
                return this.stationIDField;
            }
            set
            {
                this.stationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BackBearingID
        {
            get
            {
                return this.backBearingIDField;
            }
            set
            {
                this.backBearingIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte[] CameraID
        {
            get
            {
                return this.cameraIDField;
            }
            set
            {
                this.cameraIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PointRecordID
        {
            get
            {
                return this.pointRecordIDField;
            }
            set
            {
                this.pointRecordIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PanoramaID
        {
            get
            {
                return this.panoramaIDField;
            }
            set
            {
                this.panoramaIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FileNameUnder
        {
            get
            {
                return this.fileNameUnderField;
            }
            set
            {
                this.fileNameUnderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FileName
        {
            get
            {
                return this.fileNameField;
            }
            set
            {
                this.fileNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FileNameOver
        {
            get
            {
                return this.fileNameOverField;
            }
            set
            {
                this.fileNameOverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FileNameModified
        {
            get
            {
                return this.fileNameModifiedField;
            }
            set
            {
                this.fileNameModifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HorizontalAngle
        {
            get
            {
                return this.horizontalAngleField;
            }
            set
            {
                this.horizontalAngleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VerticalAngle
        {
            get
            {
                return this.verticalAngleField;
            }
            set
            {
                this.verticalAngleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SourceX
        {
            get
            {
                return this.sourceXField;
            }
            set
            {
                this.sourceXField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SourceY
        {
            get
            {
                return this.sourceYField;
            }
            set
            {
                this.sourceYField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SourceWidth
        {
            get
            {
                return this.sourceWidthField;
            }
            set
            {
                this.sourceWidthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SourceHeight
        {
            get
            {
                return this.sourceHeightField;
            }
            set
            {
                this.sourceHeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public imageType ImageType
        {
            get
            {
                return this.imageTypeField;
            }
            set
            {
                this.imageTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType Rotated180
        {
            get
            {
                return this.rotated180Field;
            }
            set
            {
                this.rotated180Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public vector3DType TelescopeOffset
        {
            get
            {
                return this.telescopeOffsetField;
            }
            set
            {
                this.telescopeOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public biVector3DType TelescopeAngle
        {
            get
            {
                return this.telescopeAngleField;
            }
            set
            {
                this.telescopeAngleField = value;
            }
        }
        
        public Notes Notes
        {
            get
            {
                return this.notesField;
            }
            set
            {
                this.notesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="hexBinary")]
        public byte[] ID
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime TimeStamp
        {
            get
            {
                return this.timeStampField;
            }
            set
            {
                this.timeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("TimeStamp")]
        public string SerializedTimeStamp
        {
            get
            {
                return this.timeStampField.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                this.timeStampField = System.DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal);
            }
        }
    }
}
