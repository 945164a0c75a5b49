// Stand-in for the maker's SSI SDK (Brimeto.Ssi.Interfaces.Diagnostics): raw diagnostic commands.
namespace Brimeto.Ssi.Interfaces.Diagnostics
{
    public interface ISsiDiagnostics : ISsiInterface
    {
        byte[] SendGetCommand(uint id, byte[] command, uint responseId);

        void SendSetCommand(uint id, byte[] command, uint responseId);
    }
}
