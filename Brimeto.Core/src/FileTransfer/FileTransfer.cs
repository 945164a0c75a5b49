/*
 * Defines the request and response message pairs for remote file and folder commands: moving,
 * deleting and creating files and folders, and listing folders and files. Each class reports a
 * fixed function id equal to its Id constant, interface id 16 and a default timeout of 30, and the
 * DeviceRequest and DeviceResponse bases can read these through the overridden properties. A
 * request carries one or two pairs of a FileArea and a path relative to it. ToBinaryStream writes
 * each pair as the enum and then the string, and ParseBinaryStream reads them back in that same
 * order, so the two methods must change together. Every response except the folder listing has an
 * empty payload; the listing response carries an array of names.
 */
using System;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.IO;

namespace Brimeto.Core.FileTransfer {
    /// <summary>
    /// Asks the device to move or rename one file, possibly from one file area into another. It
    /// pairs with MoveFile_Response through the shared function id 12 and interface id 16.
    /// </summary>
    [System.ComponentModel.Description( "Move or rename an existing file."), Request]
    public class MoveFile_Request: DeviceRequest<MoveFile_Request>{

        /// <summary>
        /// Holds the same value that Func_Id returns; because it is const, it can be read without
        /// creating an instance.
        /// </summary>
        public const byte  Id = 12;
        /// <summary>
        /// The source and the destination are each a FileArea plus a path relative to that area's
        /// root. ToBinaryStream and ParseBinaryStream handle the four fields in the order they are
        /// declared here.
        /// </summary>
        private FileArea fromFileArea;
        private TStringA fromFileName;
        private FileArea toFileArea;
        private TStringA toFileName;

        /// <summary>
        /// Starts both areas at FileArea.None and both names as new empty TStringA values. A fresh
        /// request can then be filled in through the properties or overwritten by
        /// ParseBinaryStream.
        /// </summary>
        public MoveFile_Request(){
            this.fromFileArea = FileArea.None;
            this.fromFileName = new TStringA();
            this.toFileArea = FileArea.None;
            this.toFileName = new TStringA();
            
        }

        /// <summary>
        /// Stores the four arguments as given, with no check on them. The from pair names the
        /// existing file and the to pair names where it should end up; for a plain rename the two
        /// areas are the same.
        /// </summary>
        public MoveFile_Request(FileArea fromFileArea, TStringA fromFileName, FileArea toFileArea, TStringA toFileName){
            this.fromFileArea = fromFileArea;
            this.fromFileName = fromFileName;
            this.toFileArea = toFileArea;
            this.toFileName = toFileName;
            
        }

        [System.ComponentModel.Description( "Predefined file area to use as current root directory")]
        public  FileArea  FromFileArea { 
            get{ return fromFileArea; }
            set { fromFileArea = value; }
        }

        [System.ComponentModel.Description( "The current file name including path relative to the selected CurrentFileArea")]
        public  TStringA  FromFileName { 
            get{ return fromFileName; }
            set { fromFileName = value; }
        }

        [System.ComponentModel.Description( "Predefined file area to use as new root directory")]
        public  FileArea  ToFileArea { 
            get{ return toFileArea; }
            set { toFileArea = value; }
        }

        [System.ComponentModel.Description( "The new file name including path relative to the selected NewFileArea")]
        public  TStringA  ToFileName { 
            get{ return toFileName; }
            set { toFileName = value; }
        }

        /// <summary>
        /// Overrides the base flag with a fixed false. The DefaultValue(false) attribute tells
        /// System.ComponentModel designers such as a PropertyGrid that false is the unchanged
        /// state, so the property is not shown as modified.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        /// <summary>
        /// Browsable(false) hides this and the other fixed protocol properties from a PropertyGrid,
        /// so only the editable area and name properties appear there.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return 12;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "MoveFile";
            }
        }

        /// <summary>
        /// Every class in this file returns 16 here, while Func_Id differs from one command pair to
        /// the next.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 16;
            }
        }
        /// <summary>
        /// The int literal 30 converts to TU16. Every request and response in this file uses the
        /// same value.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 30;
            }
        }

        /// <summary>
        /// Writes the payload as four consecutive items: source area, source name, destination
        /// area, destination name. Each FileArea goes through CalrivoSerializeRoot.WriteEnum, and
        /// each TStringA writes itself. ParseBinaryStream reads in exactly this order, so moving
        /// one write misaligns every field read after it.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {

            try {
                CalrivoSerializeRoot.WriteEnum<FileArea>(fromFileArea, writer);
                fromFileName.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<FileArea>(toFileArea, writer);
                toFileName.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;            }

        }

        /// <summary>
        /// Reads the fields back in the order ToBinaryStream wrote them and overwrites this
        /// instance's four fields. How many bytes are consumed is decided by the enum reader and by
        /// TStringA's unpacking.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {

            try {

                // ReadEnum's result is cast back to FileArea before it is stored.
                fromFileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
                // UnPack assigns fromFileName through its out parameter, replacing the value set
                // by the constructor or a setter.
                Globals.UnPack<TStringA>(reader, out fromFileName);
                toFileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
                Globals.UnPack<TStringA>(reader, out toFileName);

                // Success is set only once all four reads have finished without an exception.
                Parsed = ParsedStatus.Success;
                        }
            catch (Exception)
            {
                // Parsed becomes Error and the exception is rethrown, so the caller sees both the
                // status and the original exception. Fields read before the failure keep their new
                // values. For example, if reading toFileArea throws, fromFileArea and fromFileName
                // are already replaced while toFileArea and toFileName still hold their earlier
                // values.
                Parsed = ParsedStatus.Error;
                throw;
                        }

        }
    }
    

    /// <summary>
    /// Reply to MoveFile_Request. It has no fields of its own; it is matched to the request through
    /// function 12 and interface 16.
    /// </summary>
    [Brimeto.Types.Response, System.ComponentModel.Description( "Move or rename an existing file.")]
    public class MoveFile_Response: DeviceResponse<MoveFile_Response>{

        /// <summary>
        /// Equal to the request's Id and to this class's Func_Id.
        /// </summary>
        public const byte  Id = 12;

        public MoveFile_Response(){
            
        }



        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return 12;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "MoveFile";
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 16;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 30;
            }
        }

        /// <summary>
        /// The try block is empty, so nothing is written and the serialized response payload has
        /// zero length.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {

            try {
            }
            catch (Exception) {
                throw;            }

        }

        public override void ParseBinaryStream(BinaryReader reader, int count) {

            try {

                // Marks the response as parsed without reading from reader, whatever count is. An
                // empty payload is accepted, and any bytes that are present are left for the
                // caller to deal with.
                Parsed = ParsedStatus.Success;
                        }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
                        }

        }
    }
    

    /// <summary>
    /// Asks the device to delete one file. Its payload is a single area and name pair, and its
    /// function id is 13.
    /// </summary>
    [System.ComponentModel.Description( "Delete an exisiting file."), Request]
    public class DeleteFile_Request: DeviceRequest<DeleteFile_Request>{

        /// <summary>
        /// Matches Func_Id and DeleteFile_Response.Id.
        /// </summary>
        public const byte  Id = 13;
        private FileArea fileArea;
        private TStringA fileName;

        /// <summary>
        /// Starts with FileArea.None and an empty name, the same defaults the other requests in
        /// this file use.
        /// </summary>
        public DeleteFile_Request(){
            this.fileArea = FileArea.None;
            this.fileName = new TStringA();
            
        }

        /// <summary>
        /// Stores both arguments as given. The name is a path relative to fileArea's root.
        /// </summary>
        public DeleteFile_Request(FileArea fileArea, TStringA fileName){
            this.fileArea = fileArea;
            this.fileName = fileName;
            
        }

        [System.ComponentModel.Description( "Predefined file area to use as root directory")]
        public  FileArea  FileArea { 
            get{ return fileArea; }
            set { fileArea = value; }
        }

        [System.ComponentModel.Description( "The file name including path relative to the selected FileArea")]
        public  TStringA  FileName { 
            get{ return fileName; }
            set { fileName = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return 13;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "DeleteFile";
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 16;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 30;
            }
        }

        /// <summary>
        /// The payload is two items: the area enum through WriteEnum, then the name.
        /// ParseBinaryStream expects exactly this order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {

            try {
                CalrivoSerializeRoot.WriteEnum<FileArea>(fileArea, writer);
                fileName.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;            }

        }

        /// <summary>
        /// Reads the area and then the name, mirroring ToBinaryStream, and replaces both fields.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {

            try {

                fileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
                // Replaces fileName through the out parameter.
                Globals.UnPack<TStringA>(reader, out fileName);

                Parsed = ParsedStatus.Success;
                        }
            catch (Exception)
            {
                // If the name read fails after the area was read, fileArea already holds the new
                // value while fileName keeps its old one. The status is set to Error and the
                // exception is rethrown.
                Parsed = ParsedStatus.Error;
                throw;
                        }

        }
    }
    

    /// <summary>
    /// Reply to DeleteFile_Request with no payload. It reports function 13 on interface 16.
    /// </summary>
    [Brimeto.Types.Response, System.ComponentModel.Description( "Delete an exisiting file.")]
    public class DeleteFile_Response: DeviceResponse<DeleteFile_Response>{

        public const byte  Id = 13;

        public DeleteFile_Response(){
            
        }



        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return 13;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "DeleteFile";
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 16;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 30;
            }
        }

        /// <summary>
        /// Writes nothing, so the payload is empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {

            try {
            }
            catch (Exception) {
                throw;            }

        }

        public override void ParseBinaryStream(BinaryReader reader, int count) {

            try {

                // Succeeds without touching reader, which matches the empty payload written by
                // ToBinaryStream.
                Parsed = ParsedStatus.Success;
                        }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
                        }

        }
    }
    

    /// <summary>
    /// Asks the device to create one folder inside a file area. It uses function id 14 and has the
    /// same two-item layout as DeleteFile_Request.
    /// </summary>
    [System.ComponentModel.Description( "Create a new folder."), Request]
    public class CreateFolder_Request: DeviceRequest<CreateFolder_Request>{

        public const byte  Id = 14;
        private FileArea fileArea;
        private TStringA folderName;

        /// <summary>
        /// Defaults to FileArea.None and an empty folder name, so both fields hold values before
        /// any property is set.
        /// </summary>
        public CreateFolder_Request(){
            this.fileArea = FileArea.None;
            this.folderName = new TStringA();
            
        }

        /// <summary>
        /// Stores the area and folder path without checks. Per its description, the path may
        /// include parent folders relative to the area root.
        /// </summary>
        public CreateFolder_Request(FileArea fileArea, TStringA folderName){
            this.fileArea = fileArea;
            this.folderName = folderName;
            
        }

        [System.ComponentModel.Description( "Predefined file area to use as root directory")]
        public  FileArea  FileArea { 
            get{ return fileArea; }
            set { fileArea = value; }
        }

        [System.ComponentModel.Description( "The folder name including path relative to the selected FileArea")]
        public  TStringA  FolderName { 
            get{ return folderName; }
            set { folderName = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return 14;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "CreateFolder";
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 16;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 30;
            }
        }

        /// <summary>
        /// Writes the area enum, then the folder name; ParseBinaryStream reads them in the same
        /// order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {

            try {
                CalrivoSerializeRoot.WriteEnum<FileArea>(fileArea, writer);
                folderName.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;            }

        }

        /// <summary>
        /// Restores fileArea first and folderName second. Swapping the two reads would interpret
        /// name bytes as the enum.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {

            try {

                fileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
                Globals.UnPack<TStringA>(reader, out folderName);

                Parsed = ParsedStatus.Success;
                        }
            catch (Exception)
            {
                // A failure in either read leaves Parsed as Error before the exception propagates.
                Parsed = ParsedStatus.Error;
                throw;
                        }

        }
    }
    

    /// <summary>
    /// Reply to CreateFolder_Request; it carries no data and reports function 14.
    /// </summary>
    [Brimeto.Types.Response, System.ComponentModel.Description( "Create a new folder.")]
    public class CreateFolder_Response: DeviceResponse<CreateFolder_Response>{

        public const byte  Id = 14;

        public CreateFolder_Response(){
            
        }



        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return 14;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "CreateFolder";
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 16;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 30;
            }
        }

        /// <summary>
        /// Empty payload: nothing is written to writer.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {

            try {
            }
            catch (Exception) {
                throw;            }

        }

        public override void ParseBinaryStream(BinaryReader reader, int count) {

            try {

                // Nothing is read; the response counts as parsed as soon as this method runs.
                Parsed = ParsedStatus.Success;
                        }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
                        }

        }
    }
    

    /// <summary>
    /// Moves or renames a folder together with its contents, according to its description. Its wire
    /// layout is the same as MoveFile_Request, with folder paths in place of file paths, and its
    /// function id is 15.
    /// </summary>
    [System.ComponentModel.Description( "Move or rename an existing folder with all contents."), Request]
    public class MoveFolder_Request: DeviceRequest<MoveFolder_Request>{

        public const byte  Id = 15;
        /// <summary>
        /// The from pair names the existing folder and the to pair its new location; each path is
        /// resolved against its own area.
        /// </summary>
        private FileArea fromFileArea;
        private TStringA fromFolderName;
        private FileArea toFileArea;
        private TStringA toFolderName;

        /// <summary>
        /// Starts both areas at FileArea.None and both folder names empty.
        /// </summary>
        public MoveFolder_Request(){
            this.fromFileArea = FileArea.None;
            this.fromFolderName = new TStringA();
            this.toFileArea = FileArea.None;
            this.toFolderName = new TStringA();
            
        }

        /// <summary>
        /// Takes the arguments in the same order in which they are serialized: source area, source
        /// folder, destination area, destination folder.
        /// </summary>
        public MoveFolder_Request(FileArea fromFileArea, TStringA fromFolderName, FileArea toFileArea, TStringA toFolderName){
            this.fromFileArea = fromFileArea;
            this.fromFolderName = fromFolderName;
            this.toFileArea = toFileArea;
            this.toFolderName = toFolderName;
            
        }

        [System.ComponentModel.Description( "Predefined file area to use as current root directory")]
        public  FileArea  FromFileArea { 
            get{ return fromFileArea; }
            set { fromFileArea = value; }
        }

        [System.ComponentModel.Description( "The current folder name including path relative to the selected CurrentFileArea")]
        public  TStringA  FromFolderName { 
            get{ return fromFolderName; }
            set { fromFolderName = value; }
        }

        [System.ComponentModel.Description( "Predefined file area to use as new root directory")]
        public  FileArea  ToFileArea { 
            get{ return toFileArea; }
            set { toFileArea = value; }
        }

        [System.ComponentModel.Description( "The new folder name including path relative to the selected NewFileArea")]
        public  TStringA  ToFolderName { 
            get{ return toFolderName; }
            set { toFolderName = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return 15;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "MoveFolder";
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 16;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 30;
            }
        }

        /// <summary>
        /// Four items in declaration order: source area, source folder, destination area,
        /// destination folder.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {

            try {
                CalrivoSerializeRoot.WriteEnum<FileArea>(fromFileArea, writer);
                fromFolderName.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<FileArea>(toFileArea, writer);
                toFolderName.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;            }

        }

        /// <summary>
        /// Reads the four items back in the written order and overwrites the fields one by one.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {

            try {

                fromFileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
                Globals.UnPack<TStringA>(reader, out fromFolderName);
                toFileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
                Globals.UnPack<TStringA>(reader, out toFolderName);

                Parsed = ParsedStatus.Success;
                        }
            catch (Exception)
            {
                // Fields already read stay replaced when a later read throws; only the status
                // records the failure.
                Parsed = ParsedStatus.Error;
                throw;
                        }

        }
    }
    

    /// <summary>
    /// Reply to MoveFolder_Request with an empty payload, function 15 on interface 16.
    /// </summary>
    [Brimeto.Types.Response, System.ComponentModel.Description( "Move or rename an existing folder with all contents.")]
    public class MoveFolder_Response: DeviceResponse<MoveFolder_Response>{

        public const byte  Id = 15;

        public MoveFolder_Response(){
            
        }



        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return 15;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "MoveFolder";
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 16;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 30;
            }
        }

        /// <summary>
        /// Nothing is written for this response.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {

            try {
            }
            catch (Exception) {
                throw;            }

        }

        public override void ParseBinaryStream(BinaryReader reader, int count) {

            try {

                // Reports success without reading any bytes from reader.
                Parsed = ParsedStatus.Success;
                        }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
                        }

        }
    }
    

    /// <summary>
    /// Asks the device to delete a folder; its description does not say whether the folder must be
    /// empty. Function id 16 is numerically equal to the interface id, but the two are separate
    /// properties.
    /// </summary>
    [System.ComponentModel.Description( "Delete an exisitng folder."), Request]
    public class DeleteFolder_Request: DeviceRequest<DeleteFolder_Request>{

        /// <summary>
        /// Same value as Func_Id, so it is also 16.
        /// </summary>
        public const byte  Id = 16;
        private FileArea fileArea;
        private TStringA folderName;

        /// <summary>
        /// Defaults match the other single-pair requests: FileArea.None and an empty name.
        /// </summary>
        public DeleteFolder_Request(){
            this.fileArea = FileArea.None;
            this.folderName = new TStringA();
            
        }

        /// <summary>
        /// Stores the area and folder path exactly as passed.
        /// </summary>
        public DeleteFolder_Request(FileArea fileArea, TStringA folderName){
            this.fileArea = fileArea;
            this.folderName = folderName;
            
        }

        [System.ComponentModel.Description( "Predefined file area to use as root directory")]
        public  FileArea  FileArea { 
            get{ return fileArea; }
            set { fileArea = value; }
        }

        [System.ComponentModel.Description( "The folder name including path relative to the selected FileArea")]
        public  TStringA  FolderName { 
            get{ return folderName; }
            set { folderName = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return 16;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "DeleteFolder";
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 16;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 30;
            }
        }

        /// <summary>
        /// The area enum is written first, then the folder path.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {

            try {
                CalrivoSerializeRoot.WriteEnum<FileArea>(fileArea, writer);
                folderName.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;            }

        }

        /// <summary>
        /// Reads the two fields in the order ToBinaryStream wrote them.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {

            try {

                fileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
                Globals.UnPack<TStringA>(reader, out folderName);

                Parsed = ParsedStatus.Success;
                        }
            catch (Exception)
            {
                // Sets Error and rethrows; a partially updated instance may remain when the path
                // read fails.
                Parsed = ParsedStatus.Error;
                throw;
                        }

        }
    }
    

    /// <summary>
    /// Reply to DeleteFolder_Request; no payload, function 16.
    /// </summary>
    [Brimeto.Types.Response, System.ComponentModel.Description( "Delete an exisitng folder.")]
    public class DeleteFolder_Response: DeviceResponse<DeleteFolder_Response>{

        public const byte  Id = 16;

        public DeleteFolder_Response(){
            
        }



        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return 16;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "DeleteFolder";
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 16;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 30;
            }
        }

        /// <summary>
        /// The empty try block writes nothing to writer.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {

            try {
            }
            catch (Exception) {
                throw;            }

        }

        public override void ParseBinaryStream(BinaryReader reader, int count) {

            try {

                // No bytes are consumed before the status is set to Success.
                Parsed = ParsedStatus.Success;
                        }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
                        }

        }
    }
    

    /// <summary>
    /// Requests the names of the folders directly inside one folder of a file area, with function
    /// id 17. Because the default constructor leaves folderName empty, a request with only FileArea
    /// set lists that area's root, as the description states.
    /// </summary>
    [System.ComponentModel.Description( "Get a list with all folders in the folder specified by FileArea and FolderName.\nLeave FolderName empty to list all folders in the specified FileArea root."), Request]
    public class ListFolders_Request: DeviceRequest<ListFolders_Request>{

        /// <summary>
        /// Matches Func_Id and ListFolders_Response.Id.
        /// </summary>
        public const byte  Id = 17;
        private FileArea fileArea;
        private TStringA folderName;

        public ListFolders_Request(){
            this.fileArea = FileArea.None;
            this.folderName = new TStringA();
            
        }

        /// <summary>
        /// Passing an empty TStringA as folderName selects the area root.
        /// </summary>
        public ListFolders_Request(FileArea fileArea, TStringA folderName){
            this.fileArea = fileArea;
            this.folderName = folderName;
            
        }

        [System.ComponentModel.Description( "Predefined file area to use as root directory")]
        public  FileArea  FileArea { 
            get{ return fileArea; }
            set { fileArea = value; }
        }

        [System.ComponentModel.Description( "The folder name including path relative to the selected FileArea")]
        public  TStringA  FolderName { 
            get{ return folderName; }
            set { folderName = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return 17;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "ListFolders";
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 16;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 30;
            }
        }

        /// <summary>
        /// The same two-item layout as the other single-pair requests: area enum, then folder path.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {

            try {
                CalrivoSerializeRoot.WriteEnum<FileArea>(fileArea, writer);
                folderName.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;            }

        }

        /// <summary>
        /// Reads the area and then the folder path, replacing both fields.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {

            try {

                fileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
                Globals.UnPack<TStringA>(reader, out folderName);

                Parsed = ParsedStatus.Success;
                        }
            catch (Exception)
            {
                // On failure the status becomes Error and the original exception continues to the
                // caller.
                Parsed = ParsedStatus.Error;
                throw;
                        }

        }
    }
    

    /// <summary>
    /// The only response in this file with a payload: the names of the folders found, without their
    /// paths and without subfolders, according to its description.
    /// </summary>
    [Brimeto.Types.Response, System.ComponentModel.Description( "Get a list with all folders in the folder specified by FileArea and FolderName.\nLeave FolderName empty to list all folders in the specified FileArea root.")]
    public class ListFolders_Response: DeviceResponse<ListFolders_Response>{

        public const byte  Id = 17;
        /// <summary>
        /// Starts as a new empty TArray, so serializing a freshly built response writes an empty
        /// list rather than failing on a missing array.
        /// </summary>
        private TArray<TStringA> folders;

        public ListFolders_Response(){
            this.folders = new TArray<TStringA>();
            
        }

        /// <summary>
        /// Stores the caller's array without copying it inside this constructor.
        /// </summary>
        public ListFolders_Response(TArray<TStringA> folders){
            this.folders = folders;
            
        }

        /// <summary>
        /// The property is typed TStringA[] while the field is TArray&lt;TStringA&gt;. The getter
        /// and setter compile only through user-defined conversions between these two types, which
        /// have to be declared on TArray, since an array type cannot declare them.
        /// </summary>
        [System.ComponentModel.Description("An array with names without path for the exisiting folders.\n Subfolders are not included in the list.")]
        public  TStringA[]  Folders { 
            get{ return folders; }
            set { folders = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return 17;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "ListFolders";
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 16;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 30;
            }
        }

        /// <summary>
        /// The whole payload is the folder array written by TArray's own ToBinaryStream, so the
        /// list's binary layout is defined there.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {

            try {
                folders.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;            }

        }

        public override void ParseBinaryStream(BinaryReader reader, int count) {

            try {

                // UnPack assigns a newly read array to folders through the out parameter, so the
                // Folders property reflects the parsed list afterwards.
                Globals.UnPack<TArray<TStringA>>(reader, out folders);

                Parsed = ParsedStatus.Success;
                        }
            catch (Exception)
            {
                // Sets Error and rethrows, so a caller can tell a failed listing apart from a
                // successful empty one.
                Parsed = ParsedStatus.Error;
                throw;
                        }

        }
    }
    

    /// <summary>
    /// Requests the names of the files directly inside one folder of a file area, with function id
    /// 18. Its payload layout is identical to ListFolders_Request; what differs in this class is
    /// Id, Func_Id and Func_Name.
    /// </summary>
    [System.ComponentModel.Description( "Get a list with all files in the folder specified by FileArea and FolderName.\nLeave FolderName empty to list all files in the specified FileArea root."), Request]
    public class ListFiles_Request: DeviceRequest<ListFiles_Request>{

        public const byte  Id = 18;
        private FileArea fileArea;
        private TStringA folderName;

        /// <summary>
        /// The empty default folder name selects the area root, as the description explains.
        /// </summary>
        public ListFiles_Request(){
            this.fileArea = FileArea.None;
            this.folderName = new TStringA();
            
        }

        /// <summary>
        /// Stores the area and folder path without checks.
        /// </summary>
        public ListFiles_Request(FileArea fileArea, TStringA folderName){
            this.fileArea = fileArea;
            this.folderName = folderName;
            
        }

        [System.ComponentModel.Description( "Predefined file area to use as root directory")]
        public  FileArea  FileArea { 
            get{ return fileArea; }
            set { fileArea = value; }
        }

        [System.ComponentModel.Description( "The folder name including path relative to the selected FileArea")]
        public  TStringA  FolderName { 
            get{ return folderName; }
            set { folderName = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return 18;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "ListFiles";
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 16;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 30;
            }
        }

        /// <summary>
        /// Writes the area enum and then the folder path, the same two items ParseBinaryStream
        /// expects.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {

            try {
                CalrivoSerializeRoot.WriteEnum<FileArea>(fileArea, writer);
                folderName.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;            }

        }

        /// <summary>
        /// Reads area then folder path, replacing both fields, and marks Success only after both
        /// reads.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {

            try {

                fileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
                Globals.UnPack<TStringA>(reader, out folderName);

                Parsed = ParsedStatus.Success;
                        }
            catch (Exception)
            {
                // Records the failure in Parsed before rethrowing, as every parse method in this
                // file does.
                Parsed = ParsedStatus.Error;
                throw;
                        }

        }
    }
    
}
