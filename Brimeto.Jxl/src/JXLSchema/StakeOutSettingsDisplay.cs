namespace JXLSchema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class StakeOutSettingsDisplay {
        
        private stakeoutPointLabelsType pointLabelsField;

        private stakeoutOrientToType orientToField;

        private booleanType gridDeltasField;

        private coordinateType gNSSDeltasField;

        private stakeoutTotalStationDeltasType totalStationDeltasField;

        private string totalStationAngleDeltaToleranceField;

        private string totalStationDistanceDeltaToleranceField;

        private stakeoutMapModeType mapModeField;

        private stakeoutTotalStationViewModeType totalStationViewModeField;

        private booleanType doToleranceCheckField;

        private booleanType useCompassField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public stakeoutPointLabelsType PointLabels {
            get {
                return this.pointLabelsField;
            }
            set {
                this.pointLabelsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public stakeoutOrientToType OrientTo {
            get {
                return this.orientToField;
            }
            set {
                this.orientToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType GridDeltas {
            get {
                return this.gridDeltasField;
            }
            set {
                this.gridDeltasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public coordinateType GNSSDeltas {
            get {
                return this.gNSSDeltasField;
            }
            set {
                this.gNSSDeltasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public stakeoutTotalStationDeltasType TotalStationDeltas {
            get {
                return this.totalStationDeltasField;
            }
            set {
                this.totalStationDeltasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TotalStationAngleDeltaTolerance {
            get {
                return this.totalStationAngleDeltaToleranceField;
            }
            set {
                this.totalStationAngleDeltaToleranceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TotalStationDistanceDeltaTolerance {
            get {
                return this.totalStationDistanceDeltaToleranceField;
            }
            set {
                this.totalStationDistanceDeltaToleranceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public stakeoutMapModeType MapMode {
            get {
                return this.mapModeField;
            }
            set {
                this.mapModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public stakeoutTotalStationViewModeType TotalStationViewMode {
            get {
                return this.totalStationViewModeField;
            }
            set {
                this.totalStationViewModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType DoToleranceCheck {
            get {
                return this.doToleranceCheckField;
            }
            set {
                this.doToleranceCheckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType UseCompass {
            get {
                return this.useCompassField;
            }
            set {
                this.useCompassField = value;
            }
        }
    }
}
