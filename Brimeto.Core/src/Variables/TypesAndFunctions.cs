using System;
using Brimeto.Types;
using System.IO;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Variables {
    /// <summary>
    /// Store variables to permanent and temporary storage. If combination is invalid or out of range, function will fail.
    /// </summary>
    [Description(@"Store variables to permanent and temporary storage. If combination is invalid or out of range, function will fail.")]
    [Request]
    public class PtVarCommit_Request : DeviceRequest<PtVarCommit_Request> {
        /// <summary>
        /// Gets internal Function Id.
        /// </summary>
        public const byte Id = 230;

        #region Member Fields
        /// <summary>
        /// Backing storage member field for the property <see cref="VariableList"/>.
        /// </summary>
        private TArray<TVariable> variableList;
        
        #endregion

        #region Constructor region

        /// <summary>
        /// Creates a new response instance of type PtVarCommit_Request. This is th default constructor.
        /// </summary>
        public PtVarCommit_Request()
            : base() {
            //Create member fields...
            this.variableList = new TArray<TVariable>();
        }

        /// <summary>
        /// Creates a new response instance of type PtVarCommit_Request.
        /// </summary>		
        public PtVarCommit_Request(TArray<TVariable> variableList)
            : base() {
            //Set member fields...
            this.variableList = variableList;
        }
        #endregion

        #region Properties

        /// <summary>
        /// The variableList.
        /// </summary>
        [Description(@"Array of variables to store permanently.")]
        public TVariable[] VariableList {
            // The field is a TArray<TVariable> but the property exposes TVariable[], so both the
            // getter and the setter go through TArray's conversions to and from the plain array.
            get { return this.variableList; }
            set { this.variableList = value; }
        }
        #endregion

        #region Overridden Members
        /// <summary>
        /// Is this function internal.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        /// <summary>
        /// Gets the ID for this function.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Request and response share function id 230. The instrument pairs them by id and
                // interface.
                return PtVarCommit_Request.Id;
            }
        }
        /// <summary>
        /// Gets the Name for this function.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "PtVarCommit";
            }
        }
        /// <summary>
        /// Gets the InterfaceId this function is located in.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                // Interface 25 is shared by every variable function in this file. Only the
                // function id tells them apart.
                return 25;
            }
        }
        /// <summary>
        /// Gets the default timeout for the function in seconds.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                // Two seconds, the same timeout as every other function in this file, whatever the
                // array length.
                return (ushort)2;
            }
        }

        /// <summary>
        /// Packs this function to the provided writer in binary format.
        /// </summary>
        /// <param name="writer">The writer to write serialized content to.</param> 
        public override void ToBinaryStream(BinaryWriter writer) {
            //Serialize member fields in order...
            try {
                // Element framing is left to TArray.ToBinaryStream. Each TVariable inside writes
                // interface id, variable id, then data.
                this.variableList.ToBinaryStream(writer);
            }
            catch (Exception) {
                // A bare throw keeps the stack trace. Elements written before the failure stay in
                // the writer.
                throw;
            }
        }

        /// <summary>
        /// Build the response from the provided reader in binary format.
        /// </summary>
        /// <param name="reader">The reader containing the buffer.</param>
        /// <param name="count">Length of data read excluding the headers.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            // Replaces the whole list from the reader. On failure, Parsed becomes Failed and the
            // exception propagates.
            try {
                //Order dependant...
                Globals.UnPack<TArray<TVariable>>(reader, out this.variableList);
                //Update unpack status
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception) {
                //Something went wrong, so update unpack status
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Store variables to permanent and temporary storage. If combination is invalid or out of range, function will fail.
    /// </summary>
    [Description(@"Store variables to permanent and temporary storage. If combination is invalid or out of range, function will fail.")]
    [Response]
    public class PtVarCommit_Response : DeviceResponse<PtVarCommit_Response> {
        /// <summary>
        /// Gets internal Function Id.
        /// </summary>
        public const byte Id = 230;

        #region Constructor region

        /// <summary>
        /// Creates a new response instance of type PtVarCommit_Response. This is th default constructor.
        /// </summary>
        public PtVarCommit_Response()
            : base() {
        }

        #endregion

        #region Overridden Members
        /// <summary>
        /// Is this function internal.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        /// <summary>
        /// Gets the ID for this function.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Same id as PtVarCommit_Request, 230, so the two messages pair up.
                return PtVarCommit_Response.Id;
            }
        }
        /// <summary>
        /// Gets the Name for this function.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "PtVarCommit";
            }
        }
        /// <summary>
        /// Gets the InterfaceId this function is located in.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                // Must stay equal to the request's interface id, 25.
                return 25;
            }
        }
        /// <summary>
        /// Gets the default timeout for the function in seconds.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                // Two seconds, matching the request.
                return (ushort)2;
            }
        }

        /// <summary>
        /// Packs this function to the provided writer in binary format.
        /// </summary>
        /// <param name="writer">The writer to write serialized content to.</param> 
        public override void ToBinaryStream(BinaryWriter writer) {
            //Serialize member fields in order...
            try {
            }
            catch (Exception) {
                // The response has no fields, so nothing is written.
                throw;
            }
        }

        /// <summary>
        /// Build the response from the provided reader in binary format.
        /// </summary>
        /// <param name="reader">The reader containing the buffer.</param>
        /// <param name="count">Length of data read excluding the headers.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            // There is nothing to read, so parsing always ends in Success.
            try {
                //Update unpack status
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception) {
                //Something went wrong, so update unpack status
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Commit an array of variables to volatile (temp) storage.If combination is invalid or out of range, function will fail.
    /// </summary>
    [Description(@"Commit an array of variables to volatile (temp) storage.If combination is invalid or out of range, function will fail.")]
    [Request]
    public class TVarCommit_Request : DeviceRequest<TVarCommit_Request> {
        /// <summary>
        /// Gets internal Function Id.
        /// </summary>
        public const byte Id = 231;

        #region Member Fields
        /// <summary>
        /// Backing storage member field for the property <see cref="VariableList"/>.
        /// </summary>
        private TArray<TVariable> variableList;
        
        #endregion

        #region Constructor region

        /// <summary>
        /// Creates a new response instance of type TVarCommit_Request. This is th default constructor.
        /// </summary>
        public TVarCommit_Request()
            : base() {
            //Create member fields...
            this.variableList = new TArray<TVariable>();
        }

        /// <summary>
        /// Creates a new response instance of type TVarCommit_Request.
        /// </summary>		
        public TVarCommit_Request(TArray<TVariable> variableList)
            : base() {
            //Set member fields...
            this.variableList = variableList;
        }
        #endregion

        #region Properties

        /// <summary>
        /// The variableList.
        /// </summary>
        [Description(@"Array of variables to set in RAM.")]
        public TVariable[] VariableList {
            // The payload is identical to PtVarCommit_Request. Only the function id, 231 here
            // against 230 there, selects volatile storage instead of permanent and temporary
            // storage.
            get { return this.variableList; }
            set { this.variableList = value; }
        }
        #endregion

        #region Overridden Members
        /// <summary>
        /// Is this function internal.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        /// <summary>
        /// Gets the ID for this function.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Id 231, shared with TVarCommit_Response.
                return TVarCommit_Request.Id;
            }
        }
        /// <summary>
        /// Gets the Name for this function.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "TVarCommit";
            }
        }
        /// <summary>
        /// Gets the InterfaceId this function is located in.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                // Same interface 25 as the permanent commit.
                return 25;
            }
        }
        /// <summary>
        /// Gets the default timeout for the function in seconds.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return (ushort)2;
            }
        }

        /// <summary>
        /// Packs this function to the provided writer in binary format.
        /// </summary>
        /// <param name="writer">The writer to write serialized content to.</param> 
        public override void ToBinaryStream(BinaryWriter writer) {
            //Serialize member fields in order...
            try {
                // Same framing as PtVarCommit_Request: TArray handles the element layout, and each
                // TVariable writes interface id, variable id, then data.
                this.variableList.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Build the response from the provided reader in binary format.
        /// </summary>
        /// <param name="reader">The reader containing the buffer.</param>
        /// <param name="count">Length of data read excluding the headers.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            // Replaces the whole list. On failure, Parsed becomes Failed and the exception
            // propagates.
            try {
                //Order dependant...
                Globals.UnPack<TArray<TVariable>>(reader, out this.variableList);
                //Update unpack status
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception) {
                //Something went wrong, so update unpack status
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Commit an array of variables to volatile (temp) storage.If combination is invalid or out of range, function will fail.
    /// </summary>
    [Description(@"Commit an array of variables to volatile (temp) storage.If combination is invalid or out of range, function will fail.")]
    [Response]
    public class TVarCommit_Response : DeviceResponse<TVarCommit_Response> {
        /// <summary>
        /// Gets internal Function Id.
        /// </summary>
        public const byte Id = 231;

        #region Constructor region

        /// <summary>
        /// Creates a new response instance of type TVarCommit_Response. This is th default constructor.
        /// </summary>
        public TVarCommit_Response()
            : base() {
        }

        #endregion

        #region Overridden Members
        /// <summary>
        /// Is this function internal.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        /// <summary>
        /// Gets the ID for this function.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Same id as TVarCommit_Request, 231.
                return TVarCommit_Response.Id;
            }
        }
        /// <summary>
        /// Gets the Name for this function.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "TVarCommit";
            }
        }
        /// <summary>
        /// Gets the InterfaceId this function is located in.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                // Must stay equal to the request's interface id, 25.
                return 25;
            }
        }
        /// <summary>
        /// Gets the default timeout for the function in seconds.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return (ushort)2;
            }
        }

        /// <summary>
        /// Packs this function to the provided writer in binary format.
        /// </summary>
        /// <param name="writer">The writer to write serialized content to.</param> 
        public override void ToBinaryStream(BinaryWriter writer) {
            //Serialize member fields in order...
            try {
            }
            catch (Exception) {
                // The response carries no fields, so nothing is written.
                throw;
            }
        }

        /// <summary>
        /// Build the response from the provided reader in binary format.
        /// </summary>
        /// <param name="reader">The reader containing the buffer.</param>
        /// <param name="count">Length of data read excluding the headers.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            // There is nothing to read, so this always ends in Success.
            try {
                //Update unpack status
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception) {
                //Something went wrong, so update unpack status
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Gets the list of variables for selected category/categories stored in persistant memory. 
    /// </summary>
    [Description(@"Gets the list of variables for selected category/categories stored in persistant memory. ")]
    [Request]
    public class PVarGetIdList_Request : DeviceRequest<PVarGetIdList_Request> {
        /// <summary>
        /// Gets internal Function Id.
        /// </summary>
        public const byte Id = 233;

        #region Member Fields
        /// <summary>
        /// Backing storage member field for the property <see cref="Category"/>.
        /// </summary>
        private TU16 category;
        
        #endregion

        #region Constructor region

        /// <summary>
        /// Creates a new response instance of type PVarGetIdList_Request. This is th default constructor.
        /// </summary>
        public PVarGetIdList_Request()
            : base() {
            //Create member fields...
            this.category = new TU16();
        }

        /// <summary>
        /// Creates a new response instance of type PVarGetIdList_Request.
        /// </summary>		
        public PVarGetIdList_Request(TU16 category)
            : base() {
            //Set member fields...
            this.category = category;
        }
        #endregion

        #region Properties

        /// <summary>
        /// The category.
        /// </summary>
        [Description(null)]
        public TU16 Category {
            get { return this.category; }
            // The value is written exactly as set, with no encoding applied here.
            set { this.category = value; }
        }
        #endregion

        #region Overridden Members
        /// <summary>
        /// Is this function internal.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        /// <summary>
        /// Gets the ID for this function.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Id 233, shared with PVarGetIdList_Response.
                return PVarGetIdList_Request.Id;
            }
        }
        /// <summary>
        /// Gets the Name for this function.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "PVarGetIdList";
            }
        }
        /// <summary>
        /// Gets the InterfaceId this function is located in.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                // Interface 25, like the other variable functions.
                return 25;
            }
        }
        /// <summary>
        /// Gets the default timeout for the function in seconds.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return (ushort)2;
            }
        }

        /// <summary>
        /// Packs this function to the provided writer in binary format.
        /// </summary>
        /// <param name="writer">The writer to write serialized content to.</param> 
        public override void ToBinaryStream(BinaryWriter writer) {
            //Serialize member fields in order...
            try {
                // The only payload is the category, as a single TU16.
                this.category.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Build the response from the provided reader in binary format.
        /// </summary>
        /// <param name="reader">The reader containing the buffer.</param>
        /// <param name="count">Length of data read excluding the headers.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            // Reads back the one TU16 that ToBinaryStream writes. On failure, Parsed becomes
            // Failed and the exception propagates.
            try {
                //Order dependant...
                Globals.UnPack<TU16>(reader, out this.category);
                //Update unpack status
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception) {
                //Something went wrong, so update unpack status
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Gets the list of variables for selected category/categories stored in persistant memory. 
    /// </summary>
    [Description(@"Gets the list of variables for selected category/categories stored in persistant memory. ")]
    [Response]
    public class PVarGetIdList_Response : DeviceResponse<PVarGetIdList_Response> {
        /// <summary>
        /// Gets internal Function Id.
        /// </summary>
        public const byte Id = 233;

        #region Member Fields
        /// <summary>
        /// Backing storage member field for the property <see cref="VariableIds"/>.
        /// </summary>
        private TArray<TU16> variableIds;
        
        #endregion

        #region Constructor region

        /// <summary>
        /// Creates a new response instance of type PVarGetIdList_Response. This is th default constructor.
        /// </summary>
        public PVarGetIdList_Response()
            : base() {
            //Create member fields...
            this.variableIds = new TArray<TU16>();
        }

        /// <summary>
        /// Creates a new response instance of type PVarGetIdList_Response.
        /// </summary>		
        public PVarGetIdList_Response(TArray<TU16> variableIds)
            : base() {
            //Set member fields...
            this.variableIds = variableIds;
        }
        #endregion

        #region Properties

        /// <summary>
        /// The variableIds.
        /// </summary>
        [Description(null)]
        public TU16[] VariableIds {
            get { return this.variableIds; }
            // Each entry is a TU16 variable id, the same type PVarGet_Request takes to read one
            // permanent variable. The property goes through TArray's conversion to and from
            // TU16[].
            set { this.variableIds = value; }
        }
        #endregion

        #region Overridden Members
        /// <summary>
        /// Is this function internal.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        /// <summary>
        /// Gets the ID for this function.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Same id as PVarGetIdList_Request, 233.
                return PVarGetIdList_Response.Id;
            }
        }
        /// <summary>
        /// Gets the Name for this function.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "PVarGetIdList";
            }
        }
        /// <summary>
        /// Gets the InterfaceId this function is located in.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                // Must stay equal to the request's interface id, 25.
                return 25;
            }
        }
        /// <summary>
        /// Gets the default timeout for the function in seconds.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return (ushort)2;
            }
        }

        /// <summary>
        /// Packs this function to the provided writer in binary format.
        /// </summary>
        /// <param name="writer">The writer to write serialized content to.</param> 
        public override void ToBinaryStream(BinaryWriter writer) {
            //Serialize member fields in order...
            try {
                // Element framing is left to TArray.ToBinaryStream. Each element is one TU16 id.
                this.variableIds.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Build the response from the provided reader in binary format.
        /// </summary>
        /// <param name="reader">The reader containing the buffer.</param>
        /// <param name="count">Length of data read excluding the headers.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            // On failure, Parsed becomes Failed and the exception propagates to the caller.
            try {
                //Order dependant...
                Globals.UnPack<TArray<TU16>>(reader, out this.variableIds);
                //Update unpack status
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception) {
                //Something went wrong, so update unpack status
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Read one permanent variable at a time
    /// </summary>
    [Description(@"Read one permanent variable at a time")]
    [Request]
    public class PVarGet_Request : DeviceRequest<PVarGet_Request> {
        /// <summary>
        /// Gets internal Function Id.
        /// </summary>
        public const byte Id = 234;

        #region Member Fields
        /// <summary>
        /// Backing storage member field for the property <see cref="VariableId"/>.
        /// </summary>
        private TU16 variableId;
        
        #endregion

        #region Constructor region

        /// <summary>
        /// Creates a new response instance of type PVarGet_Request. This is th default constructor.
        /// </summary>
        public PVarGet_Request()
            : base() {
            //Create member fields...
            this.variableId = new TU16();
        }

        /// <summary>
        /// Creates a new response instance of type PVarGet_Request.
        /// </summary>		
        public PVarGet_Request(TU16 variableId)
            : base() {
            //Set member fields...
            this.variableId = variableId;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Variable ID.
        /// </summary>
        [Description(@"Variable ID.")]
        public TU16 VariableId {
            get { return this.variableId; }
            // Takes one id per request. Reading several variables needs one request each.
            set { this.variableId = value; }
        }
        #endregion

        #region Overridden Members
        /// <summary>
        /// Is this function internal.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        /// <summary>
        /// Gets the ID for this function.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Id 234, distinct from the list function's 233 on the same interface.
                return PVarGet_Request.Id;
            }
        }
        /// <summary>
        /// Gets the Name for this function.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "PVarGet";
            }
        }
        /// <summary>
        /// Gets the InterfaceId this function is located in.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 25;
            }
        }
        /// <summary>
        /// Gets the default timeout for the function in seconds.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return (ushort)2;
            }
        }

        /// <summary>
        /// Packs this function to the provided writer in binary format.
        /// </summary>
        /// <param name="writer">The writer to write serialized content to.</param> 
        public override void ToBinaryStream(BinaryWriter writer) {
            //Serialize member fields in order...
            try {
                // The only payload is the variable id, as a single TU16.
                this.variableId.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Build the response from the provided reader in binary format.
        /// </summary>
        /// <param name="reader">The reader containing the buffer.</param>
        /// <param name="count">Length of data read excluding the headers.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            // Reads back the one TU16 that ToBinaryStream writes. On failure, Parsed becomes
            // Failed and the exception propagates.
            try {
                //Order dependant...
                Globals.UnPack<TU16>(reader, out this.variableId);
                //Update unpack status
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception) {
                //Something went wrong, so update unpack status
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }

}
