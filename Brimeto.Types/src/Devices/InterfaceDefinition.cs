/*
 * Pairs an interface number with its name, both fixed by the constructor and exposed read-only;
 * DeviceDefinitionGeneral builds these when interfaces are added.
 */
namespace Brimeto.Types.Devices
{
	/// <summary>
	/// Interface definition
	/// </summary>
	public class InterfaceDefinition
	{
		private int interfaceId;
		private string interfaceName = string.Empty;

		public InterfaceDefinition(int interfaceId, string interfaceName)
		{
			this.interfaceId = interfaceId;
			this.interfaceName = interfaceName;
		}

		public int InterfaceId
		{
			get { return interfaceId; }
		}

		public string InterfaceName
		{
			get { return interfaceName; }
		}
	}
}
