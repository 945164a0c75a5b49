/*
 * Stores one TSyncTime as device variable 65307, and serializes it alone. TSyncTime's
 * parameterless constructor produces the default. ToBinaryStream hands the date to TSyncTime's
 * writer, ParseBinaryStream unpacks it and sets Parsed, and equality compares only the date.
 */
namespace Brimeto.Core.Supervisor
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Types;
    
    
    [Variable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Next service. When the date has passed Brimeto Access will display service interval info" +
        "rmation to the customer.")]
    public class MaintenanceNextService : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Kept equal to the literal returned by Variable_Id.
        /// </summary>
        public const ushort VariableId = 65307;
        private TSyncTime nextServiceDate;
        
        public MaintenanceNextService()
        {
            // The starting value is whatever TSyncTime's parameterless constructor produces.
            // Nothing in this class sets a date.
            this.nextServiceDate = new TSyncTime();
        }
        
        public MaintenanceNextService(TSyncTime nextServiceDate)
        {
            this.nextServiceDate = nextServiceDate;
        }
        
        [Description("Next service date. This date is used by Brimeto Access to display a service interval information to the customer.\n" +
            "The service interval for the SX10 is two years due to the drift of the TCXO.\n" +
            "When the firmware is updated (by customer), and the NextServiceDate variable is not previously set, it will be set to current date + two years.\n" +
            "NextServiceDate should be set in the instrument in the delivery station. \n" +
            "Two years + three months for shipping = 27 months from the current date.")]
        public TSyncTime NextServiceDate
        {
            get
            {
                return this.nextServiceDate;
            }
            set
            {
                this.nextServiceDate = value;
            }
        }
        
        /// <summary>
        /// Returns the same number as the VariableId constant.
        /// </summary>
        public override ushort Variable_Id
        {
            get
            {
                return 65307;
            }
        }
        
        public override System.UInt16 Category
        {
            get
            {
                return 2;
            }
        }
        
        public override byte Func_InterfaceId
        {
            get
            {
                return 255;
            }
        }
        
        /// <summary>
        /// Every instance gets the same hash. Equality therefore rests on Equals alone.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        
        public override bool Equals(object obj)
        {
            MaintenanceNextService val;
            if ((obj == null))
            {
                return false;
            }
            // Only an object of exactly this type is compared by date. Others go to base.Equals.
            if ((obj.GetType() == typeof(MaintenanceNextService)))
            {
                val = ((MaintenanceNextService)(obj));
                // TSyncTime's Equals decides whether two dates match.
                if (!((object)(this.nextServiceDate)).Equals(val.nextServiceDate))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        
        public static bool operator ==(MaintenanceNextService a, MaintenanceNextService b)
        {
            // Two nulls are equal, and a null left side against a non-null right side is not.
            // Otherwise Equals decides.
            if (((object.ReferenceEquals(a, null)) 
                        && (object.ReferenceEquals(b, null))))
            {
                return true;
            }
            if (object.ReferenceEquals(a, null))
            {
                return false;
            }
            return a.Equals(b);
        }
        
        public static bool operator !=(MaintenanceNextService a, MaintenanceNextService b)
        {
            // Inverts the result of ==.
            return (a == b == false);
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The date is the only content written.
                this.nextServiceDate.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Parsed is set to Ok only after the date has been read.
                Globals.UnPack<TSyncTime>(reader, out this.nextServiceDate);
                this.Parsed = Brimeto.Types.ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                // The failure is recorded before the exception goes to the caller.
                this.Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
