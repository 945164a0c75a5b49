namespace Brimeto.Xnp.Common.HelpClasses
{
    using System;
using System.Collections;
using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    
    using Brimeto.Core.Variables;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using Brimeto.Xnp.Wrapper;
    using Brimeto.Xnp.Wrapper.Reflection;

    /// <summary>Variables object wraps the variables together in a XNP ack/nak response of information.</summary>
    /// <returns>The variables object containing all the variables.</returns>
    public class VariableItem
    {
        private ushort _id;
        private string _name;
        private string _description;
        private bool _markedForPersist;
        private bool _enabled;
        private VariableType _var;

        public VariableItem()
        {            
        }

        public VariableItem(VariableType var)
            : this(var.Variable_Id, var.GetType().Name, var)
        {
        }

        public VariableItem(ushort id, string name, VariableType var)
        {
            _id = id;
            _name = name;
            _description = string.Empty;
            _markedForPersist = false;
            _enabled = true;
            _var = var;
        }

        public ushort Id
        {
            get { return _id; }
            set {_id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [Browsable(false)]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public bool MarkedForPersist
        {
            get { return _markedForPersist; }
            set { _markedForPersist = value; }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public VariableType Variable
        {
            get { return _var; }
            set { _var = value; }
        }
    }

    /// <summary>
    /// Sends variable get, commit, clear and store requests to a device and raises LogMessage for
    /// each result.
    /// </summary>
    public class VariableHandler
    {
        /// <summary>
        /// Every committed or stored variable is sent under this category.
        /// </summary>
        private const byte VarCategoryUser = 25;

        // Variables Log Messages
        public event EventHandler<Message> LogMessage;

        public VariableHandler()
        {
        }
        
        /// <summary>Find variables makes a list of all the variables the interface allows the client to handle.</summary>
        /// <param name="interfaceId">The type of interface the client wants to find the variables for</param>
        /// <returns>List of variables in the instance.</returns>
        public void FindVariables(int inferfaceId, IList<VariableItem> list)
        {
            // An interface id of 255 selects every variable, whatever its interface.
            foreach (KeyValuePair<ushort, VariableType> var in DeviceSetupHelper.Variables)
            {
                VariableType instance = var.Value;
                if (inferfaceId == 255 || instance.Func_InterfaceId == inferfaceId)
                {
                    // The item name is the last dot-separated part of the instance's ToString.
                    string[] longName = instance.ToString().Split('.');
                    VariableItem item = new VariableItem(instance.Variable_Id, longName[longName.GetLength(0) - 1], instance);
                    item.Description = this.GetVariableDescription(instance.GetType());
                    list.Add(item);
                }
            }
        }

        /// <summary>XnpCommands var_get_req gets the variables from the components of the instrument.</summary>
        /// <param name="instance">The variable instance is the one gotten as response.</param>
        /// <returns>The XNP ack or nak.</returns>
        public IRequestInfo PVarGet(IXnpDeviceHandler deviceHandler, TU16 id, ref VariableType @var)
        {
            PVarGet_Response resp;
            return PVarGet(deviceHandler, id, ref @var, out resp);
        }

        /// <summary>XnpCommands var_get_req gets the variables from the components of the instrument.</summary>
        /// <param name="instance">The variable instance is the one gotten as response.</param>
        /// <returns>The XNP ack or nak.</returns>
        public IRequestInfo PVarGet(IXnpDeviceHandler deviceHandler, TU16 id, ref VariableType @var, out PVarGet_Response resp)
        {
            if (null == deviceHandler)
                throw new Exception("Trying to call PVarGet without valid/registered ImClient");

            PVarGet_Request pVarGet_Req = new PVarGet_Request(id);
            IResponseData resp2;
            IRequestInfo req = deviceHandler.SendRequest(pVarGet_Req, out resp2);
            // resp is null when the reply is not a PVarGet_Response; on success it is dereferenced
            // without a check.
            resp = resp2 as PVarGet_Response;
            // The variable dump is appended after this leading space, so a failed request logs
            // only the request text.
            string s = " ";
            if (req.IsOk)
            {
                // The variable passed in is overwritten in place from the reply's binary data,
                // only when the request succeeded.
                @var.ParseBinaryStream(new BinaryReader(new MemoryStream((byte[])resp.Variable.Data)));
                this.WriteVariableToString(@var, ref s);
            }
            this.Log(req.ToString() + s);
            return req;
        }

        /// <summary>XNP command to get a new variable, faster than PVarGet cashing is supported on unit.</summary>
        /// <param name="instance">The variable instance is the one gotten as response.</param>
        /// <returns>The XNP ack or nak.</returns>
        public IRequestInfo TVarGet(IXnpDeviceHandler deviceHandler, TU16 id, ref VariableType @var)
        {
            if (null == deviceHandler)
                throw new Exception("Trying to call TVarGet without valid/registered ImClient");

            TVarGet_Request tVarGet_Req = new TVarGet_Request(id);
            IResponseData resp;
            IRequestInfo req = deviceHandler.SendRequest(tVarGet_Req, out resp);
            TVarGet_Response tResp = resp as TVarGet_Response;
            string s = " ";
            if (req.IsOk)
            {
                // Same as PVarGet, but parses from a TVarGet_Response; the variable is left
                // unchanged on failure.
                @var.ParseBinaryStream(new BinaryReader(new MemoryStream((byte[])tResp.Variable.Data)));
                this.WriteVariableToString(@var, ref s);
            }
            this.Log(req.ToString() + s);
            return req;
        }

        /// <summary>Commit a variable in the instrument to the instrument process.</summary>
        /// <param name="instances">The list of variables</param>
        /// <returns>The XNP ack or nak.</returns>
        public IRequestInfo PtVarCommit(IXnpDeviceHandler deviceHandler, IEnumerable<VariableItem> varList)
        {
            if (null == deviceHandler)
                throw new Exception("Trying to call PtVarCommit without valid/registered ImClient");

            // Each variable is serialised to bytes and wrapped with the user category and its own
            // id.
            TArray<Brimeto.Core.Variables.TVariable> TVarArray = new TArray<Brimeto.Core.Variables.TVariable>();
            foreach (VariableItem vi in varList)
            {
                MemoryStream varData = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(varData);
                vi.Variable.ToBinaryStream(bw);

                TBlob blob = new TBlob(varData.ToArray()); // parsed variable byte array
                Brimeto.Core.Variables.TVariable tVar = new Brimeto.Core.Variables.TVariable(
                    (TU8)VarCategoryUser, vi.Variable.Variable_Id, blob);
                TVarArray.Add(tVar);
            }

            PtVarCommit_Request ptVarCommit_Req = new PtVarCommit_Request(TVarArray);
            IResponseData resp;
            // All variables go in one request, so the device acknowledges or rejects them
            // together.
            IRequestInfo req = deviceHandler.SendRequest<IResponseData>(ptVarCommit_Req, out resp);

            if (req.IsOk)
            {
                // One log line per variable on success; varList is enumerated twice, so it must
                // give the same items both times.
                foreach (VariableItem vi in varList)
                {
                    string s = " ";
                    this.WriteVariableToString(vi.Variable, ref s);
                    this.Log(req.ToString() + s);
                }
            }
            else
                this.Log(req.ToString());
            return req;
        }

        /// <summary>Commit a variable in the instrument to the instrument process.</summary>
        /// <param name="instances">The list of variables</param>
        /// <returns>The XNP ack or nak.</returns>
        public IRequestInfo TVarCommit(IXnpDeviceHandler deviceHandler, IEnumerable<VariableItem> varList)
        {
            if (null == deviceHandler)
                throw new Exception("Trying to call TVarCommit without valid/registered ImClient");

            // Built exactly as in PtVarCommit; only the request type differs.
            TArray<Brimeto.Core.Variables.TVariable> TVarArray = new TArray<Brimeto.Core.Variables.TVariable>();
            foreach (VariableItem vi in varList)
            {
                MemoryStream varData = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(varData);
                vi.Variable.ToBinaryStream(bw);

                TBlob blob = new TBlob(varData.ToArray()); // parsed variable byte array
                Brimeto.Core.Variables.TVariable tVar = new Brimeto.Core.Variables.TVariable(
                    (TU8)VarCategoryUser, vi.Variable.Variable_Id, blob);
                TVarArray.Add(tVar);
            }

            TVarCommit_Request tVarCommit_Req = new TVarCommit_Request(TVarArray);
            IResponseData resp;
            IRequestInfo req = deviceHandler.SendRequest<IResponseData>(tVarCommit_Req, out resp);

            if (req.IsOk)
            {
                foreach (VariableItem vi in varList)
                {
                    string s = " ";
                    this.WriteVariableToString(vi.Variable, ref s);
                    this.Log(req.ToString() + s);
                }
            }
            else
                this.Log(req.ToString());
            return req;
        }

        /// <summary>XNP command PtVarClearCommit. Makes the variables use the NVM values in controller.</summary>
        /// <param name="instances">The variable instances to clear.</param>
        /// <returns>The XNP ack or nak.</returns>
        public IRequestInfo PtVarClearCommit(IXnpDeviceHandler deviceHandler, IEnumerable<VariableItem> varList)
        {
            if (null == deviceHandler)
                throw new Exception("Trying to call PtVarClearCommit without valid/registered ImClient");

            // Clear requests carry only ids, taken from VariableItem.Id rather than from the
            // variable itself.
            TArray<TU16> ids = new TArray<TU16>();
            foreach (VariableItem vi in varList)
            {
                ids.Add(vi.Id);
            }

            PtVarClearCommit_Request ptVarClearCommit_Req = new PtVarClearCommit_Request(ids);
            IResponseData resp;
            IRequestInfo req = deviceHandler.SendRequest<IResponseData>(ptVarClearCommit_Req, out resp);

            if (req.IsOk)
            {
                foreach (VariableItem vi in varList)
                {
                    string s = " " + vi.Id.ToString();
                    this.Log(req.ToString() + s);
                }
            }
            else
                this.Log(req.ToString());
            return req;
        }

        /// <summary>XNP command pVarClear make the variables use the default values.</summary>
        /// <param name="instances">The variable instances to clear.</param>
        /// <returns>The XNP ack or nak.</returns>
        public IRequestInfo PVarClear(IXnpDeviceHandler deviceHandler, IEnumerable<VariableItem> varList)
        {
            if (null == deviceHandler)
                throw new Exception("Trying to call PVarClear without valid/registered ImClient");

            // Ids come from VariableItem.Id, as in PtVarClearCommit.
            TArray<TU16> ids = new TArray<TU16>();
            foreach (VariableItem vi in varList)
            {
                ids.Add(vi.Id);
            }

            PVarClear_Request pVarClear_Req = new PVarClear_Request(ids);
            IResponseData resp;
            IRequestInfo req = deviceHandler.SendRequest<IResponseData>(pVarClear_Req, out resp);

            if (req.IsOk)
            {
                foreach (VariableItem vi in varList)
                {
                    string s = " " + vi.Id.ToString();
                    this.Log(req.ToString() + s);
                }
            }
            else
                this.Log(req.ToString());
            return req;
        }

        /// <summary>XNP command pVarStore makes the variables in controller saved to NVM.</summary>
        /// <param name="instances">The variable instances to save.</param>
        /// <returns>The XNP ack or nak.</returns>
        public IRequestInfo PVarStore(IXnpDeviceHandler deviceHandler, IEnumerable<VariableItem> varList)
        {
            if (null == deviceHandler)
                throw new Exception("Trying to call PtVarClearCommit without valid/registered ImClient");

            // Serialised as for commit, with the user category.
            TArray<Brimeto.Core.Variables.TVariable> TVarArray = new TArray<Brimeto.Core.Variables.TVariable>();
            foreach (VariableItem vi in varList)
            {
                MemoryStream varData = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(varData);
                vi.Variable.ToBinaryStream(bw);

                TBlob blob = new TBlob(varData.ToArray()); // parsed variable byte array
                Brimeto.Core.Variables.TVariable tVar = new Brimeto.Core.Variables.TVariable(
                    (TU8)VarCategoryUser, vi.Variable.Variable_Id, blob);
                TVarArray.Add(tVar);
            }

            PVarStore_Request pVarStore_Req = new PVarStore_Request(TVarArray);
            IResponseData resp;
            IRequestInfo req = deviceHandler.SendRequest<IResponseData>(pVarStore_Req, out resp);

            if (req.IsOk)
            {
                foreach (VariableItem vi in varList)
                {
                    string s = " ";
                    this.WriteVariableToString(vi.Variable, ref s);
                    this.Log(req.ToString() + s);
                }
            }
            else
                this.Log(req.ToString());
            return req;
        }

        /// <summary>
        /// XNP command to get the list of supported variable Ids for a device
        /// </summary>
        /// <param name="arrayOfId">output parameter with list of id, id is part of the variable defination file</param>
        public void PVarGetIdList(IXnpDeviceHandler deviceHandler, TU16 category, ref TArray<TU16> arrayOfId)
        {
            if (null == deviceHandler)
            {
                this.Log("No valid/registered ImClient present for selected device.");
                return;
            }

            PVarGetIdList_Request pVarGetIdList_Req = new PVarGetIdList_Request(category);
            IResponseData resp;
            IRequestInfo req = deviceHandler.SendRequest<IResponseData>(pVarGetIdList_Req, out resp);
            PVarGetIdList_Response respList = resp as PVarGetIdList_Response;

            if (req.IsOk)
            {
                // respList is used without a null check once the request succeeds.
                foreach (TU16 id in respList.VariableIds)
                {
                    string s = " " + id.ToString();
                    this.Log(req.ToString() + s);
                }
                // arrayOfId is replaced only on success; on failure the caller's array is left as
                // it was.
                arrayOfId = (TArray<TU16>)respList.VariableIds;
            }
            else
                this.Log(req.ToString());
        }

        /// <summary>
        /// XNP command to get the list of supported variable Ids for a device
        /// </summary>
        /// <param name="arrayOfId">output parameter with list of id, id is part of the variable defination file</param>
        public void TVarGetIdList(IXnpDeviceHandler deviceHandler, TU16 category, ref TArray<TU16> arrayOfId)
        {
            if (null == deviceHandler)
            {
                this.Log("No valid/registered ImClient present for selected device.");
                return;
            }

            TVarGetIdList_Request tVarGetIdList_Req = new TVarGetIdList_Request(category);
            IResponseData resp;
            IRequestInfo req = deviceHandler.SendRequest<IResponseData>(tVarGetIdList_Req, out resp);
            TVarGetIdList_Response respList = resp as TVarGetIdList_Response;

            if (req.IsOk)
            {
                foreach (TU16 id in respList.VariableIds)
                {
                    string s = " " + id.ToString();
                    this.Log(req.ToString() + s);
                }
                // arrayOfId is replaced only on success, as in PVarGetIdList.
                arrayOfId = (TArray<TU16>)respList.VariableIds;
            }
            else
                this.Log(req.ToString());
        }

        /// <summary>
        /// Only properties with a setter are written; array values are listed inside braces.
        /// </summary>
        private void WritePropertyToString(object element, PropertyInfo prop, ref string str)
        {
            if (prop.CanWrite)
            {
                str += prop.Name + ":";
                object propObj = prop.GetValue(element, null);
                if (propObj != null && propObj.GetType().IsArray)
                {
                    System.Array elementArray = propObj as System.Array;
                    str += "{";
                    foreach (object obj in elementArray)
                        str += (obj).ToString() + " ";
                    str += "}";
                }
                else
                    str += (propObj != null ? propObj.ToString() : "null") + " ";
            }
        }

        /// <summary>
        /// Appends the declaring type name of the first public property, then each writable
        /// property; a type with no public properties would throw here.
        /// </summary>
        private void WriteVariableToString(object element, ref string str)
        {
            PropertyInfo[] properties = element.GetType().GetProperties();
            str += properties[0].DeclaringType.Name + " ";

            
            foreach (PropertyInfo prop in properties)
                this.WritePropertyToString(element, prop, ref str);
        }

        /// <summary>Log prints the messages to the text box in the gui.</summary>
        /// <param name="logStr">The string to be logged.</param>
        private void Log(string logStr)
        {
            // Log lines are dropped when nobody subscribes.
            if (this.LogMessage != null)
            {
                this.LogMessage(this, new Message(logStr));
            }
        }

        private string GetVariableDescription(Type variableType)
        {
            string description = string.Empty;
            // The first Description attribute found, inherited ones included, is used; without one
            // the description is empty.
            foreach (DescriptionAttribute attribute in variableType.GetCustomAttributes(true).OfType<DescriptionAttribute>())
            {
                description = attribute.Description;
                break;
            }
            return description;
        }

    }
}
