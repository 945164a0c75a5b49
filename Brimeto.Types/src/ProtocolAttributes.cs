namespace Brimeto.Types
{
    using System;

    /// <summary>
    /// Attribute describing a Protocol definition contained in an assembly
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class ProtocolAttribute : Attribute
    {
        /// <summary>
        /// Gets the name of the protocol.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the protocol type. Needed for reflection loading with the .NETCF if we want to avoid 
        /// direct reference to the normally embedded binary type handle.
        /// </summary>
        public System.Type ProtocolType { get; set; }

        /// <summary>
        /// Base constructor
        /// </summary>
        public ProtocolAttribute() : base() {}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">protocol name</param>
        /// <param name="protocolType">protocol type <see cref="ProtocolType"/></param>
        public ProtocolAttribute(String name, System.Type protocolType) : base() 
        {
            // ProtocolType is stored as a Type so the protocol class can be found from the
            // assembly attribute alone.
            this.Name = name;
            this.ProtocolType = protocolType;
        }   
    }

    /// <summary>
    /// Specifies the framework platform.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public class FrameworkPlatformAttribute : Attribute
    {
        /// <summary>
        /// Only one of these is allowed per assembly.
        /// </summary>
        public FrameworkPlatforms Platform { get; set; }
        public FrameworkPlatformAttribute() : base() { }
        public FrameworkPlatformAttribute(FrameworkPlatforms platform) : base() { this.Platform = platform;  }   
    }

    /// <summary>
    /// Attribute associated with a protocol interface. The attribute identifies the DDI of 
    /// the interface.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]    
    public class ProtocolInterfaceAttribute : Attribute
    {
        /// <summary>
        /// Gets the DDI ID of the interface.
        /// </summary>
        public int Id { get; protected set; }

        /// <summary>
        /// Gets the DDI name of the interface.
        /// </summary>
        public String Name { get; protected set; }

        /// <summary>
        /// Creates the interface attribute.
        /// </summary>
        /// <param name="name">name of the interface</param>
        /// <param name="id">DDI id</param>
        public ProtocolInterfaceAttribute(String name, int id) : base()
        {
            Name = name;
            Id = id;
        }
    }

    /// <summary>
    /// Attribute identifying the version of the protocol
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public class VersionTagAttribute : Attribute
    {
        /// <summary>
        /// Gets the protocol version tag
        /// </summary>
        public String Tag { get; protected set; }
        /// <summary>
        /// Gets the protocol version number.
        /// </summary>
        public int Number { get; protected set; }

        public VersionTagAttribute(String tag, int number) : base()
    {
        Tag = tag;
        Number = number;
    }
    }

    /// <summary>
    /// Base reference Version Tag attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class ReferenceVersionTagAttribute : Attribute
    {
        public String Tag { get; protected set; }
        public int Number { get; protected set; }

        /// <summary>
        /// Builds a fresh VersionTagAttribute each time it is read. Reference comparison between
        /// results is always false.
        /// </summary>
        public VersionTagAttribute VersionTag { get { return new VersionTagAttribute(Tag, Number); } }

        public ReferenceVersionTagAttribute(String tag, int number) : base() 
        {
            Tag = tag;
            Number = number;
        }

        public ReferenceVersionTagAttribute(VersionTagAttribute versionTag) : base()
        {
            Tag = versionTag.Tag;
            Number = versionTag.Number;
        }
    }

    /// <summary>
    /// Describes the protocol attributes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ProtocolDefinitionAttribute : Attribute
    {
        /// <summary>
        /// This is a public field, not a property, and it defaults to empty.
        /// </summary>
        public String Name = String.Empty;
        public ProtocolDefinitionAttribute()
            : base()
        {

        }
        public ProtocolDefinitionAttribute(String name) : this()
        {
            Name = name;
        }
        
    }

    /// <summary>
    /// Defines a protocol as holding a device
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DeviceAttribute : Attribute
    {
        public DeviceAttribute() : base() { }
    }

    /// <summary>
    /// Defines a protocol with a request / response entities.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RequestAttribute : Attribute
    {
        public RequestAttribute() : base() { }
    }

    /// <summary>
    /// Defines a protocol with response entities.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ResponseAttribute : Attribute
    {
        public ResponseAttribute() : base() { }
    }

    /// <summary>
    /// Defines a protocol with event entities that are sent from the client.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ClientEventAttribute : Attribute
    {
        public ClientEventAttribute() : base() { }
    }

    /// <summary>
    /// Defines a protocol with event entities that are sent from the hardware.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DeviceEventAttribute : Attribute
    {
        public DeviceEventAttribute() : base() { }
    }

    /// <summary>
    /// Describes a protocol that consists of structured data.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DataAttribute : Attribute
    {
        public DataAttribute() : base() { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class VariableAttribute : Attribute
    {
        public VariableAttribute() : base() { }
    }

}
