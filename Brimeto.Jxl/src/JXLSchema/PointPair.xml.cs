namespace JXLSchema {
  using System.Xml.Serialization;
  
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
  public partial class PointPair {
    
    private string gridPointNameField;
    
    private string localGridPointNameField;
    
    private calibDimensionType dimensionField;
    
    private string horizontalResidualField;
    
    private string verticalResidualField;
    
    private string residual3DField;
    
    private gridDeltaType gridResidualField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string GridPointName {
      get {
        return this.gridPointNameField;
      }
      set {
        this.gridPointNameField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string LocalGridPointName {
      get {
        return this.localGridPointNameField;
      }
      set {
        this.localGridPointNameField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public calibDimensionType Dimension {
      get {
        return this.dimensionField;
      }
      set {
        this.dimensionField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string HorizontalResidual {
      get {
        return this.horizontalResidualField;
      }
      set {
        this.horizontalResidualField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string VerticalResidual {
      get {
        return this.verticalResidualField;
      }
      set {
        this.verticalResidualField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Residual3D {
      get {
        return this.residual3DField;
      }
      set {
        this.residual3DField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public gridDeltaType GridResidual {
      get {
        return this.gridResidualField;
      }
      set {
        this.gridResidualField = value;
      }
    }
  }
}
