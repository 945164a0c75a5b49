using System.Xml.Serialization;

namespace JXLSchema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class StationAndOffset
    {
        private entityType entityTypeField;

        private string entityNameField;

        private string stationField;

        private EquatedStation equatedStationField;

        private string offsetField;

        private string verticalDistanceField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public entityType EntityType
        {
            get
            {
                return this.entityTypeField;
            }
            set
            {
                this.entityTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EntityName
        {
            get
            {
                return this.entityNameField;
            }
            set
            {
                this.entityNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        public EquatedStation EquatedStation
        {
            get
            {
                return this.equatedStationField;
            }
            set
            {
                this.equatedStationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Precision
    {
        private string horizontalField;

        private string verticalField;

        private string rawHorizontalField;

        private bool rawHorizontalFieldSpecified;

        private string rawVerticalField;

        private bool rawVerticalFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Horizontal
        {
            get
            {
                return this.horizontalField;
            }
            set
            {
                this.horizontalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Vertical
        {
            get
            {
                return this.verticalField;
            }
            set
            {
                this.verticalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RawHorizontal
        {
            get
            {
                return this.rawHorizontalField;
            }
            set
            {
                this.rawHorizontalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RawHorizontalSpecified
        {
            get
            {
                return this.rawHorizontalFieldSpecified;
            }
            set
            {
                this.rawHorizontalFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RawVertical
        {
            get
            {
                return this.rawVerticalField;
            }
            set
            {
                this.rawVerticalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RawVerticalSpecified
        {
            get
            {
                return this.rawVerticalFieldSpecified;
            }
            set
            {
                this.rawVerticalFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class MTA
    {
        private string horizontalCircleField;

        private string verticalCircleField;

        private string eDMDistanceField;

        private string horizontalCircleStandardErrorField;

        private string verticalCircleStandardErrorField;

        private string eDMDistanceStandardErrorField;

        private string numberOfHorizontalAnglesField;

        private string numberOfVerticalAnglesField;

        private string numberOfDistancesField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HorizontalCircle
        {
            get
            {
                return this.horizontalCircleField;
            }
            set
            {
                this.horizontalCircleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VerticalCircle
        {
            get
            {
                return this.verticalCircleField;
            }
            set
            {
                this.verticalCircleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EDMDistance
        {
            get
            {
                return this.eDMDistanceField;
            }
            set
            {
                this.eDMDistanceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HorizontalCircleStandardError
        {
            get
            {
                return this.horizontalCircleStandardErrorField;
            }
            set
            {
                this.horizontalCircleStandardErrorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VerticalCircleStandardError
        {
            get
            {
                return this.verticalCircleStandardErrorField;
            }
            set
            {
                this.verticalCircleStandardErrorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EDMDistanceStandardError
        {
            get
            {
                return this.eDMDistanceStandardErrorField;
            }
            set
            {
                this.eDMDistanceStandardErrorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "integer")]
        public string NumberOfHorizontalAngles
        {
            get
            {
                return this.numberOfHorizontalAnglesField;
            }
            set
            {
                this.numberOfHorizontalAnglesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "integer")]
        public string NumberOfVerticalAngles
        {
            get
            {
                return this.numberOfVerticalAnglesField;
            }
            set
            {
                this.numberOfVerticalAnglesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "integer")]
        public string NumberOfDistances
        {
            get
            {
                return this.numberOfDistancesField;
            }
            set
            {
                this.numberOfDistancesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class LevelData
    {
        private byte[] loopIDField;

        private byte[] targetIDField;

        private levelMethodType levelMethodField;

        private string upperWireField;

        private bool upperWireFieldSpecified;

        private string centreWireField;

        private bool centreWireFieldSpecified;

        private string lowerWireField;

        private bool lowerWireFieldSpecified;

        private string stadiaConstantField;

        private bool stadiaConstantFieldSpecified;

        private string verticalReadingField;

        private bool verticalReadingFieldSpecified;

        private string horizontalDistanceField;

        private bool horizontalDistanceFieldSpecified;

        private string face1VerticalCircleField;

        private bool face1VerticalCircleFieldSpecified;

        private string face1EDMDistanceField;

        private bool face1EDMDistanceFieldSpecified;

        private string face2VerticalCircleField;

        private bool face2VerticalCircleFieldSpecified;

        private string face2EDMDistanceField;

        private bool face2EDMDistanceFieldSpecified;

        private string numberOfMeasurementsField;

        private string standardDeviationField;

        private bool standardDeviationFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "hexBinary")]
        public byte[] LoopID
        {
            get
            {
                return this.loopIDField;
            }
            set
            {
                this.loopIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "hexBinary")]
        public byte[] TargetID
        {
            get
            {
                return this.targetIDField;
            }
            set
            {
                this.targetIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public levelMethodType LevelMethod
        {
            get
            {
                return this.levelMethodField;
            }
            set
            {
                this.levelMethodField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UpperWire
        {
            get
            {
                return this.upperWireField;
            }
            set
            {
                this.upperWireField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpperWireSpecified
        {
            get
            {
                return this.upperWireFieldSpecified;
            }
            set
            {
                this.upperWireFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CentreWire
        {
            get
            {
                return this.centreWireField;
            }
            set
            {
                this.centreWireField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CentreWireSpecified
        {
            get
            {
                return this.centreWireFieldSpecified;
            }
            set
            {
                this.centreWireFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LowerWire
        {
            get
            {
                return this.lowerWireField;
            }
            set
            {
                this.lowerWireField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LowerWireSpecified
        {
            get
            {
                return this.lowerWireFieldSpecified;
            }
            set
            {
                this.lowerWireFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StadiaConstant
        {
            get
            {
                return this.stadiaConstantField;
            }
            set
            {
                this.stadiaConstantField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StadiaConstantSpecified
        {
            get
            {
                return this.stadiaConstantFieldSpecified;
            }
            set
            {
                this.stadiaConstantFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VerticalReading
        {
            get
            {
                return this.verticalReadingField;
            }
            set
            {
                this.verticalReadingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VerticalReadingSpecified
        {
            get
            {
                return this.verticalReadingFieldSpecified;
            }
            set
            {
                this.verticalReadingFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HorizontalDistanceSpecified
        {
            get
            {
                return this.horizontalDistanceFieldSpecified;
            }
            set
            {
                this.horizontalDistanceFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Face1VerticalCircle
        {
            get
            {
                return this.face1VerticalCircleField;
            }
            set
            {
                this.face1VerticalCircleField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Face1VerticalCircleSpecified
        {
            get
            {
                return this.face1VerticalCircleFieldSpecified;
            }
            set
            {
                this.face1VerticalCircleFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Face1EDMDistance
        {
            get
            {
                return this.face1EDMDistanceField;
            }
            set
            {
                this.face1EDMDistanceField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Face1EDMDistanceSpecified
        {
            get
            {
                return this.face1EDMDistanceFieldSpecified;
            }
            set
            {
                this.face1EDMDistanceFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Face2VerticalCircle
        {
            get
            {
                return this.face2VerticalCircleField;
            }
            set
            {
                this.face2VerticalCircleField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Face2VerticalCircleSpecified
        {
            get
            {
                return this.face2VerticalCircleFieldSpecified;
            }
            set
            {
                this.face2VerticalCircleFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Face2EDMDistance
        {
            get
            {
                return this.face2EDMDistanceField;
            }
            set
            {
                this.face2EDMDistanceField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Face2EDMDistanceSpecified
        {
            get
            {
                return this.face2EDMDistanceFieldSpecified;
            }
            set
            {
                this.face2EDMDistanceFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "integer")]
        public string NumberOfMeasurements
        {
            get
            {
                return this.numberOfMeasurementsField;
            }
            set
            {
                this.numberOfMeasurementsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StandardDeviation
        {
            get
            {
                return this.standardDeviationField;
            }
            set
            {
                this.standardDeviationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StandardDeviationSpecified
        {
            get
            {
                return this.standardDeviationFieldSpecified;
            }
            set
            {
                this.standardDeviationFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class ReducedLevelData
    {
        private byte[] loopIDField;

        private levelPointType pointTypeField;

        private string verticalReadingField;

        private string backSightElevationField;

        private bool backSightElevationFieldSpecified;

        private string instrumentAxisElevationField;

        private bool instrumentAxisElevationFieldSpecified;

        private string foreSightElevationField;

        private bool foreSightElevationFieldSpecified;

        private string horizontalDistanceField;

        private string numberOfMeasurementsField;

        private string standardDeviationField;

        private bool standardDeviationFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "hexBinary")]
        public byte[] LoopID
        {
            get
            {
                return this.loopIDField;
            }
            set
            {
                this.loopIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public levelPointType PointType
        {
            get
            {
                return this.pointTypeField;
            }
            set
            {
                this.pointTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VerticalReading
        {
            get
            {
                return this.verticalReadingField;
            }
            set
            {
                this.verticalReadingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BackSightElevation
        {
            get
            {
                return this.backSightElevationField;
            }
            set
            {
                this.backSightElevationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BackSightElevationSpecified
        {
            get
            {
                return this.backSightElevationFieldSpecified;
            }
            set
            {
                this.backSightElevationFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InstrumentAxisElevation
        {
            get
            {
                return this.instrumentAxisElevationField;
            }
            set
            {
                this.instrumentAxisElevationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InstrumentAxisElevationSpecified
        {
            get
            {
                return this.instrumentAxisElevationFieldSpecified;
            }
            set
            {
                this.instrumentAxisElevationFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ForeSightElevation
        {
            get
            {
                return this.foreSightElevationField;
            }
            set
            {
                this.foreSightElevationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForeSightElevationSpecified
        {
            get
            {
                return this.foreSightElevationFieldSpecified;
            }
            set
            {
                this.foreSightElevationFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "integer")]
        public string NumberOfMeasurements
        {
            get
            {
                return this.numberOfMeasurementsField;
            }
            set
            {
                this.numberOfMeasurementsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StandardDeviation
        {
            get
            {
                return this.standardDeviationField;
            }
            set
            {
                this.standardDeviationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StandardDeviationSpecified
        {
            get
            {
                return this.standardDeviationFieldSpecified;
            }
            set
            {
                this.standardDeviationFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class ReducedLevelDataRecord
    {
        private byte[] loopIDField;

        private string pointObservedField;

        private sightType sightTypeField;

        private levelMethodType levelMethodField;

        private bool levelMethodFieldSpecified;

        private levelPointType pointTypeField;

        private string verticalReadingField;

        private string backSightElevationField;

        private bool backSightElevationFieldSpecified;

        private string instrumentAxisElevationField;

        private bool instrumentAxisElevationFieldSpecified;

        private string foreSightElevationField;

        private bool foreSightElevationFieldSpecified;

        private LevelData[] levelObservationsField;

        private string horizontalDistanceField;

        private string numberOfMeasurementsField;

        private string standardDeviationField;

        private bool standardDeviationFieldSpecified;

        private Notes notesField;

        private byte[] idField;

        private System.DateTime timeStampField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "hexBinary")]
        public byte[] LoopID
        {
            get
            {
                return this.loopIDField;
            }
            set
            {
                this.loopIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PointObserved
        {
            get
            {
                return this.pointObservedField;
            }
            set
            {
                this.pointObservedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sightType SightType
        {
            get
            {
                return this.sightTypeField;
            }
            set
            {
                this.sightTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public levelMethodType LevelMethod
        {
            get
            {
                return this.levelMethodField;
            }
            set
            {
                this.levelMethodField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LevelMethodSpecified
        {
            get
            {
                return this.levelMethodFieldSpecified;
            }
            set
            {
                this.levelMethodFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public levelPointType PointType
        {
            get
            {
                return this.pointTypeField;
            }
            set
            {
                this.pointTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VerticalReading
        {
            get
            {
                return this.verticalReadingField;
            }
            set
            {
                this.verticalReadingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BackSightElevation
        {
            get
            {
                return this.backSightElevationField;
            }
            set
            {
                this.backSightElevationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BackSightElevationSpecified
        {
            get
            {
                return this.backSightElevationFieldSpecified;
            }
            set
            {
                this.backSightElevationFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InstrumentAxisElevation
        {
            get
            {
                return this.instrumentAxisElevationField;
            }
            set
            {
                this.instrumentAxisElevationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InstrumentAxisElevationSpecified
        {
            get
            {
                return this.instrumentAxisElevationFieldSpecified;
            }
            set
            {
                this.instrumentAxisElevationFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ForeSightElevation
        {
            get
            {
                return this.foreSightElevationField;
            }
            set
            {
                this.foreSightElevationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForeSightElevationSpecified
        {
            get
            {
                return this.foreSightElevationFieldSpecified;
            }
            set
            {
                this.foreSightElevationFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("LevelData", IsNullable = false)]
        public LevelData[] LevelObservations
        {
            get
            {
                return this.levelObservationsField;
            }
            set
            {
                this.levelObservationsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "integer")]
        public string NumberOfMeasurements
        {
            get
            {
                return this.numberOfMeasurementsField;
            }
            set
            {
                this.numberOfMeasurementsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StandardDeviation
        {
            get
            {
                return this.standardDeviationField;
            }
            set
            {
                this.standardDeviationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StandardDeviationSpecified
        {
            get
            {
                return this.standardDeviationFieldSpecified;
            }
            set
            {
                this.standardDeviationFieldSpecified = value;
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

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "hexBinary")]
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
