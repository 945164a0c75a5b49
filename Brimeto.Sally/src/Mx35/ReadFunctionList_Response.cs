/*
 * Defines the response for ReadFunctionList, which is function id 101 on interface 50. It reports
 * an interface number and a TArray of FunctionInfo entries. Callers see that array as a plain
 * FunctionInfo[] through the explicit conversions on the RegFunction property. ToBinaryStream
 * writes the interface byte and then the array, and ParseBinaryStream reads them back in that
 * order. The default timeout is built from 2.
 */
using System;
using System.Linq;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core;
using Brimeto.Core.Devices;

namespace Brimeto.Sally.Mx35
{
    /// <summary>
    /// Give a list were all function from a specific interface is regstered.
    /// </summary>
    [Response]
    [Description( "Give a list were all function from a specific interface is regstered.")]
    public class ReadFunctionList_Response : DeviceResponse<ReadFunctionList_Response>
    {
        #region Fields 


        /// <summary>
        /// This is function id 101. Func_InterfaceId still returns 50, the same interface as the
        /// other functions here.
        /// </summary>
        public const Byte Id = 101;
        private TU8
            fInterface;
        /// <summary>
        /// The array is kept as a TArray for serialization. Only the RegFunction property exposes
        /// it as FunctionInfo[].
        /// </summary>
        private TArray<FunctionInfo>
            regFunction;
        #endregion Fields

        #region Constructors

        public ReadFunctionList_Response()
        {
            fInterface = new TU8();
            // An empty TArray rather than null lets ToBinaryStream write an unfilled response.
            regFunction = new TArray<FunctionInfo>();
        }

             public ReadFunctionList_Response( TU8 fInterface, TArray<FunctionInfo> regFunction)
        {
            this.fInterface = fInterface;
            this.regFunction = regFunction;
        }
        #endregion Constructors

        #region Properties

        // MARK: Properties == Response 
        [Description( null )]
        public TU8 FInterface
        {
            get
            {
                return fInterface;
            }
            set
            {
                fInterface = value;
            }
        } 
     
        [Description( null )]
        public FunctionInfo[] RegFunction
        {
            get
            {
                // The explicit cast uses the conversion defined between TArray<FunctionInfo> and
                // FunctionInfo[]. What that conversion does is determined by TArray, not by this
                // class.
                return ( FunctionInfo[] )regFunction;
            }
            set
            {
                // Assigning an array converts it back into a TArray through the reverse cast. The
                // field therefore always holds the TArray form that ToBinaryStream and UnPack work
                // with.
                regFunction = ( TArray<FunctionInfo> )value;
            }
        } 
     
        // DeviceFunction 
        [ DefaultValue( false )]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        } 
     
        [ Browsable( false )]
        public override Byte Func_Id
        {
            get
            {
                return Id;
            }
        } 
     
        [ Browsable( false )]
        public override String Func_Name
        {
            get
            {
                return "ReadFunctionList";
            }
        } 
     
        [ Browsable( false )]
        public override Byte Func_InterfaceId
        {
            get
            {
                return 50;
            }
        } 
     
        [ Browsable( false )]
        public override TU16 DefaultTimeOut
        {
            get
            {
                // The default timeout here is built from 2, unlike the 0 used by most functions
                // here.
                return new TU16(Convert.ToUInt16( 2 ));
            }
        }
        
        #endregion Properties

        #region Methods 

        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
            {

                // Fields
                fInterface.ToBinaryStream( writer );
                // The array is written after fInterface. Its element count and entry layout are
                // produced by TArray.ToBinaryStream.
                regFunction.ToBinaryStream( writer );
            }
            catch( Exception )
            {
                throw;
            }
        }

        public override void ParseBinaryStream( BinaryReader reader, Int32 count )
        {
            try
            {

                // Fields
                Globals.UnPack(reader, out fInterface );
                // Reads the array only after the interface byte, matching the write order. Any
                // failure inside the array read marks the response Invalid.
                Globals.UnPack(reader, out regFunction );
                Parsed= ParsedStatus.Valid;
            }
            catch( Exception )
            {
                // Read an exception...
                Parsed = ParsedStatus.Invalid;
                throw;
            }
        }
        #endregion Methods
    }
}
