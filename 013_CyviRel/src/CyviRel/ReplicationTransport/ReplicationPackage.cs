/*
 * Defines the package data handed to COM clients: a status enum, a struct pairing a package name
 * with that status, and a list interface over such structs. The struct's sequential, Unicode,
 * Pack=1 layout, with the name marshalled as LPWStr, fixes the memory shape that native callers
 * see.
 */
using System;

namespace CyviRel.ReplicationTransport
{
    /// <summary>
    /// Replication package status
    /// </summary>
    [System.Runtime.InteropServices.Guid("80974048-3146-55DA-BA18-C7A2B31155D9")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public enum ReplicationPackageStatus
    {
        /// <summary>
        /// Values are explicit so that COM clients see stable numbers; because ImportedNext is 0, a
        /// default-initialized ReplicationPackageInfo reports ImportedNext.
        /// </summary>
        ImportedNext = 0,
        InQueue = 1,
        Failed = 2
    }

    /// <summary>
    /// Contains replication package information 
    /// </summary>
    [System.Runtime.InteropServices.Guid("D2DEB6B6-6F69-555A-B662-BF4641508D71")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode, Pack = 1)]
    public struct ReplicationPackageInfo
    {
        /// <summary>
        /// The package name.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        public string packageName;

        /// <summary>
        /// The package status.
        /// </summary>
        public ReplicationPackageStatus packageStatus;
    }

    /// <summary>
    /// Implements a list of <see cref="ReplicationPackageInfo"/>.
    /// </summary>
    [System.Runtime.InteropServices.Guid("15D3F35D-E8C8-50A6-9587-3C580546832F")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IReplicationPackageList
    {
        int Count { get; }

        void Add(ReplicationPackageInfo value);

        /// <summary>
        /// The indexer is read-write, so an entry can be replaced in place by its position.
        /// </summary>
        ReplicationPackageInfo this[int index] { get; set; }

        /// <summary>
        /// Returns the whole list as one array, so a caller does not need to index item by item.
        /// </summary>
        ReplicationPackageInfo[] GetAllItems();
    }
}
