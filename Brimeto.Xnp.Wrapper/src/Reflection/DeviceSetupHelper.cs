/*
 * Builds process-wide registries of protocol metadata by reflection: value types, request,
 * response and event function prototypes keyed by interface and function id, trace channels,
 * variables, and enums named DeviceType and CapabilityId. The static constructor runs Initialize.
 * Initialize registers search patterns, gathers directories from GetAvaliblePaths, picks protocol
 * assemblies from them with GetProtocolAssemblies and passes each one to LoadAssembly, which runs
 * the Find scanners in turn. Every registry is a shared static, so the lookup helpers read
 * whatever the last Initialize or Load left there, and Reload clears and rebuilds them.
 * FunctionMap, VariableMap, TypeCollection and TraceChannelMap are the keyed containers the
 * scanners fill.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Wrapper.Reflection;

namespace Brimeto.Xnp.Wrapper.Reflection
{
    public static class DeviceSetupHelper
    {
        /// <summary>
        /// Value type prototypes from every scanned assembly, kept unique by Type_Id inside
        /// TypeCollection.
        /// </summary>
        public static TypeCollection ValueTypes { get; private set; }
        /// <summary>
        /// Function prototypes keyed by FunctionMap.GetKey; for each key the first type found is
        /// kept and later ones are ignored, as in the three maps below.
        /// </summary>
        public static FunctionMap RequestFunctions { get; private set; }
        public static FunctionMap ResponseFunctions { get; private set; }
        public static FunctionMap DeviceEventFunctions { get; private set; }
        public static FunctionMap ClientEventFunctions { get; private set; }
        /// <summary>
        /// Trace channel names and descriptions keyed by the enum value cast to uint.
        /// </summary>
        public static TraceChannelMap TraceChannels { get; private set; }
        /// <summary>
        /// Variable prototypes keyed by Variable_Id; only direct subclasses of VariableType are
        /// registered.
        /// </summary>
        public static VariableMap Variables { get; private set; }

        /// <summary>
        /// Every enum named DeviceType in the scanned assemblies, in load order; GetDeviceName
        /// searches them in that order.
        /// </summary>
        public static List<Type> DeviceTypeEnumTypes { get; private set; }

        /// <summary>
        /// Every enum named CapabilityId in the scanned assemblies, in load order;
        /// GetCapabilityDescriptor searches them in that order.
        /// </summary>
        public static List<Type> CapabilityIdEnumTypes { get; private set; }

        /// <summary>
        /// Every enum type found in the scanned assemblies, whatever its name.
        /// </summary>
        public static List<Type> EnumTypes { get; private set; }

        /// <summary>
        /// Extra file patterns added to the protocol search on each Initialize; Clear leaves them
        /// in place.
        /// </summary>
        public static List<string> AdditionalAssemblySearchPatterns { get; private set; }

        /// <summary>
        /// Extra directories searched after the built-in ones; Clear leaves them in place.
        /// </summary>
        public static List<string> AdditionalAssemblyPaths { get; private set; }

        /// <summary>
        /// Assemblies already scanned. LoadAssembly uses it to skip repeats, and Clear empties it
        /// so that Reload scans them again.
        /// </summary>
        public static List<Assembly> LoadedAssemblies { get; private set; }

        /// <summary>
        /// Patterns used by the parameterless GetProtocolAssemblies, each held once; Clear empties
        /// it and Initialize fills it again.
        /// </summary>
        private static List<string> ProtocolAssemblySearchPatterns { get; set; }

        /// <summary>
        /// Read only inside Initialize. The static constructor sets it to true and runs Initialize
        /// before any caller can touch the class, so setting it to false, or adding extra patterns
        /// or paths, takes effect only on the next Reload.
        /// </summary>
        public static bool LoadDefaultAssemblies { get; set; }

        /// <summary>
        /// Every collection is created before Initialize runs because the scanners write into them;
        /// the first use of any member of the class triggers this whole scan.
        /// </summary>
        static DeviceSetupHelper()
        {
            ValueTypes = new TypeCollection("ValueTypes");
            RequestFunctions = new FunctionMap();
            ResponseFunctions = new FunctionMap();
            DeviceEventFunctions = new FunctionMap();
            ClientEventFunctions = new FunctionMap();
            TraceChannels = new TraceChannelMap();
            EnumTypes = new List<Type>();
            DeviceTypeEnumTypes = new List<Type>();
            CapabilityIdEnumTypes = new List<Type>();
            Variables = new VariableMap();
            LoadedAssemblies = new List<Assembly>();
            AdditionalAssemblyPaths = new List<string>();

            ProtocolAssemblySearchPatterns = new List<string>();
            AdditionalAssemblySearchPatterns = new List<string>();
            
            LoadDefaultAssemblies = true;
            
            Initialize();
        }

        /// <summary>
        /// Clear runs first so the rescan starts from empty registries and LoadedAssemblies no
        /// longer makes LoadAssembly skip the assemblies.
        /// </summary>
        public static void Reload()
        {
            Clear();

            Initialize();
        }

        /// <summary>
        /// Same as LoadAssembly; an assembly that was scanned before is ignored.
        /// </summary>
        public static void Load(Assembly assembly)
        {
            LoadAssembly(assembly);
        }

        /// <summary>
        /// Searches the DeviceType enums in load order and returns the first member name for the
        /// value. With no such enums it returns string.Empty. Enum.GetName gives null for a value
        /// an enum does not define, so when such enums exist but none defines the value, the result
        /// is null.
        /// </summary>
        public static string GetDeviceName(int deviceType)
        {
            string name = string.Empty;
            foreach (var deviceEnum in DeviceTypeEnumTypes)
            {
                name = Enum.GetName(deviceEnum, deviceType);
                if (!string.IsNullOrEmpty(name))
                {
                    break;
                };
            }

            return name;
        }

        /// <summary>
        /// Plain result holder for GetVariableDescriptor; Id carries the variable id widened to
        /// int.
        /// </summary>
        public class VariableIdDescriptor
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }

            public VariableIdDescriptor(int id, string name, string description)
            {
                Id = id;
                Name = name;
                Description = description;
            }
        }

        /// <summary>
        /// Always returns a descriptor, and for an unregistered id Name and Description stay empty.
        /// Otherwise Name is the class name of the registered VariableType instance, and
        /// Description comes from a DescriptionAttribute declared on that class itself, because
        /// inherited attributes are not searched.
        /// </summary>
        public static VariableIdDescriptor GetVariableDescriptor(ushort variableId)
        {
            VariableIdDescriptor descriptor = new VariableIdDescriptor(variableId, string.Empty, string.Empty);

            if (Variables.ContainsKey(variableId))
            {
                descriptor.Name = Variables[variableId].GetType().Name;
                var discAtt = Variables[variableId].GetType().GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
                if (discAtt.Any())
                {
                    descriptor.Description = ((System.ComponentModel.DescriptionAttribute)(discAtt[0])).Description;
                }
            }
            return descriptor;
        }

        /// <summary>
        /// Plain result holder for GetCapabilityDescriptor.
        /// </summary>
        public class CapabilityIdDescriptor
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }

            public CapabilityIdDescriptor(int id, string name, string description)
            {
                Id = id;
                Name = name;
                Description = description;
            }
        }

        /// <summary>
        /// Uses the first CapabilityId enum that defines a member for the id and reads Description
        /// from a DescriptionAttribute on that member, leaving it empty when there is none. If no
        /// enum defines the id, Name ends as the null Enum.GetName returned for the last enum
        /// tried, or stays empty when there are no such enums.
        /// </summary>
        public static CapabilityIdDescriptor GetCapabilityDescriptor(int capabilityId)
        {
            CapabilityIdDescriptor descriptor = new CapabilityIdDescriptor(capabilityId, string.Empty, string.Empty);

            foreach (var capabilityEnum in CapabilityIdEnumTypes)
            {
                descriptor.Name = Enum.GetName(capabilityEnum, capabilityId);
                if (!string.IsNullOrEmpty(descriptor.Name))
                {
                    // The member is looked up by the name this same enum just returned, so
                    // field[0] exists.
                    var field = capabilityEnum.GetMember(descriptor.Name);
                    var discAtt = field[0].GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
                    if(!discAtt.Any())
                    {
                        break;
                    }
                    descriptor.Description = ((System.ComponentModel.DescriptionAttribute)(discAtt[0])).Description;
                    break;
                }
            }

            return descriptor;
        }

        /// <summary>
        /// Scans one assembly into every registry and records it, and a repeat call does nothing.
        /// Duplicate keys keep their first entry, so the order in which assemblies are loaded
        /// decides which prototype wins for a shared id.
        /// </summary>
        public static void LoadAssembly(Assembly assembly)
        {
            if (LoadedAssemblies.Contains(assembly))
                return;

            FindAllValueTypes(assembly);
            FindAllFunctions(assembly);
            // Also fills EnumTypes and CapabilityIdEnumTypes.
            FindAllDeviceTypeEnumTypes(assembly);
            FindAllTraceChannels(assembly);
            FindAllVariables(assembly);

            LoadedAssemblies.Add(assembly);
        }

        /// <summary>
        /// Returns the search roots in order: the directory of the executing assembly, that of the
        /// calling assembly, the current directory, then AdditionalAssemblyPaths. Roots may repeat,
        /// and GetProtocolAssemblies adds each assembly it finds only once.
        /// </summary>
        internal static DirectoryInfo[] GetAvaliblePaths()
        {
            List<DirectoryInfo> dirs = new List<DirectoryInfo>();

            string tempPath = System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase;
            string actualPath = Path.GetDirectoryName(tempPath.Substring("file://".Length - 2));
            if (tempPath.StartsWith("file:///"))
            {
                actualPath = Path.GetDirectoryName(tempPath.Substring("file:///".Length));
            }
            // Path.GetDirectoryName returns null for a root path, and the check keeps such a code
            // base from adding an entry.
            if (actualPath != null) dirs.Add(new DirectoryInfo(actualPath));

            string tempPath1 = System.Reflection.Assembly.GetCallingAssembly().GetName().CodeBase;
            // Same parsing as above, applied to the calling assembly's code base.
            string actualPath1 = Path.GetDirectoryName(tempPath1.Substring("file://".Length - 2));
            if (tempPath1.StartsWith("file:///"))
            {
                actualPath1 = Path.GetDirectoryName(tempPath1.Substring("file:///".Length));
            }
            if (actualPath1 != null) dirs.Add(new DirectoryInfo(actualPath1));

            dirs.Add(new DirectoryInfo(Directory.GetCurrentDirectory()));

            if(AdditionalAssemblyPaths != null && AdditionalAssemblyPaths.Count > 0)
            {
                foreach(var path in AdditionalAssemblyPaths)
                {
                    dirs.Add(new DirectoryInfo(path));
                }
            }

            return dirs.ToArray();
        }

        /// <summary>
        /// Adds to assemblies every file under each path, searched recursively with searchPattern,
        /// that loads as an assembly, carries a ProtocolAttribute and whose first
        /// FrameworkPlatformAttribute names FrameworkPlatforms.Net45. A non-empty assemblyVersions
        /// list adds one more test: the assembly must carry exactly one VersionTagAttribute whose
        /// Tag and Number both equal those of some list entry. A null or empty list skips that
        /// test. The list is only appended to and never gets the same assembly twice.
        /// </summary>
        internal static void GetProtocolAssemblies(DirectoryInfo[] paths, ref List<Assembly> assemblies, string searchPattern, List<VersionTagAttribute> assemblyVersions)
        {
            if (paths == null || paths.Length == 0)
                return;
            
            foreach(DirectoryInfo path in paths)
            {
                try
                {
                    // Any exception not handled for a single file, such as one from GetFiles on a
                    // missing or unreadable directory, ends the scan of this directory and moves
                    // on to the next path.
                    FileInfo[] files = path.GetFiles(searchPattern, SearchOption.AllDirectories);
                    if (files.Length > 0)
                    {
                        foreach(FileInfo file in files)
                        {
                            Assembly assembly = null; 
                            try{
                                // A file that LoadFrom cannot load is skipped, and the scan goes
                                // on with the next file.
                                assembly = System.Reflection.Assembly.LoadFrom(file.FullName);
                            }
                            catch
                            {
                                continue;
                            }   
                            if (assembly != null)
                            {
                                var ourFuncAttrs = assembly.GetCustomAttributes(typeof(ProtocolAttribute), true);

                                if (ourFuncAttrs.Length > 0)
                                {
                                    object[] attribs = assembly.GetCustomAttributes(typeof(FrameworkPlatformAttribute), false);
                                    if (attribs.Length > 0)
                                    {
                                        FrameworkPlatformAttribute frameworkPlatform = attribs[0] as FrameworkPlatformAttribute;
                                        if (frameworkPlatform != null && (frameworkPlatform.Platform == FrameworkPlatforms.Net45))
                                        {
                                            if (assemblyVersions != null && assemblyVersions.Count > 0)
                                            {
                                                VersionTagAttribute[] assemblyVersionAttrib = (VersionTagAttribute[]) assembly.GetCustomAttributes(typeof(VersionTagAttribute), false);
                                                // An assembly with no version tag, or with several,
                                                // is left out.
                                                if (assemblyVersionAttrib.Length != 1)
                                                {
                                                    continue;
                                                }

                                                var foundVersions = from x in assemblyVersions
                                                                    where (x.Tag == assemblyVersionAttrib[0].Tag)
                                                                        && (x.Number == assemblyVersionAttrib[0].Number)
                                                                    select x;
                                                if (!foundVersions.Any())
                                                {
                                                    continue;
                                                }
                                            }

                                            if (!assemblies.Contains(assembly))
                                            {
                                                assemblies.Add(assembly);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Runs the search once for each registered pattern, with no version filter, and merges the
        /// results into one list. Returns null rather than an empty sequence when there are no
        /// paths or nothing matched, so callers must check for null, as Initialize does.
        /// </summary>
        internal static IEnumerable<Assembly> GetProtocolAssemblies(DirectoryInfo[] paths)
        {
            if (paths == null || paths.Length == 0)
                return null;

            List<Assembly> assemblies = new List<Assembly>();

            foreach (var searchPattern in ProtocolAssemblySearchPatterns)
            {
                GetProtocolAssemblies(paths, ref assemblies, searchPattern, (List<VersionTagAttribute>)(null));
            }
            
            if (assemblies.Count == 0)
                return null;

            return assemblies;
        }

        /// <summary>
        /// Empties every registry, the protocol patterns and LoadedAssemblies.
        /// AdditionalAssemblyPaths, AdditionalAssemblySearchPatterns and LoadDefaultAssemblies are
        /// left alone, so caller settings carry over into Reload.
        /// </summary>
        private static void Clear()
        {
            ValueTypes.Clear();
            RequestFunctions.Clear();
            ResponseFunctions.Clear();
            DeviceEventFunctions.Clear();
            ClientEventFunctions.Clear();
            TraceChannels.Clear();
            EnumTypes.Clear();
            DeviceTypeEnumTypes.Clear();
            CapabilityIdEnumTypes.Clear();
            Variables.Clear();

            ProtocolAssemblySearchPatterns.Clear();
            LoadedAssemblies.Clear();
        }

        /// <summary>
        /// Patterns must be registered before GetProtocolAssemblies reads them. The default value
        /// types are added before any protocol assembly, so their Type_Id entries win in
        /// TypeCollection over later types with the same id.
        /// </summary>
        private static void Initialize()
        {
            if (LoadDefaultAssemblies)
            {
                AddProtocolAssemblySearchPattern("Brimeto.Types*.dll");
                // Brimeto.Types carries no Protocol attribute, so the search skips it: its value
                // types (TStringA, the type of text log and trace entries, ...) are taken here.
                FindAllValueTypes(typeof(DeviceValueType).Assembly);
            }
            foreach (var pattern in AdditionalAssemblySearchPatterns)
            {
                AddProtocolAssemblySearchPattern(pattern);
            }
                       
            DirectoryInfo[] paths = GetAvaliblePaths();
            if (paths != null)
            {
                IEnumerable<Assembly> assemblies = GetProtocolAssemblies(paths);
                if(assemblies != null)
                {
                    foreach (Assembly assembly in assemblies)
                    {
                        LoadAssembly(assembly);
                    }
                }
            }
        }

        /// <summary>
        /// Uses an ordinal, case-sensitive comparison, so a pattern that differs only in case is
        /// added as a separate entry.
        /// </summary>
        private static void AddProtocolAssemblySearchPattern(string searchPattern)
        {
             foreach(var pattern in ProtocolAssemblySearchPatterns)
             {
                 if(pattern.Equals(searchPattern))
                 {
                     return;
                 }
             }
             ProtocolAssemblySearchPatterns.Add(searchPattern);
        }

        private static void FindAllValueTypes(Assembly assembly)
        {
            FindAssemblyValueTypes(assembly, ValueTypes);
        }

        /// <summary>
        /// Matches by simple type name only, so enums named DeviceType or CapabilityId in any
        /// namespace are registered; EnumTypes is appended to without a duplicate check.
        /// </summary>
        private static void FindAllDeviceTypeEnumTypes(Assembly assembly)
        {
            Type[] assemblyTypes = assembly.GetTypes();
            foreach (var t in assemblyTypes)
            {
                if (t.IsEnum)
                {
                    EnumTypes.Add(t);
                    if (t.Name.Equals("DeviceType"))
                    {

                        DeviceTypeEnumTypes.Add(t);
                    }
                    if (t.Name.Equals("CapabilityId"))
                    {
                        CapabilityIdEnumTypes.Add(t);
                    }
                }
            }
        }

        /// <summary>
        /// Runs once for each ProtocolInterfaceAttribute on the assembly and scans all its types
        /// four times per interface, once for each function kind. An assembly without that
        /// attribute contributes no functions.
        /// </summary>
        private static void FindAllFunctions(Assembly assembly)
        {
            var assemblyInterfaces = assembly.GetCustomAttributes(typeof(ProtocolInterfaceAttribute), false);
            foreach (var attr in assemblyInterfaces)
            {
                var pi = attr as ProtocolInterfaceAttribute;
                if (pi != null)
                {
                    // The id is kept at 16 bits, matching the interface part of a function key.
                    var interfaceId = (ushort)pi.Id;
                    FindFunctions<RequestAttribute>(assembly, interfaceId, RequestFunctions);
                    FindFunctions<ResponseAttribute>(assembly, interfaceId, ResponseFunctions);
                    FindFunctions<DeviceEventAttribute>(assembly, interfaceId, DeviceEventFunctions);
                    FindFunctions<ClientEventAttribute>(assembly, interfaceId, ClientEventFunctions);
                }
            }
        }

        /// <summary>
        /// Creates an instance of every type that carries TAttribute and derives from
        /// DeviceFuncBase, which needs a parameterless constructor, and keeps only those whose
        /// Func_InterfaceId equals inferfaceId. The instance itself is stored as the prototype, and
        /// a key already present keeps its first entry.
        /// </summary>
        private static void FindFunctions<TAttribute>(Assembly assembly, int inferfaceId, FunctionMap functionMap)
        {
            Type[] assemblyTypes = assembly.GetTypes();
            foreach (var t in assemblyTypes)
            {
                var ourFuncAttrs = t.GetCustomAttributes(typeof(TAttribute), false);
                if (ourFuncAttrs.Length > 0 && t.IsSubclassOf(typeof(DeviceFuncBase)))
                {
                    var d = (DeviceFuncBase)Activator.CreateInstance(t);

                    if (d.Func_InterfaceId == inferfaceId)
                    {
                        var key = FunctionMap.GetKey(d.Func_InterfaceId, d.Func_Id);
                        if (!functionMap.ContainsKey(key))
                        {
                            functionMap.Add(key, d);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads each enum named TraceChannel and registers the name and DescriptionAttribute text
        /// of each member under its numeric value. value__ is the instance field every enum has for
        /// its underlying value, so it is skipped; the other fields are the static members, read
        /// with GetValue(null).
        /// </summary>
        private static void FindAllTraceChannels(Assembly assembly)
        {
            Type[] assemblyTypes = assembly.GetTypes();
            foreach (var t in assemblyTypes)
            {
                if (t.Name.Equals("TraceChannel") && t.IsEnum)
                {
                    string desc = "No Description";
                    var traceChannels = t.GetFields();
                    foreach (var traceChannel in traceChannels)
                    {
                        if (!traceChannel.Name.Equals("value__"))
                        {
                            var intVal = traceChannel.GetValue(null);
                            var val = Convert.ToInt32(intVal);
                            var name = traceChannel.Name;

                            foreach (var attr in traceChannel.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false))
                            {
                                desc = ((System.ComponentModel.DescriptionAttribute)attr).Description;
                            }

                            // Casting the int to uint wraps negative values, so -1 becomes
                            // 4294967295; the first channel registered for a key is kept.
                            var key = (uint)val;
                            if (!TraceChannels.ContainsKey(key))
                            {
                                TraceChannels.Add(key, new TraceChannelInfo(name, desc));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only types whose immediate base is VariableType count, so a class derived from such a
        /// subclass is not registered. Each one is instantiated and stored under its Variable_Id,
        /// and the first registration wins.
        /// </summary>
        private static void FindAllVariables(Assembly assembly)
        {
            Type[] assemblyTypes = assembly.GetTypes();
            foreach (var t in assemblyTypes)
            {
                if (t.BaseType == typeof(VariableType))
                {
                    var o = (Activator.CreateInstance(t));
                    if (o is VariableType)
                    {
                        VariableType vt = o as VariableType;

                        if (!Variables.ContainsKey(vt.Variable_Id))
                        {
                            Variables.Add(vt.Variable_Id, vt);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Registers an instance of each type that has DataAttribute declared on it and derives
        /// from DeviceValueType; TypeCollection.Add drops a Type_Id it already holds.
        /// </summary>
        private static void FindAssemblyValueTypes(Assembly assembly, TypeCollection typeCollection)
        {
            Type[] assemblyTypes = assembly.GetTypes();
            foreach (var t in assemblyTypes)
            {
                var ourFuncAttrs = t.GetCustomAttributes(typeof(DataAttribute), false);
                if (ourFuncAttrs.Length > 0 && t.IsSubclassOf(typeof(DeviceValueType)))
                {
                    var d = (DeviceValueType)Activator.CreateInstance(t);

                    typeCollection.Add(d);
                }
            }
        }
    }

    /// <summary>
    /// Dictionary of variable prototypes keyed by 16-bit id. The copy constructor copies the pairs,
    /// so both maps share the same VariableType instances.
    /// </summary>
    public class VariableMap : Dictionary<ushort, VariableType>
    {
        public VariableMap() 
        {

        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="variableMap"></param>
        public VariableMap(VariableMap variableMap) 
        {
            foreach (var p in variableMap)
            {
                Add(p.Key, p.Value);
            }
        }
    }

    /// <summary>
    /// Keys hold a 16-bit interface id in the high half and a 16-bit function id in the low half;
    /// the copy constructor shares the DeviceFuncBase instances.
    /// </summary>
    public class FunctionMap : Dictionary<uint, DeviceFuncBase>
    {
        public FunctionMap()
        {
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="functionMap"></param>
        public FunctionMap(FunctionMap functionMap)
        {
            foreach (var p in functionMap)
            {
                Add(p.Key, p.Value);
            }
        }

        /// <summary>
        /// Example: interface 0x0012 and function 0x0034 give 0x00120034. The shift is done in int,
        /// so interface 0xFFFF yields a negative int, and the uint cast restores the bit pattern
        /// 0xFFFF0000.
        /// </summary>
        public static uint GetKey(ushort interfaceId, ushort functionId)
        {
            return (uint)((interfaceId << 16) | functionId);
        }

        /// <summary>
        /// Reverses GetKey: key 0x00120034 gives 0x0012 here and 0x0034 from GetFunctionId.
        /// </summary>
        public static ushort GetInterfaceId(uint key)
        {
            return (ushort)((key & 0xFFFF0000) >> 16);
        }

        public static ushort GetFunctionId(uint key)
        {
            return (ushort)(key & 0x0000FFFF);
        }
    }

    /// <summary>
    /// List of value type prototypes with a side dictionary keyed by Type_Id. The new members hide
    /// the List ones, so the dictionary stays in step only when calls go through a TypeCollection
    /// reference. Calls through List&lt;DeviceValueType&gt; or its interfaces reach the base
    /// members and leave _lookup unchanged.
    /// </summary>
    public class TypeCollection : List<DeviceValueType>
    {
        private readonly string _name = string.Empty;

        private readonly Dictionary<int, DeviceValueType> _lookup =
            new Dictionary<int, DeviceValueType>();

        public TypeCollection(string name)
        {
            _name = name;
        }

        public TypeCollection(string name, IEnumerable<DeviceValueType> collection)
            : base(collection)
        {
            _name = name;
        }

        public TypeCollection(string name, int capacity)
            : base(capacity)
        {
            _name = name;
        }

        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Exposes the live lookup dictionary rather than a copy; changing it directly puts it out
        /// of step with the list.
        /// </summary>
        public Dictionary<int, DeviceValueType> Types
        {
            get { return _lookup; }
        }

        private void LookupRemove(DeviceValueType type)
        {
            if (_lookup.ContainsKey(type.Type_Id))
            {
                _lookup.Remove(type.Type_Id);
            }
        }

        /// <summary>
        /// Returns a new instance of the registered type, which needs a parameterless constructor,
        /// not the stored prototype; an unknown id gives null.
        /// </summary>
        public DeviceValueType GetItem(int id)
        {
            if (!_lookup.ContainsKey(id))
            {
                return null;
            }

            var o = (Activator.CreateInstance(_lookup[id].GetType()));
            if (o is DeviceValueType)
            {
                return o as DeviceValueType;
            }
            return null;
        }

        public System.Type GetItemType(int id)
        {
            if (!_lookup.ContainsKey(id))
            {
                return null;
            }

            return _lookup[id].GetType();
        }

        public new void Clear()
        {
            _lookup.Clear();
            base.Clear();
        }

        /// <summary>
        /// An item whose Type_Id is already present is ignored, so the first type registered for an
        /// id is kept.
        /// </summary>
        public new void Add(DeviceValueType item)
        {
            if (!_lookup.ContainsKey(item.Type_Id))
            {
                base.Add(item);
                _lookup.Add(item.Type_Id, item);
            }
        }

        public new void AddRange(IEnumerable<DeviceValueType> collection)
        {
            foreach (DeviceValueType item in collection)
            {
                Add(item);
            }
        }

        /// <summary>
        /// Drops the lookup entry for the item's Type_Id, then removes the item from the list and
        /// returns List's result.
        /// </summary>
        public new bool Remove(DeviceValueType item)
        {
            LookupRemove(item);
            return base.Remove(item);
        }

        /// <summary>
        /// An index outside the list is ignored instead of throwing.
        /// </summary>
        public new void RemoveAt(int index)
        {
            if ((0 <= index) && (index < Count))
            {
                var item = this[index];
                LookupRemove(item);
                base.RemoveAt(index);
            }
        }

        /// <summary>
        /// The end is clamped only for clearing lookup entries: with Count 4, index 2 and count 5,
        /// the entries for items 2 and 3 are dropped. base.RemoveRange then gets the original
        /// arguments and applies List's own range checks.
        /// </summary>
        public new void RemoveRange(int index, int count)
        {
            int lastIndex = index + count;
            if ((0 <= index) && (index < Count))
            {
                if (lastIndex > Count)
                {
                    lastIndex = Count;
                }

                for (int i = index; i < lastIndex; i++)
                {
                    var item = this[i];
                    LookupRemove(item);
                }
            }
            base.RemoveRange(index, count);
        }
    }

    /// <summary>
    /// Name and description of one trace channel, as registered by FindAllTraceChannels.
    /// </summary>
    public class TraceChannelInfo
    {
        public string TraceChannelName { get; set; }
        public string TraceChannelDescriptiion { get; set; }

        public TraceChannelInfo(string traceChannelName, string traceChannelDescription)
        {
            TraceChannelName = traceChannelName;
            TraceChannelDescriptiion = traceChannelDescription;
        }
    }


    public class TraceChannelMap : Dictionary<uint, TraceChannelInfo>
    {
        public TraceChannelMap()
        {
        }
    }
}
