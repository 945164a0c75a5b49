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
  public partial class EchoSounderConfigurationRecord {
    
    private string typeField;
    
    private string latencyField;
    
    private string draftField;
    
    private Notes notesField;
    
    private byte[] idField;
    
    private System.DateTime timeStampField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Type {
      get {
        return this.typeField;
      }
      set {
        this.typeField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Latency {
      get {
        return this.latencyField;
      }
      set {
        this.latencyField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Draft {
      get {
        return this.draftField;
      }
      set {
        this.draftField = value;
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
