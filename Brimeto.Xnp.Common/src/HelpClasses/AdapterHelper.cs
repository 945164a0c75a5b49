/*
 * Compares, filters and looks up network adapters by their first usable IPv4 address. GetIpV4
 * picks that address from an adapter's unicast list, and IsAdapterInList and GetDiff use it to
 * find which adapters appear or vanish between two snapshots, matching on address bytes rather
 * than on object identity. FilterNetworkInferfaces narrows a snapshot by interface type and
 * status, with IsAcceptable applying the include and exclude lists. No state is kept between
 * calls, since all methods are static.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace Brimeto.Xnp.Common.HelpClasses
{
    public class AdapterHelper
    {
        /// <summary>
        /// None means the tested adapter had no usable IPv4 address, so no comparison with the list
        /// was made.
        /// </summary>
        public enum AdapterCompare
        {
            None,
            Equal,
            NotEqual
        }

        /// <summary>
        /// Only the first usable IPv4 address counts. A null or empty list gives NotEqual, and list
        /// adapters without such an address are skipped.
        /// </summary>
        public static AdapterCompare IsAdapterInList(NetworkInterface[] adapters, NetworkInterface adapter)
        {
            IPAddress ip = GetIpV4(adapter.GetIPProperties().UnicastAddresses);
            if (ip == null)
                return AdapterCompare.None;
            byte[] addressBytes = ip.GetAddressBytes();
            if (adapters != null && adapters.Length > 0)
                foreach (NetworkInterface nif in adapters)
                {
                    IPAddress ip2 = GetIpV4(nif.GetIPProperties().UnicastAddresses);
                    if (ip2 != null && IsEqualBytes(addressBytes, ip2.GetAddressBytes()))
                        return AdapterCompare.Equal;
                }
            return AdapterCompare.NotEqual;
        }

        /// <summary>
        /// Two nulls count as equal, exactly one null as unequal, and arrays of different length as
        /// unequal.
        /// </summary>
        public static bool IsEqualBytes(byte[] a, byte[] b)
        {
            if (a == null && b == null) 
                return true;
            if (a == null || b == null) 
                return false;
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length; i++)
                if (a[i] != b[i]) 
                    return false;
            return true;
        }

        public static bool IsEqualBytes(byte[] a, byte[] b, byte[] mask)
        {
            if (mask == null)
                return IsEqualBytes(a, b);
            if (a == null && b == null) 
                return true;
            if (a == null || b == null) 
                return false;
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length; i++)
            {
                byte mk = 0xFF;
                if (i < mask.Length)
                    mk = mask[i];
                if ((a[i] & mk) != (b[i] & mk)) 
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Adapters in the new set whose address is absent from the old set go to added, and old
        /// ones absent from the new set go to removed. Adapters with no IPv4 address yield None and
        /// land in neither list. Either list may be null, in which case only the counts are kept.
        /// The lists are appended to, not cleared. The method returns true if anything changed.
        /// </summary>
        public static bool GetDiff(NetworkInterface[] adaptersNew, NetworkInterface[] adaptersOld, List<NetworkInterface> added, List<NetworkInterface> removed)
        {
            int newInList = 0;
            int oldInList = 0;

            if (adaptersNew != null && adaptersNew.Length > 0)
                foreach (NetworkInterface nif in adaptersNew)
                {
                    if (IsAdapterInList(adaptersOld, nif) == AdapterCompare.NotEqual)
                    {
                        newInList++;
                        if (null != added)
                            added.Add(nif);
                    }
                }
            
            if (null != adaptersOld && adaptersOld.Length > 0)
                foreach (NetworkInterface nif in adaptersOld)
                {
                    if (IsAdapterInList(adaptersNew, nif) == AdapterCompare.NotEqual)
                    {
                        oldInList++;
                        if (null != removed)
                            removed.Add(nif);
                    }
                }

            return (newInList > 0 || oldInList > 0) ? true : false;
        }

        /// <summary>
        /// Returns the first IPv4 entry, skipping only the exact addresses IPAddress.Any and
        /// IPAddress.Loopback. Returns null if no entry qualifies.
        /// </summary>
        public static IPAddress GetIpV4(UnicastIPAddressInformationCollection col)
        {
            if (null == col || col.Count == 0)
                return null;
            foreach (UnicastIPAddressInformation uai in col)
                if (uai.Address.AddressFamily == AddressFamily.InterNetwork
                    && !uai.Address.Equals(IPAddress.Any)
                    && !uai.Address.Equals(IPAddress.Loopback))
                {
                    return uai.Address;
                }
            return null;
        }
        
        /// <summary>
        /// Returns the IPv4Mask of the entry whose address bytes equal addressBytes. A null
        /// addressBytes never matches a real address, so the result is null.
        /// </summary>
        public static IPAddress GetIpV4Mask(UnicastIPAddressInformationCollection col, byte[] addressBytes)
        {
            if (null == col || col.Count == 0)
                return null;
            foreach (UnicastIPAddressInformation uai in col)
            {
                if (IsEqualBytes(addressBytes, uai.Address.GetAddressBytes()))
                   return uai.IPv4Mask;
             }
            return null;
        }

        public static IPEndPoint ParseEp(string s)
        {
            try
            {
                string[] a = s.Split(new char[] { ':', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (a.Length != 2)
                    return null;
                IPAddress ip = IPAddress.Parse(a[0]);
                int port = Convert.ToInt32(a[1]);
                return new IPEndPoint(ip, port);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                Console.WriteLine("ArgumetnOutOfRangeException in InstrumentFinder::ParseEP -> " + ex);
            }
            catch (FormatException ex)
            {
                Console.WriteLine("FormatException in InstrumentFinder::ParseEP -> " + ex);
            }
            return null;
        }

        /// <summary>
        /// Finding the type in the list returns isIncludeList, and not finding it returns the
        /// opposite. As a result, an empty include list rejects every type and an empty exclude
        /// list accepts every type.
        /// </summary>
        public static bool IsAcceptable(bool isIncludeList, NetworkInterfaceType nift, NetworkInterfaceType[] list)
        {
            if (null != list && list.Length > 0)
                foreach (NetworkInterfaceType nif in list)
                    if (nif == nift)
                        return isIncludeList;
             return !isIncludeList;
        }

        /// <summary>
        /// When both lists are empty, every type is accepted. Otherwise the type must be in the
        /// include list and must not be in the exclude list.
        /// </summary>
        public static bool IsAcceptable(NetworkInterfaceType nift, NetworkInterfaceType[] includeList, NetworkInterfaceType[] excludeList)
        {
            if ((includeList == null || includeList.Length == 0)
              && (excludeList == null || excludeList.Length == 0))
                return true;
            else
                return IsAcceptable(true, nift, includeList) && IsAcceptable(false, nift, excludeList);
        }

        /// <summary>
        /// Tunnel and loopback adapters are always dropped, and only adapters that are Up are kept.
        /// Null or empty input gives null, but if no adapter passes the result is an empty array.
        /// </summary>
        public static NetworkInterface[] FilterNetworkInferfaces(NetworkInterface[] adapters, NetworkInterfaceType[] includeList, NetworkInterfaceType[] excludeList)
        {
            if (null == adapters || adapters.Length == 0)
                return null;
            List<NetworkInterface> nifs = new List<NetworkInterface>();
            foreach (NetworkInterface ni in adapters)
            {
                if (IsAcceptable(ni.NetworkInterfaceType, includeList, excludeList) 
                    && ni.NetworkInterfaceType != NetworkInterfaceType.Tunnel
                    && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback
                    && ni.OperationalStatus == OperationalStatus.Up)
                {
                    nifs.Add(ni);
                }
            }
            return nifs.ToArray();
        }

        /// <summary>
        /// Returns the first adapter with a matching IPv4 index. Passing -1 matches an adapter
        /// whose properties are unavailable, because GetIpV4Index reports that case as -1.
        /// </summary>
        public static NetworkInterface GetNetIf(int ipV4Index, NetworkInterface[] adapters)
        {
            if (null == adapters || adapters.Length == 0)
                return null;
            foreach (NetworkInterface ifc in adapters)
            {
                if (ipV4Index == GetIpV4Index(ifc))
                    return ifc;
            }
            return null;
        }

        /// <summary>
        /// Returns -1 when the adapter or either properties object is null.
        /// </summary>
        public static int GetIpV4Index(NetworkInterface nif)
        {
            if (null == nif)
                return -1;
            IPInterfaceProperties props = nif.GetIPProperties();
            if (null == props)
                return -1;
            IPv4InterfaceProperties ipProps = props.GetIPv4Properties();
            if (null == ipProps)
                return -1;
            return ipProps.Index;
        }
    }
}
