/*
 * Declares the native entry points, all in one library, that create, use and delete the cloud
 * writer and point list; each returned IntPtr is an opaque handle that the matching delete
 * function releases.
 */
using System;
using System.Runtime.InteropServices;

namespace RWCXWrapper
{
    class RWCXPInvoker
    {
        const string RWCXCSWRAPPER = "RWCXCSWrapper.dll";

        /// <summary>
        /// The file name is sent as a UTF-16 string, matching CharSet.Unicode.
        /// </summary>
        [DllImport(RWCXCSWRAPPER, CharSet = CharSet.Unicode, EntryPoint = "CSharp_new_RWCXCloudWriter")]
        internal static extern IntPtr new_RWCXCloudWriter(
            [MarshalAs(UnmanagedType.LPWStr)]string fileName);

        [DllImport(RWCXCSWRAPPER, EntryPoint = "CSharp_delete_RWCXCloudWriter")]
        internal static extern void delete_RWCXCloudWriter(IntPtr cloudWriter);

        /// <summary>
        /// With default marshaling the bool return is read as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport(RWCXCSWRAPPER, EntryPoint = "CSharp_RWCXCloudWriter_AddPointToCloud")]
        internal static extern bool RWCXCloudWriter_AddPointToCloud(IntPtr cloudWriter, IntPtr pointList);

        [DllImport(RWCXCSWRAPPER, EntryPoint = "CSharp_new_PointList")]
        internal static extern IntPtr new_PointList();

        [DllImport(RWCXCSWRAPPER, EntryPoint = "CSharp_delete_PointList")]
        internal static extern void delete_PointList(IntPtr intPtr);

        [DllImport(RWCXCSWRAPPER, EntryPoint = "CSharp_PointList_AddPoint")]
        internal static extern void PointList_AddPoint(IntPtr intPtr, float x, float y, float z, byte r, byte g, byte b);
    }
}
