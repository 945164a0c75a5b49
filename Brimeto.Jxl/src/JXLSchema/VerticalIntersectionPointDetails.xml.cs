namespace JXLSchema {
  using System.Xml.Serialization;
  
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
  public partial class VerticalIntersectionPointDetails {
    
    private string horizontalOffsetField;
    
    private string verticalOffsetField;
    
    private string radialOffsetField;
    
    private string distanceToPoint1Field;
    
    private string distanceToPoint2Field;
    
    private gridPosType intersectionPointField;
    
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
    public string RadialOffset {
      get {
        return this.radialOffsetField;
      }
      set {
        this.radialOffsetField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string DistanceToPoint1 {
      get {
        return this.distanceToPoint1Field;
      }
      set {
        this.distanceToPoint1Field = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string DistanceToPoint2 {
      get {
        return this.distanceToPoint2Field;
      }
      set {
        this.distanceToPoint2Field = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public gridPosType IntersectionPoint {
      get {
        return this.intersectionPointField;
      }
      set {
        this.intersectionPointField = value;
      }
    }
  }
}
