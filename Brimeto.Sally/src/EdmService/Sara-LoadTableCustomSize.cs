namespace Brimeto.Sally.EdmService
{
    // Brimeto.Types
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using Brimeto.Types.Reflection;

    // System
    using System;
    using System.IO;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Set custom sized table in Sara memory.
    /// \n The Sara FPGA runs two totally equal channels for deliverance of 10-bit values at a rate of 100MHz. Every channel feeds a fast \n DAC:s that controls an ATN (voltage controlled damper) in the analog reciver path. The both ATN:s are mounted in serial and \n the totally damping are the sum of the two.
    /// \n There is memory in the Sara FPGA for up to16384 10-bit values in every channel. Sara organize the read of values in a given \n number of tables in the range of 1 - 32 tables. At a laser trigger shot Sara starts reading values from first table, at next shot Sara \n reads from next table and so on. When last table are read Sara start over with first table again. There can&apos;t be more values in a \n table then all values will be read before next shot. Laser period time is 3750ns which give 3750ns/10ns = 375 values max in \n one table. Sara place the tables after each other in memory. E.g. if a given table size is set to 10 the first table are in the address \n range 0 - 9 and the next table in the address range 10 - 19 and so on.
    /// \n This request allowes write of data to any memory address in Sara. By setting start address and adding an array with values you \n can write one value, a complete table or a set of tables. Or even fill the complete memory with one request.
    /// \n At the same time as you write table data to Sara FPGA you organize how Sara will divide the memory in tables and tables sizes \n with the arguments Tables and TableSize.
    /// \n It is also possible to store your changed tables in the varaible area of the EDM by setting the boolean StoreTable.
    /// </summary>
    [Request()]
    [Description(
        "The Sara FPGA runs two totally equal channels for deliverance of 10-bit values at a rate of 100MHz. Every channel feeds a fast" +
        "\nDAC:s that controls an ATN (voltage controlled damper) in the analog reciver path. The both ATN:s are mounted in serial and" +
        "\nthe totally damping are the sum of the two." +
        "\nThere is memory in the Sara FPGA for up to16384 10-bit values in every channel. Sara organize the read of values in a given" +
        "\nnumber of tables in the range of 1 - 32 tables. At a laser trigger shot Sara starts reading values from first table, at next shot Sara" +
        "\nreads from next table and so on. When last table are read Sara start over with first table again. There can't be more values in a" +
        "\ntable then all values will be read before next shot. Laser period time is 3750ns which give 3750ns/10ns = 375 values max in" +
        "\none table. Sara place the tables after each other in memory. E.g. if a given table size is set to 10 the first table are in the address" +
        "\nrange 0 - 9 and the next table in the address range 10 - 19 and so on." +
        "\nThis request allowes write of data to any memory address in Sara. By setting start address and adding an array with values you" +
        "\ncan write one value, a complete table or a set of tables. Or even fill the complete memory with one request." +
        "\nAt the same time as you write table data to Sara FPGA you organize how Sara will divide the memory in tables and tables sizes" +
        "\nwith the arguments Tables and TableSize." +
        "\nIt is also possible to store your changed tables in the varaible area of the EDM by setting the boolean StoreTable.")]
    public class SaraLoadTableCustomSize_Request : DeviceRequest<SaraLoadTableCustomSize_Request>
    {
        // The message id, 19, must match Func_Id below and the id in the matching response class.
        // Func_InterfaceId 44 is shared by every message in this file.
        public new const byte Id = 19;
        #region Arguments
        [Description("Which DAC channel to acccess.")]
        public SaraDacId Dac
        {
            get { return dac; }
            set { dac = value; }
        }
        [Description("Start writing data in Sara memory at this address.")]
        public TU16 StartAddress
        {
            get { return startAddress; }
            set { startAddress = value; }
        }
        [Description("Sara will orginize memory in to this many channels.")]
        public TU16 Tables
        {
            get { return tables; }
            set { tables = value; }
        }
        [Description("The length (number of values) in a table")]
        public TU16 TableSize
        {
            get { return tableSize; }
            set { tableSize = value; }
        }
        [Description("An array with 10-bit data to write in Sara memory.")]
        public TU16[] Data
        {
            // The getter converts the stored TArray<TU16> to a TU16[] through the type's cast, and
            // the setter converts back. The conversion may or may not copy, depending on that
            // type.
            get { return (TU16[])data; }
            set { data = (TArray<TU16>)value; }
        }
        [Description("If true will the written data also be stored in variable area of the EDM.")]
        public TBool StoreTable
        {
            get { return storeTable; }
            set { storeTable = value; }
        }
        #endregion
        public SaraLoadTableCustomSize_Request() {
            dac = new SaraDacId();
            startAddress = new TU16();
            tables = new TU16();
            tableSize = new TU16();
            // Starts with an empty array, so a default request serializes zero data values while
            // still carrying Tables and TableSize.
            data = new TArray<TU16>();
            storeTable = new TBool();
        }
        public SaraLoadTableCustomSize_Request(
            SaraDacId dac,
            TU16 startAddress,
            TU16 tables,
            TU16 tableSize,
            TArray<TU16> data,
            TBool storeTable)
        {
            this.dac = dac;
            // StartAddress is an absolute memory address, not a table index. With TableSize 10,
            // table 2 begins at address 20, because tables are packed back to back from address 0.
            this.startAddress = startAddress;
            this.tables = tables;
            // Per the description, one table has to fit inside one laser period: 3750 ns / 10 ns
            // per value gives at most 375 values.
            this.tableSize = tableSize;
            this.data = data;
            this.storeTable = storeTable;
        }

        #region Members
        private SaraDacId dac;
        private TU16 startAddress;
        private TU16 tables;
        private TU16 tableSize;
        private TArray<TU16> data;
        private TBool storeTable;
        #endregion

        // The DefaultValue attribute marks false as the property's default, which is also the only
        // value it returns.
        [DefaultValue(typeof(bool), "false")]
        public override bool IsInternal { get { return false; } }

        #region Read-only members
        [Browsable(false)]
        public override Byte Func_Id { get { return 19; } }
        [Browsable(false)]
        public override String Func_Name { get { return "SaraLoadTableCustomSize"; } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 44; } }
        // A timeout value of zero is passed on to whatever reads DefaultTimeOut. The meaning of
        // zero is decided there, not here.
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0x0000;} }
        #endregion

        /// <summary>
        /// Write object data to a BinaryWriter.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Fields go on the wire in this order: DAC id, start address, table count, table
                // size, data array, store flag. ParseBinaryStream reads them back in the same
                // order, so any change here has to be made in both methods or every field after it
                // shifts.
                CalrivoSerializeRoot.WriteEnum<SaraDacId>(dac, writer);
                this.startAddress.ToBinaryStream(writer);
                this.tables.ToBinaryStream(writer);
                this.tableSize.ToBinaryStream(writer);
                // Each value is meant to be a 10-bit DAC value. Per the description, one channel
                // holds up to 16384 values, arranged as 1 to 32 tables of TableSize values each.
                // Nothing here enforces those limits.
                this.data.ToBinaryStream(writer);
                this.storeTable.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                // Rethrows unchanged. The stack trace is kept, and a partial write may already be
                // in the writer.
                throw;
            }
        }
        /// <summary>
        /// Parse object data from a BinaryReader.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // The enum is read back with the same helper that wrote it, so the encoded width
                // of SaraDacId stays the same in both directions.
                this.dac = (SaraDacId)CalrivoSerializeRoot.ReadEnum<SaraDacId>(reader);

                Globals.UnPack(reader, out this.startAddress);
                Globals.UnPack(reader, out this.tables);
                Globals.UnPack(reader, out this.tableSize);
                // The data array is unpacked through the same UnPack path as the scalar fields, so
                // the array's own encoding decides how many values are consumed. The count
                // argument of this method is not used to bound it.
                Globals.UnPack(reader, out this.data);
                Globals.UnPack(reader, out this.storeTable);

                // OK is set only after the last field has been read. A failure part way leaves
                // fields read so far already overwritten, and Parsed is then set to FAILED.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // The status is recorded before rethrowing, so a caller that catches the exception
                // can still see that this message did not parse.
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }

    }

    /// <summary>
    /// Set custom sized table in Sara memory.
    /// \n The Sara FPGA runs two totally equal channels for deliverance of 10-bit values at a rate of 100MHz. Every channel feeds a fast \n DAC:s that controls an ATN (voltage controlled damper) in the analog reciver path. The both ATN:s are mounted in serial and \n the totally damping are the sum of the two.
    /// \n There is memory in the Sara FPGA for up to16384 10-bit values in every channel. Sara organize the read of values in a given \n number of tables in the range of 1 - 32 tables. At a laser trigger shot Sara starts reading values from first table, at next shot Sara \n reads from next table and so on. When last table are read Sara start over with first table again. There can&apos;t be more values in a \n table then all values will be read before next shot. Laser period time is 3750ns which give 3750ns/10ns = 375 values max in \n one table. Sara place the tables after each other in memory. E.g. if a given table size is set to 10 the first table are in the address \n range 0 - 9 and the next table in the address range 10 - 19 and so on.
    /// \n This request allowes write of data to any memory address in Sara. By setting start address and adding an array with values you \n can write one value, a complete table or a set of tables. Or even fill the complete memory with one request.
    /// \n At the same time as you write table data to Sara FPGA you organize how Sara will divide the memory in tables and tables sizes \n with the arguments Tables and TableSize.
    /// \n It is also possible to store your changed tables in the varaible area of the EDM by setting the boolean StoreTable.
    /// </summary>
    [Response()]
    [Description(
        "The Sara FPGA runs two totally equal channels for deliverance of 10-bit values at a rate of 100MHz. Every channel feeds a fast" +
        "\nDAC:s that controls an ATN (voltage controlled damper) in the analog reciver path. The both ATN:s are mounted in serial and" +
        "\nthe totally damping are the sum of the two." +
        "\nThere is memory in the Sara FPGA for up to16384 10-bit values in every channel. Sara organize the read of values in a given" +
        "\nnumber of tables in the range of 1 - 32 tables. At a laser trigger shot Sara starts reading values from first table, at next shot Sara" +
        "\nreads from next table and so on. When last table are read Sara start over with first table again. There can't be more values in a" +
        "\ntable then all values will be read before next shot. Laser period time is 3750ns which give 3750ns/10ns = 375 values max in" +
        "\none table. Sara place the tables after each other in memory. E.g. if a given table size is set to 10 the first table are in the address" +
        "\nrange 0 - 9 and the next table in the address range 10 - 19 and so on." +
        "\nThis request allowes write of data to any memory address in Sara. By setting start address and adding an array with values you" +
        "\ncan write one value, a complete table or a set of tables. Or even fill the complete memory with one request." +
        "\nAt the same time as you write table data to Sara FPGA you organize how Sara will divide the memory in tables and tables sizes" +
        "\nwith the arguments Tables and TableSize." +
        "\nIt is also possible to store your changed tables in the varaible area of the EDM by setting the boolean StoreTable.")]
    public class SaraLoadTableCustomSize_Response : DeviceResponse<SaraLoadTableCustomSize_Response>
    {
        // Uses the same id, 19, as the request, so a reply pairs with its request by id within
        // interface 44.
        public new const byte Id = 19;
        #region Results

        [Description("A complete sum up of the latest settings in Sara FPGA.")]
        public SaraFpgaStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        #endregion
        public SaraLoadTableCustomSize_Response() {
            status = new SaraFpgaStatus();
        }
        public SaraLoadTableCustomSize_Response(
            SaraFpgaStatus status)
        {
            this.status = status;
        }
        #region Members
        private SaraFpgaStatus status;
        #endregion

        [DefaultValue(typeof(bool), "false")]
        public override bool IsInternal { get { return false; } }

        #region Read-only members
        [Browsable(false)]
        public override Byte Func_Id { get { return 19; } }
        [Browsable(false)]
        public override String Func_Name { get { return "SaraLoadTableCustomSize"; } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 44; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0x0000;} }
        #endregion

        /// <summary>
        /// Write object data to a BinaryWriter.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The reply body is only the SaraFpgaStatus block, written with that type's own
                // serializer.
                this.status.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parse object data from a BinaryReader.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {

                // Only the status block is read. Any bytes after it are left in the reader,
                // because count is not checked.
                Globals.UnPack(reader, out this.status);

                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }

    }

    /// <summary>
    /// Set how memory shall be interpreted by Sara according to table size.
    /// </summary>
    [Request()]
    [Description("Set how memory shall be interpreted by Sara according to table size. Number of values in every table, table length.")]
    public class SaraTableSizeSet_Request : DeviceRequest<SaraTableSizeSet_Request>
    {
        /// <summary>
        /// Id 20. Only the table length is sent here, with no data and no table count, so the
        /// existing memory contents are reinterpreted under the new size.
        /// </summary>
        public new const byte Id = 20;
        #region Arguments
        [Description("Which DAC channel  the settings shall address.")]
        public SaraDacId Dac
        {
            get { return dac; }
            set { dac = value; }
        }
        [Description("Set how memory shall be interpreted by Sara according to table size. Number of values in every table, table length.")]
        public TU16 Size
        {
            // Under the packing described for SaraLoadTableCustomSize, changing the size moves
            // every table boundary. With size 10, address 25 lies in table 2; with size 5 it lies
            // in table 5.
            get { return size; }
            set { size = value; }
        }
        #endregion
        public SaraTableSizeSet_Request() {
            dac = new SaraDacId();
            size = new TU16();
        }
        public SaraTableSizeSet_Request(
            SaraDacId dac,
            TU16 size)
        {
            this.dac = dac;
            this.size = size;
        }

        #region Members
        private SaraDacId dac;
        private TU16 size;
        #endregion

        [DefaultValue(typeof(bool), "false")]
        public override bool IsInternal { get { return false; } }

        #region Read-only members
        [Browsable(false)]
        public override Byte Func_Id { get { return 20; } }
        [Browsable(false)]
        public override String Func_Name { get { return "SaraTableSizeSet"; } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 44; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0x0000;} }
        #endregion

        /// <summary>
        /// Write object data to a BinaryWriter.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Written order is DAC id, then size, and it must match the read order below.
                CalrivoSerializeRoot.WriteEnum<SaraDacId>(dac, writer);
                this.size.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parse object data from a BinaryReader.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                this.dac = (SaraDacId)CalrivoSerializeRoot.ReadEnum<SaraDacId>(reader);

                Globals.UnPack(reader, out this.size);

                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }

    }

    /// <summary>
    /// Set how memory shall be interpreted by Sara according to table size.
    /// </summary>
    [Response()]
    [Description("Set how memory shall be interpreted by Sara according to table size. Number of values in every table, table length.")]
    public class SaraTableSizeSet_Response : DeviceResponse<SaraTableSizeSet_Response>
    {
        public new const byte Id = 20;
        #region Results

        [Description("A complete sum up of the latest settings in Sara FPGA.")]
        public SaraFpgaStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        #endregion
        public SaraTableSizeSet_Response() {
            status = new SaraFpgaStatus();
        }
        public SaraTableSizeSet_Response(
            SaraFpgaStatus status)
        {
            this.status = status;
        }
        #region Members
        private SaraFpgaStatus status;
        #endregion

        [DefaultValue(typeof(bool), "false")]
        public override bool IsInternal { get { return false; } }

        #region Read-only members
        [Browsable(false)]
        public override Byte Func_Id { get { return 20; } }
        [Browsable(false)]
        public override String Func_Name { get { return "SaraTableSizeSet"; } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 44; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0x0000;} }
        #endregion

        /// <summary>
        /// Write object data to a BinaryWriter.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.status.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parse object data from a BinaryReader.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {

                Globals.UnPack(reader, out this.status);

                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }

    }

    /// <summary>
    /// Set working mode for Sara.
    /// </summary>
    [Request()]
    [Description("Set working mode for Sara. [Ac] mode is normal working mode, the rest are test and verification modes.")]
    public class SaraModeSet_Request : DeviceRequest<SaraModeSet_Request>
    {
        /// <summary>
        /// Id 21 selects the DAC mode for one channel.
        /// </summary>
        public new const byte Id = 21;
        #region Arguments
        [Description("Which DAC channel  the settings shall address.")]
        public SaraDacId Dac
        {
            get { return dac; }
            set { dac = value; }
        }
        [Description(
            "Set working mode for Sara. [Ac] mode is normal working mode, the rest are test and verification modes.\n" +
            "In FixedMode will Sara FPGA set the fast DAC for accessed channel to one fixed value.\n" +
            "The fixed value can be set with request SaraFixStartEndSet.")]
        public SaraFpgaDacMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        #endregion
        public SaraModeSet_Request() {
            dac = new SaraDacId();
            // Defaults to Ac, which the description names as the normal working mode, so a request
            // built with no arguments leaves the channel in normal operation rather than a test
            // pattern.
            mode = SaraFpgaDacMode.Ac;
        }
        public SaraModeSet_Request(
            SaraDacId dac,
            SaraFpgaDacMode mode)
        {
            this.dac = dac;
            this.mode = mode;
        }

        #region Members
        private SaraDacId dac;
        private SaraFpgaDacMode mode;
        #endregion

        [DefaultValue(typeof(bool), "false")]
        public override bool IsInternal { get { return false; } }

        #region Read-only members
        [Browsable(false)]
        public override Byte Func_Id { get { return 21; } }
        [Browsable(false)]
        public override String Func_Name { get { return "SaraModeSet"; } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 44; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0x0000;} }
        #endregion

        /// <summary>
        /// Write object data to a BinaryWriter.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<SaraDacId>(dac, writer);
                // Both fields are enums written through WriteEnum, and they are read back through
                // ReadEnum in the same order.
                CalrivoSerializeRoot.WriteEnum<SaraFpgaDacMode>(mode, writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parse object data from a BinaryReader.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                this.dac = (SaraDacId)CalrivoSerializeRoot.ReadEnum<SaraDacId>(reader);
                this.mode = (SaraFpgaDacMode)CalrivoSerializeRoot.ReadEnum<SaraFpgaDacMode>(reader);

                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }

    }

    /// <summary>
    /// Set working mode for Sara.
    /// </summary>
    [Response()]
    [Description("Set working mode for Sara. [Ac] mode is normal working mode, the rest are test and verification modes.")]
    public class SaraModeSet_Response : DeviceResponse<SaraModeSet_Response>
    {
        public new const byte Id = 21;
        #region Results

        [Description("A complete sum up of the latest settings in Sara FPGA.")]
        public SaraFpgaStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        #endregion
        public SaraModeSet_Response() {
            status = new SaraFpgaStatus();
        }
        public SaraModeSet_Response(
            SaraFpgaStatus status)
        {
            this.status = status;
        }
        #region Members
        private SaraFpgaStatus status;
        #endregion

        [DefaultValue(typeof(bool), "false")]
        public override bool IsInternal { get { return false; } }

        #region Read-only members
        [Browsable(false)]
        public override Byte Func_Id { get { return 21; } }
        [Browsable(false)]
        public override String Func_Name { get { return "SaraModeSet"; } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 44; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0x0000;} }
        #endregion

        /// <summary>
        /// Write object data to a BinaryWriter.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.status.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parse object data from a BinaryReader.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {

                Globals.UnPack(reader, out this.status);

                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }

    }

    /// <summary>
    /// Enable run mode for given DAC.
    /// </summary>
    [Request()]
    [Description("Enable run mode for given DAC.")]
    public class SaraDacEnableSet_Request : DeviceRequest<SaraDacEnableSet_Request>
    {
        /// <summary>
        /// Id 22 turns run mode on or off for the chosen DAC.
        /// </summary>
        public new const byte Id = 22;
        #region Arguments
        [Description("Which DAC channel the settings shall address.")]
        public SaraDacId Dac
        {
            get { return dac; }
            set { dac = value; }
        }
        [Description("Enable run mode for given DAC.")]
        public TBool Enable
        {
            get { return enable; }
            set { enable = value; }
        }
        #endregion
        public SaraDacEnableSet_Request() {
            dac = new SaraDacId();
            // Starts from a default-constructed TBool, so the sent value depends on that type's
            // default unless Enable is set.
            enable = new TBool();
        }
        public SaraDacEnableSet_Request(
            SaraDacId dac,
            TBool enable)
        {
            this.dac = dac;
            this.enable = enable;
        }

        #region Members
        private SaraDacId dac;
        private TBool enable;
        #endregion

        [DefaultValue(typeof(bool), "false")]
        public override bool IsInternal { get { return false; } }

        #region Read-only members
        [Browsable(false)]
        public override Byte Func_Id { get { return 22; } }
        [Browsable(false)]
        public override String Func_Name { get { return "SaraDacEnableSet"; } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 44; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0x0000;} }
        #endregion

        /// <summary>
        /// Write object data to a BinaryWriter.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<SaraDacId>(dac, writer);
                this.enable.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parse object data from a BinaryReader.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                this.dac = (SaraDacId)CalrivoSerializeRoot.ReadEnum<SaraDacId>(reader);

                Globals.UnPack(reader, out this.enable);

                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }

    }

    /// <summary>
    /// Enable run mode for given DAC.
    /// </summary>
    [Response()]
    [Description("Enable run mode for given DAC.")]
    public class SaraDacEnableSet_Response : DeviceResponse<SaraDacEnableSet_Response>
    {
        public new const byte Id = 22;
        #region Results

        [Description("A complete sum up of the latest settings in Sara FPGA.")]
        public SaraFpgaStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        #endregion
        public SaraDacEnableSet_Response() {
            status = new SaraFpgaStatus();
        }
        public SaraDacEnableSet_Response(
            SaraFpgaStatus status)
        {
            this.status = status;
        }
        #region Members
        private SaraFpgaStatus status;
        #endregion

        [DefaultValue(typeof(bool), "false")]
        public override bool IsInternal { get { return false; } }

        #region Read-only members
        [Browsable(false)]
        public override Byte Func_Id { get { return 22; } }
        [Browsable(false)]
        public override String Func_Name { get { return "SaraDacEnableSet"; } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 44; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0x0000;} }
        #endregion

        /// <summary>
        /// Write object data to a BinaryWriter.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.status.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parse object data from a BinaryReader.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {

                Globals.UnPack(reader, out this.status);

                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }

    }

    /// <summary>
    /// Set Offset time from DAC trigg pulse to start of first value written to DAC.
    /// </summary>
    [Request()]
    [Description("Set Offset time from DAC trigg pulse to start of first value written to DAC.")]
    public class SaraDacTriggOffsetSet_Request : DeviceRequest<SaraDacTriggOffsetSet_Request>
    {
        /// <summary>
        /// Id 23. Unlike the other requests here, this one carries no DAC id, so the offset is not
        /// addressed to a single channel by this message.
        /// </summary>
        public new const byte Id = 23;
        #region Arguments
        [Description(
            "Set Offset time from DAC trigg pulse to start of first value written to DAC.\n" +
            "Unit is (ns), but resolution are in 10ns. E.g. 155 will be rounded to 160ns")]
        public TU16 Offset
        {
            // Sent in nanoseconds, but the resolution is 10 ns. The description gives 155 as an
            // example that becomes 160 ns.
            get { return offset; }
            set { offset = value; }
        }
        #endregion
        public SaraDacTriggOffsetSet_Request() {
            offset = new TU16();
        }
        public SaraDacTriggOffsetSet_Request(
            TU16 offset)
        {
            this.offset = offset;
        }

        #region Members
        private TU16 offset;
        #endregion

        [DefaultValue(typeof(bool), "false")]
        public override bool IsInternal { get { return false; } }

        #region Read-only members
        [Browsable(false)]
        public override Byte Func_Id { get { return 23; } }
        [Browsable(false)]
        public override String Func_Name { get { return "SaraDacTriggOffsetSet"; } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 44; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0x0000;} }
        #endregion

        /// <summary>
        /// Write object data to a BinaryWriter.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The only field on the wire is the 16-bit offset, so the largest offset that can
                // be expressed is 65535 ns.
                this.offset.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parse object data from a BinaryReader.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {

                Globals.UnPack(reader, out this.offset);

                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }

    }

    /// <summary>
    /// Set Offset time from DAC trigg pulse to start of first value written to DAC.
    /// </summary>
    [Response()]
    [Description("Set Offset time from DAC trigg pulse to start of first value written to DAC.")]
    public class SaraDacTriggOffsetSet_Response : DeviceResponse<SaraDacTriggOffsetSet_Response>
    {
        public new const byte Id = 23;
        #region Results

        [Description("A complete sum up of the latest settings in Sara FPGA.")]
        public SaraFpgaStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        #endregion
        public SaraDacTriggOffsetSet_Response() {
            status = new SaraFpgaStatus();
        }
        public SaraDacTriggOffsetSet_Response(
            SaraFpgaStatus status)
        {
            this.status = status;
        }
        #region Members
        private SaraFpgaStatus status;
        #endregion

        [DefaultValue(typeof(bool), "false")]
        public override bool IsInternal { get { return false; } }

        #region Read-only members
        [Browsable(false)]
        public override Byte Func_Id { get { return 23; } }
        [Browsable(false)]
        public override String Func_Name { get { return "SaraDacTriggOffsetSet"; } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 44; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0x0000;} }
        #endregion

        /// <summary>
        /// Write object data to a BinaryWriter.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.status.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parse object data from a BinaryReader.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {

                Globals.UnPack(reader, out this.status);

                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }

    }

    /// <summary>
    /// Set Start/End value for triangle waveform.
    /// </summary>
    [Request()]
    [Description(
        "This request mainly is used to set the fixed value used when Sara is working in the test mode\n" +
        "EdmService::SaraFpgaDacMode_Fixed.\nBut at the same time is the reqest used to set the Start/Stop values for the other test patterns. Triangle/Square.")]
    public class SaraFixStartEndSet_Request : DeviceRequest<SaraFixStartEndSet_Request>
    {
        /// <summary>
        /// Id 24. FixStart has two roles: it is the constant DAC value in Fixed mode, and the cycle
        /// start value in the Triangle, Increase and Square modes. End only matters in the pattern
        /// modes.
        /// </summary>
        public new const byte Id = 24;
        #region Arguments
        /// <summary>
        /// This description text duplicates the status description used elsewhere, but the property
        /// is the DAC channel selector.
        /// </summary>
        [Description("A complete sum up of the latest settings in Sara FPGA.")]
        public SaraDacId Dac
        {
            get { return dac; }
            set { dac = value; }
        }
        [Description(
            "A field use for two settings. In [Fixed] mode this is the fixed value written to given DAC.\n" +
            "In the modes [Triangle], [Increase] and [Square] this value is the start value for a cycle.\n" +
            "Obs, [FixStart] less or equal to [End].")]
        public TU16 FixStart
        {
            // The description requires FixStart to be less than or equal to End. Nothing on this
            // side checks it before sending.
            get { return fixStart; }
            set { fixStart = value; }
        }
        [Description("In the modes \"Triangle\", \"Increase\" and \"Square\" this value is the end value for a cycle.")]
        public TU16 End
        {
            get { return end; }
            set { end = value; }
        }
        #endregion
        public SaraFixStartEndSet_Request() {
            dac = new SaraDacId();
            fixStart = new TU16();
            end = new TU16();
        }
        public SaraFixStartEndSet_Request(
            SaraDacId dac,
            TU16 fixStart,
            TU16 end)
        {
            this.dac = dac;
            this.fixStart = fixStart;
            this.end = end;
        }

        #region Members
        private SaraDacId dac;
        private TU16 fixStart;
        private TU16 end;
        #endregion

        [DefaultValue(typeof(bool), "false")]
        public override bool IsInternal { get { return false; } }

        #region Read-only members
        [Browsable(false)]
        public override Byte Func_Id { get { return 24; } }
        [Browsable(false)]
        public override String Func_Name { get { return "SaraFixStartEndSet"; } }
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 44; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0x0000;} }
        #endregion

        /// <summary>
        /// Write object data to a BinaryWriter.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Order on the wire is DAC id, FixStart, then End, and the parse below reads them
                // in the same order.
                CalrivoSerializeRoot.WriteEnum<SaraDacId>(dac, writer);
                this.fixStart.ToBinaryStream(writer);
                this.end.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parse object data from a BinaryReader.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                this.dac = (SaraDacId)CalrivoSerializeRoot.ReadEnum<SaraDacId>(reader);

                Globals.UnPack(reader, out this.fixStart);
                Globals.UnPack(reader, out this.end);

                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }

    }
}
