using System.Collections.Generic;
using System.Runtime.InteropServices;
using CyviRel.Common.Definitions;

namespace CyviRel.ReplicationTransport
{
    /// <summary>
    /// The list of external packages that <see cref="IReplicationTransport.GetExternalDirectories"/> returns.
    /// </summary>
    [ComVisible(true)]
    [Guid(ComGuids.CLSID_STRING_MFReplicationPackageList)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ReplicationPackageList : IReplicationPackageList
    {
        private readonly List<ReplicationPackageInfo> items = new List<ReplicationPackageInfo>();

        public int Count => items.Count;

        public void Add(ReplicationPackageInfo value) => items.Add(value);

        /// <summary>
        /// An index outside 0 to Count-1 throws ArgumentOutOfRangeException from the underlying
        /// list.
        /// </summary>
        public ReplicationPackageInfo this[int index]
        {
            get => items[index];
            set => items[index] = value;
        }

        /// <summary>
        /// Returns a new array, so changes to it leave the list untouched.
        /// </summary>
        public ReplicationPackageInfo[] GetAllItems() => items.ToArray();
    }
}
