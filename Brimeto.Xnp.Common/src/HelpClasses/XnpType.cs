/*
 * Abstract base that holds the address and name shared by Client and Device; the parameterless
 * constructor leaves both null.
 */
using Brimeto.Types;

namespace Brimeto.Xnp.Common.HelpClasses
{
    public abstract class XnpType
    {
        public TU16 Address { get; set; }
        public string Name { get; set; }

        public XnpType()
        {
            Address = null;
            Name = null;
        }

        public XnpType(TU16 address, string name)
        {
            Address = address;
            Name = name;
        }
    }

}
