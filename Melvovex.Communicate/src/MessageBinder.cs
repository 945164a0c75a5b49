using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;

namespace Melvovex.Communicate
{
    /// <summary>
    /// Resolves only the types that the connector's messages carry: the messages of this assembly,
    /// the program's message definitions (MessageDefine), and primitive values, strings, streams
    /// and arrays of them. Any other type read from a channel throws.
    /// </summary>
    internal sealed class MessageBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Assembly assembly;
            switch (new AssemblyName(assemblyName).Name)
            {
                case "mscorlib":
                    assembly = typeof(object).Assembly;
                    break;
                case "Melvovex.Communicate":
                    assembly = typeof(MessageBinder).Assembly;
                    break;
                case "MessageDefine":
                    assembly = Assembly.Load(assemblyName);
                    break;
                default:
                    throw new SerializationException($"\"{typeName}, {assemblyName}\" is no message type.");
            }

            var type = assembly.GetType(typeName, true);

            var element = type;
            while (element.HasElementType)
            {
                element = element.GetElementType();
            }

            if (element.IsGenericType ||
                (element.Assembly == typeof(object).Assembly && !element.IsPrimitive &&
                 element != typeof(string) && element != typeof(Stream) && element != typeof(MemoryStream)))
            {
                throw new SerializationException($"\"{typeName}, {assemblyName}\" is no message type.");
            }

            return type;
        }
    }
}
