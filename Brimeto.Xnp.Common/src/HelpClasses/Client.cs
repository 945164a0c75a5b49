/*
 * Named XnpType for a client; ToString joins the literal Client, the name and the address with
 * commas.
 */
using Brimeto.Types;

namespace Brimeto.Xnp.Common.HelpClasses
{
    public class Client : XnpType
    {
        public Client() : base()
        {
            
        }
        public Client(TU16 adress, string name) : base(adress, name)
        {
            
        }

        public override string ToString()
        {
            return string.Format("Client,{0},{1}", Name, Address);
        }

    }
}
