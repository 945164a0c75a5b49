/*
 * Lets a property grid show a flags enum as an expandable set of checkboxes, one per non-zero
 * member. GetProperties builds a MyDescriptor for each member. Each descriptor reads its bit with
 * a mask. On a tick or untick it rewrites the boxed enum's backing field and pushes the box back
 * through the context's property descriptor. Defaults and reset come from a DefaultValueAttribute
 * on the owning property, found through that same context.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Brimeto.Types
{
    /// <summary>
    /// Provides a value converter for enumerators that uses bit fields. Provides a property browser
    /// to toggle individual bits.
    /// </summary>
    public class FlagsEnumConverter : EnumConverter
    {
        /// <summary>
        /// Standard constructor receives the type of the enumeration that we will be checking on.
        /// </summary>
        /// <param name="type"></param>
        public FlagsEnumConverter(Type type)
            : base(type)
        {

        }

        /// <summary>
        /// Internal method, tests a constant in an enumerator to see if it is equal to zero.
        /// </summary>
        /// <param name="enumIntType"></param>
        /// <param name="enumValues"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool IsZeroFlags(Type enumIntType, Array enumValues, int index)
        {
            // Each check unboxes to the enum's underlying integral type, which the runtime allows
            // for boxed enum values. An underlying type not listed here, such as sbyte, falls
            // through to false, so its zero member would get a checkbox.
            if (enumIntType == typeof(byte) && (byte)enumValues.GetValue(index) == 0)
                return true;

            if (enumIntType == typeof(short) && (short)enumValues.GetValue(index) == 0)
                return true;

            if (enumIntType == typeof(int) && (int)enumValues.GetValue(index) == 0)
                return true;

            if (enumIntType == typeof(long) && (long)enumValues.GetValue(index) == 0)
                return true;

            if (enumIntType == typeof(ushort) && (ushort)enumValues.GetValue(index) == 0)
                return true;

            if (enumIntType == typeof(uint) && (uint)enumValues.GetValue(index) == 0)
                return true;

            if (enumIntType == typeof(ulong) && (ulong)enumValues.GetValue(index) == 0)
                return true;

            return false;
        }

        /// <summary>
        /// Internal method, reports whether a constant in an enumerator holds all flags.
        /// Currently no constant is treated as such.
        /// </summary>
        /// <param name="enumIntType"></param>
        /// <param name="enumValues"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool IsAllFlags(Type enumIntType, Array enumValues, int index)
        {
            // Always false, so the matching test in GetProperties never skips a member.
            return false;
        }

        /// <summary>
        /// Returns the real properties of the attributes for customized property view.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="value"></param>
        /// <param name="attributes"></param>
        /// <returns></returns>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // MyDescriptor writes back and looks up defaults through the context, so without one
            // the base enum behaviour is kept. Here value must be non-null because its type is
            // read directly.
            if (context != null)
            {
                Type enumValType = value.GetType();
                Type enumIntType = Enum.GetUnderlyingType(enumValType);

                // Names and values are both ordered by value, so the same index refers to one
                // member in each array.
                string[] enumNames = Enum.GetNames(enumValType);
                Array enumValues = Enum.GetValues(enumValType);

                // Provide a PropertyDescriptor for each Enum member
                if ((enumNames != null) && (enumNames.Length > 0))
                {
                    PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);

                    // For ResolveOptions this yields three checkboxes, SkipProtocol,
                    // ValidationTypeOnly and SkipTopNamespaces, while None is skipped as a zero
                    // flag; a name aliasing another value gets its own checkbox too.
                    for (int index = 0; index < enumNames.Length; index++)
                    {
                        if (IsAllFlags(enumIntType, enumValues, index))
                            continue;

                        if (IsZeroFlags(enumIntType, enumValues, index))
                            continue;

                        string name = enumNames[index];
                        pdc.Add(new MyDescriptor(enumValType, name, context));
                    }
                    return pdc;
                }
            }

            return base.GetProperties(context, value, attributes);
        }

        /// <summary>
        /// Return the GetProperties supported. always return true.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            // Answering true makes the grid show the enum as expandable and ask GetProperties for
            // its checkboxes.
            if (context != null)
                return true;

            return base.GetPropertiesSupported(context);
        }

        /// <summary>
        /// GetStandardValuesSupported always retrun false.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // False keeps the grid from offering a drop-down of single enum values, since members
            // are set through the checkboxes.
            return false;
        }


        /// <summary>
        /// Presents one enum member as a bool property of the enum value; the component passed in
        /// is the boxed enum value itself, and the stored context reaches the property that owns
        /// it.
        /// </summary>
        protected class MyDescriptor : SimplePropertyDescriptor
        {
            private ITypeDescriptorContext context;
            private Type enumBaseType;

            public MyDescriptor(Type componentType, string name, ITypeDescriptorContext context)
                : base(componentType, name, typeof(bool))
            {
                this.context = context;
                // ComponentType is the enum type given to the base constructor, so this is its
                // integral type, which picks the matching cast in each branch below.
                this.enumBaseType = Enum.GetUnderlyingType(ComponentType);
            }

            private T GetEnumFlagValue<T>()
            {
                // Parses the member name and unboxes it as the underlying type. For the
                // ValidationTypeOnly descriptor this gives 2, so GetValue on a value of 5 computes
                // 5 & 2 = 0 and reads false. A member spanning several bits reads true if any one
                // of them is set.
                return (T)Enum.Parse(ComponentType, this.Name);
            }

            /// <summary>
            /// Returns the current flag bit value. targetting a specific constant in the enumerator.
            /// </summary>
            /// <param name="component"></param>
            /// <returns></returns>
            public override object GetValue(object component)
            {
                // Byte, short, ushort, int, uint, long and ulong are covered here; for any other
                // type the method returns null.
                if (enumBaseType == typeof(byte))
                    return (((byte)component & GetEnumFlagValue<byte>()) != 0);

                if (enumBaseType == typeof(short))
                    return (((short)component & GetEnumFlagValue<short>()) != 0);

                if (enumBaseType == typeof(ushort))
                    return (((ushort)component & GetEnumFlagValue<ushort>()) != 0);

                if (enumBaseType == typeof(int))
                    return (((int)component & GetEnumFlagValue<int>()) != 0);

                if (enumBaseType == typeof(uint))
                    return (((uint)component & GetEnumFlagValue<uint>()) != 0);

                if (enumBaseType == typeof(long))
                    return (((long)component & GetEnumFlagValue<long>()) != 0);

                if (enumBaseType == typeof(ulong))
                    return (((ulong)component & GetEnumFlagValue<ulong>()) != 0);

                return null;
            }

            /// <summary>
            /// Ticking ORs the member's bits in and unticking ANDs them out: with a = 5 and the
            /// SkipTopNamespaces bit 4, true gives 5 and false gives 1. Byte and ushort results are
            /// cast back because the arithmetic is done in int.
            /// </summary>
            private byte BitwizeOp(bool bActive, byte a)
            {
                if (bActive)
                    return (byte)(a | GetEnumFlagValue<byte>()); 
                else
                    return (byte)(a & ~GetEnumFlagValue<byte>());
            }


            /// <summary>
            /// Short arithmetic widens to int, so this overload returns int and SetValue casts the
            /// result back to short before storing it.
            /// </summary>
            private int BitwizeOp(bool bActive, short a)
            {
                if (bActive)
                    return a | GetEnumFlagValue<short>();
                else
                    return a & ~GetEnumFlagValue<short>();
            }

            private int BitwizeOp(bool bActive, int a)
            {
                if (bActive)
                    return a | GetEnumFlagValue<int>();
                else
                    return a & ~GetEnumFlagValue<int>();
            }

            private long BitwizeOp(bool bActive, long a)
            {
                if (bActive)
                    return a | GetEnumFlagValue<long>();
                else
                    return a & ~GetEnumFlagValue<long>();
            }


            private ushort BitwizeOp(bool bActive, ushort a)
            {
                if (bActive)
                    return (ushort)(a | GetEnumFlagValue<ushort>());
                else
                    return (ushort)(a & ~GetEnumFlagValue<ushort>());
            }

            private uint BitwizeOp(bool bActive, uint a)
            {
                if (bActive)
                    return a | GetEnumFlagValue<uint>();
                else
                    return a & ~GetEnumFlagValue<uint>();
            }

            private ulong BitwizeOp(bool bActive, ulong a)
            {
                if (bActive)
                    return a | GetEnumFlagValue<ulong>();
                else
                    return a & ~GetEnumFlagValue<ulong>();
            }

            public override void SetValue(object component, object value)
            {
                bool bActive = (bool)value;

                // Every enum type has a public instance field named value__ holding its integral
                // value. Setting it on the boxed component changes that box in place, and only the
                // branch matching enumBaseType runs.
                var field =  component.GetType().GetField("value__", BindingFlags.Instance | BindingFlags.Public);

                if (enumBaseType == typeof(byte))
                    field.SetValue(component, BitwizeOp(bActive, (byte)component));

                if (enumBaseType == typeof(short))
                    field.SetValue(component, (short)BitwizeOp(bActive, (short)component));

                if (enumBaseType == typeof(ushort))
                    field.SetValue(component, BitwizeOp(bActive, (ushort)component));

                if (enumBaseType == typeof(int))
                    field.SetValue(component, BitwizeOp(bActive, (int)component));

                if (enumBaseType == typeof(uint))
                    field.SetValue(component, BitwizeOp(bActive, (uint)component));

                if (enumBaseType == typeof(long))
                    field.SetValue(component, BitwizeOp(bActive, (long)component));

                if (enumBaseType == typeof(ulong))
                    field.SetValue(component, BitwizeOp(bActive, (ulong)component));

                // The edited box is then handed to the owning property's setter on
                // context.Instance, which is how the change reaches the object being edited. This
                // needs a context with a non-null PropertyDescriptor.
                context.PropertyDescriptor.SetValue(context.Instance, component);
            }

            /// <summary>
            /// ResetValue - set back to the default value
            /// </summary>
            /// <param name="component"></param>
            public override void ResetValue(object component)
            {
                // Sets this flag to whatever the owning property's default holds, leaving the
                // other members' bits as they are.
                SetValue(component, GetDefaultValueFromProperty());
            }

            public override bool ShouldSerializeValue(object component)
            {
                // True only when the current bit differs from the bit in the default, and
                // CanResetValue offers a reset on this same condition.
                return ((bool)GetValue(component) != GetDefaultValueFromProperty());
            }

            public override bool CanResetValue(object component)
            {
                return ShouldSerializeValue(component);
            }

            private Boolean GetDefaultValueFromProperty()
            {
                Object defaultValue = null;
                // The owning property is found by name on the component type, including non-public
                // instance properties, and its DefaultValueAttribute supplies the default.
                String pdName = context.PropertyDescriptor.Name;
                Type pdType = context.PropertyDescriptor.ComponentType;

                // Retrieve default value.
                DefaultValueAttribute ValueAttribute = (DefaultValueAttribute)Attribute.GetCustomAttribute(pdType.GetProperty(pdName,    BindingFlags.Instance|BindingFlags.Public |BindingFlags.NonPublic),typeof(DefaultValueAttribute));
                // With no attribute or a null default the method returns false. Otherwise
                // Enum.ToObject turns the default into the enum and this flag is tested: a default
                // of 1 gives true for SkipProtocol and false for SkipTopNamespaces.
                if (ValueAttribute != null) {defaultValue = ValueAttribute.Value;}

                // Test default value and return
                return ((defaultValue != null) && (bool)GetValue(Enum.ToObject(ComponentType, defaultValue)));
            }


            /// <summary>
            /// Resfresh the property dialog, when a value is changed.
            /// </summary>
            public override AttributeCollection Attributes
            {
                get
                {
                    // Repaint makes the grid redraw after a checkbox changes, so the parent row's
                    // text and the sibling checkboxes show the new value; this collection replaces
                    // the descriptor's other attributes.
                    Attribute[] custAttr = {RefreshPropertiesAttribute.Repaint};
                    return new AttributeCollection(custAttr);
                }
            }
        }
     }
}
