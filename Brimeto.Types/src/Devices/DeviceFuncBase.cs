using System;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Types.Devices
{
    /// <summary>
    /// A base class for all devices and derived function potentials.
    /// </summary>
    public abstract class DeviceFuncBase : CalrivoSerializeRoot,
        ICalrivoTypeSerialize,
        ICalrivoTypeFIMessage
    {
        /// <summary>
        /// Owner is an untyped back-reference, assigned through the constructor or Func_Owner.
        /// </summary>
        protected object owner = null;

        [DefaultValue(false)]
        [Browsable(false)]
        public abstract bool IsInternal { get; }

        [Browsable(false)]
        [Category("Static")]
        public abstract CalrivoFIMessageType MessageType { get; }

        [Category("Static")]
        public abstract byte Func_Id { get; }

        [Category("Static")]
        public abstract string Func_Name { get; }

        [Category("Static")]
        public abstract byte Func_InterfaceId { get; }

        /// <summary>
        /// Used for dynamic resolving.
        /// </summary>
        [Browsable(false)]
        public object Func_Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        public DeviceFuncBase()
            : base()
        {
        }

        public DeviceFuncBase(object owner)
            : base()
        {
            this.owner = owner;
        }

        public override string ToString()
        {
            return this.GetType().Name;
        }


        #region Comparison routines

        /// <summary>
        /// Implements the equality operator.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator ==(DeviceFuncBase a, DeviceFuncBase b)
        {
            if (object.ReferenceEquals(a, null))
                return object.ReferenceEquals(b, null);

            if (object.ReferenceEquals(b, null))
                return false;

            // Both sides are known to be non-null here, so Equals is called safely.
            return a.Equals(b);
        }

        /// <summary>
        /// Implements the not-equal operator.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator !=(DeviceFuncBase a, DeviceFuncBase b)
        {
            return !(a == b);
        }


        /// <summary>
        /// Hash testing
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // A constant hash keeps hashing consistent with any Equals override in derived types,
            // but every instance lands in one bucket.
            return 0;
        }


        /// <summary>
        /// Tests if this object [obj] is equal to [this]
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Compares references unless the base type or a derived type overrides Equals.
            return base.Equals(obj);
        }

        /// <summary>
        /// Virtual function for serialization
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="count"></param>
        public virtual void ParseBinaryStream(BinaryReader reader, int count) { }

        /// <summary>
        /// Virtual function for serialization
        /// </summary>
        /// <param name="writer"></param>
        public virtual void ToBinaryStream(BinaryWriter writer) { }

        #endregion
    }
}
