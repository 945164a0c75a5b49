namespace Brimeto.Types
{
    using System;

    /// <summary>
    /// Describe the properties as Mapping. A mapping property is mapped back to the field it was extracted from.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class MappingAttribute : Attribute
    {
        /// <summary>
        /// Symbol stays empty when the parameterless constructor is used.
        /// </summary>
        private String symbol = String.Empty;

        public MappingAttribute() : base() { }
        public MappingAttribute(String symbol): base()
        {
            this.symbol = symbol;
        }

        public String Symbol
        {
            get
            {
                return symbol;
            }
        }
    }

    /// <summary>
    /// Data Link property defining storage and retrevial of data into objects.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DataLinkAttribute : Attribute
    {
        /// <summary>
        /// Gets the name of the data link property
        /// </summary>
        public String PropertyName { get; set; }

        /// <summary>
        /// Base constructor
        /// </summary>
        public DataLinkAttribute() : base() { }

        /// <summary>
        /// Constructor 
        /// </summary>
        public DataLinkAttribute(String propertyName) : base() { PropertyName = propertyName; }
    }

    /// <summary>
    /// The checksum data link property defines the demarcation point for calculating checksums based on the object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ChecksumDataLinkAttribute : DataLinkAttribute
    {
        /// <summary>
        /// Base constructor
        /// </summary>
        public ChecksumDataLinkAttribute() : base() {}

        /// <summary>
        /// Constructor
        /// </summary>
        public ChecksumDataLinkAttribute(String propertyName): base(propertyName) {}
    }

    /// <summary>
    /// Defines a class call to have a mapping entity. Mapped objects implement Mapping and DataLink properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UsesMappingAttribute : Attribute
    {
        /// <summary>
        /// Base constructor
        /// </summary>
        public UsesMappingAttribute() : base() { }
    }


 
}
