namespace JXLSchema
{
  using System.Xml.Serialization;

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
  public partial class VerticalParameters {
    private string originNorthField;

    private bool originNorthFieldSpecified;

    private string originEastField;

    private bool originEastFieldSpecified;

    private string slopeNorthPerUnitField;

    private bool slopeNorthPerUnitFieldSpecified;

    private string slopeEastPerUnitField;

    private bool slopeEastPerUnitFieldSpecified;

    private string constantAdjustmentField;

    private bool constantAdjustmentFieldSpecified;

    private string slopeNorthPerUnitStandardErrorField;

    private bool slopeNorthPerUnitStandardErrorFieldSpecified;

    private string slopeEastPerUnitStandardErrorField;

    private bool slopeEastPerUnitStandardErrorFieldSpecified;

    private string constantAdjustmentStandardErrorField;

    private bool constantAdjustmentStandardErrorFieldSpecified;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string OriginNorth {
      get {
        return this.originNorthField;
      }

      set {
        this.originNorthField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool OriginNorthSpecified {
      get {
        return this.originNorthFieldSpecified;
      }

      set {
        this.originNorthFieldSpecified = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string OriginEast {
      get {
        return this.originEastField;
      }

      set {
        this.originEastField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool OriginEastSpecified {
      get {
        return this.originEastFieldSpecified;
      }

      set {
        this.originEastFieldSpecified = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string SlopeNorthPerUnit {
      get {
        return this.slopeNorthPerUnitField;
      }

      set {
        this.slopeNorthPerUnitField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SlopeNorthPerUnitSpecified {
      get {
        return this.slopeNorthPerUnitFieldSpecified;
      }

      set {
        this.slopeNorthPerUnitFieldSpecified = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string SlopeEastPerUnit {
      get {
        return this.slopeEastPerUnitField;
      }

      set {
        this.slopeEastPerUnitField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SlopeEastPerUnitSpecified {
      get {
        return this.slopeEastPerUnitFieldSpecified;
      }

      set {
        this.slopeEastPerUnitFieldSpecified = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string ConstantAdjustment {
      get {
        return this.constantAdjustmentField;
      }

      set {
        this.constantAdjustmentField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ConstantAdjustmentSpecified {
      get {
        return this.constantAdjustmentFieldSpecified;
      }

      set {
        this.constantAdjustmentFieldSpecified = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string SlopeNorthPerUnitStandardError {
      get {
        return this.slopeNorthPerUnitStandardErrorField;
      }

      set {
        this.slopeNorthPerUnitStandardErrorField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SlopeNorthPerUnitStandardErrorSpecified {
      get {
        return this.slopeNorthPerUnitStandardErrorFieldSpecified;
      }

      set {
        this.slopeNorthPerUnitStandardErrorFieldSpecified = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string SlopeEastPerUnitStandardError {
      get {
        return this.slopeEastPerUnitStandardErrorField;
      }

      set {
        this.slopeEastPerUnitStandardErrorField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SlopeEastPerUnitStandardErrorSpecified {
      get {
        return this.slopeEastPerUnitStandardErrorFieldSpecified;
      }

      set {
        this.slopeEastPerUnitStandardErrorFieldSpecified = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string ConstantAdjustmentStandardError {
      get {
        return this.constantAdjustmentStandardErrorField;
      }

      set {
        this.constantAdjustmentStandardErrorField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ConstantAdjustmentStandardErrorSpecified {
      get {
        return this.constantAdjustmentStandardErrorFieldSpecified;
      }

      set {
        this.constantAdjustmentStandardErrorFieldSpecified = value;
      }
    }
  }
}
