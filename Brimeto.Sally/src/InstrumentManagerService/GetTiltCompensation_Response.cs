/*
 * Defines the reply to the tilt-compensation query, with a single State enum value as its payload.
 * The value is written and read through the CalrivoSerializeRoot enum helpers, so both directions
 * must keep using that same pair of helpers. Its identity is function 7 of interface 48, matching
 * GetTiltCompensation_Request.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
    using System;
    using System.ComponentModel;
    using System.IO;

    using Brimeto.Types;
    using Brimeto.Types.Devices;
    
    using Brimeto.Sally.InstrumentManager;
    

    [Description("Query whether tilt compensation is on or off")]
    [ResponseAttribute()]
    public class GetTiltCompensation_Response : DeviceResponse<GetTiltCompensation_Response>
    {

    
		public const byte Id= 7; 

        /// <summary>
        /// State comes from Brimeto.Sally.InstrumentManager, which is why that namespace is
        /// imported here.
        /// </summary>
        private State state;

        public GetTiltCompensation_Response()  
        {
		
            
            // The default is the enum value whose underlying number is zero, whatever member that
            // is.
            this.state = ((State ) 0);
        }

        public GetTiltCompensation_Response(State state)
        {
		
            this.state = state;
        }

        
        [Description((string) (null))]
        public State State
        {
            get
            {
                return this.state;
            }

            set
            {
                this.state = value;
            }

        }

        [DefaultValueAttribute(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 7;
            }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GetTiltCompensation";
            }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16) (0);
            }
        }

        public override void ToBinaryStream (BinaryWriter writer)
        {
            try
            {
                
		        // The enum is written through CalrivoSerializeRoot. Its wire size is fixed by that
		        // helper, not by this class.
		        CalrivoSerializeRoot.WriteEnum<State>(state, writer);
                
            }
            catch (Exception) 
            {
                throw;
            }
        }

        public override void ParseBinaryStream (BinaryReader reader, int count)
        {
            try
            {
                
		        // ReadEnum pairs with the WriteEnum call in ToBinaryStream, and the cast turns its
		        // result back into State. If ReadEnum throws, the assignment never runs, so state
		        // keeps its previous value while Parsed becomes Fail.
		        state = (State) CalrivoSerializeRoot.ReadEnum<State>(reader);
                 
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception) 
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }

    }

}
