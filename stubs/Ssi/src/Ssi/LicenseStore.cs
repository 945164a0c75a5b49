// Stand-in for the maker's SSI SDK (Brimeto.Ssi.Portable.Licensing): the licence store of drivers.
// There is no licence service here, so no licence is ever granted.
namespace Brimeto.Ssi.Portable.Licensing
{
    internal static class LicenseStore
    {
        /// <summary>
        /// True when the licence of the given name is granted to the application. No licence service is
        /// reachable, so the answer is always no.
        /// </summary>
        public static bool IsGranted(Brimeto.Ssi.Core.Portable.IIsvDetails application, string licenseName)
        {
            return false;
        }
    }
}
