namespace JXLSchema {
  using System;
  using System.Diagnostics;
  using System.Xml.Serialization;
  
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
  public partial class LocalTransformationRecord {
    
    private string transformationNameField;
    
    private transformationMethodType methodField;
    
    private transformationVerticalAdjustmentMethodType verticalAdjustmentMethodField;
    
    private bool verticalAdjustmentMethodFieldSpecified;
    
    private booleanType deletedField;
    
    private string sourceField;
    
    private LineTransformationDefinition lineTransformationDefinitionField;
    
    private HelmertTransformationDefinition helmertTransformationDefinitionField;
    
    private SevenParameterTransformationDefinition sevenParameterTransformationDefinitionField;
    
    private Notes notesField;
    
    private byte[] idField;
    
    private System.DateTime timeStampField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string TransformationName {
      get {
        return this.transformationNameField;
      }
      set {
        this.transformationNameField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public transformationMethodType Method {
      get {
        return this.methodField;
      }
      set {
        this.methodField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public transformationVerticalAdjustmentMethodType VerticalAdjustmentMethod {
      get {
        return this.verticalAdjustmentMethodField;
      }
      set {
        this.verticalAdjustmentMethodField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool VerticalAdjustmentMethodSpecified {
      get {
        return this.verticalAdjustmentMethodFieldSpecified;
      }
      set {
        this.verticalAdjustmentMethodFieldSpecified = value;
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
    public string Source {
      get {
        return this.sourceField;
      }
      set {
        this.sourceField = value;
      }
    }
    
    /// <remarks/>
    public LineTransformationDefinition LineTransformationDefinition {
      get {
        return this.lineTransformationDefinitionField;
      }
      set {
        this.lineTransformationDefinitionField = value;
      }
    }
    
    /// <remarks/>
    public HelmertTransformationDefinition HelmertTransformationDefinition {
      get {
        return this.helmertTransformationDefinitionField;
      }
      set {
        this.helmertTransformationDefinitionField = value;
      }
    }
    
    /// <remarks/>
    public SevenParameterTransformationDefinition SevenParameterTransformationDefinition {
      get {
        return this.sevenParameterTransformationDefinitionField;
      }
      set {
        this.sevenParameterTransformationDefinitionField = value;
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
