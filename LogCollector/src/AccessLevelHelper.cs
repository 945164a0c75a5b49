using Brimeto.Core.CommonTypes;

namespace LogCollector
{
    /// <summary>
    /// Answers the instrument's unlock challenge when the connection asks for an access level.
    /// The rule the instrument checks the key against is not part of this program: the key
    /// given back is the challenge (seed) itself, unchanged.
    /// </summary>
    public static class AccessLevelHelper
    {
        public static uint GetKey(InstrumentAccessLevel accessLevel, uint seed)
        {
            return seed;
        }
    }
}
