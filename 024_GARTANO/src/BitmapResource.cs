namespace GARTANO
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;

    // In order to use the information returned by the resulting 
    // unmanaged DLL we need this class to access its resource(s).
    internal class BitmapResource
    {
        // The variable that controls the resource ID.
        private uint m_resourceID;

        // BITMAP structure.
        private struct BITMAPFILEHEADER
        {
            public ushort bfType;
            public uint bfSize;
            public ushort bfReserved1;
            public ushort bfReserved2;
            public uint bfOffset;
        };
        private BITMAPFILEHEADER m_bmpHeader;

        // A bitmap whose data we want to put into a managed structure.
        private byte[] m_buffer;

        // Returns a structure that has original bitmap header data,
        // unaltered, and with information about the resource ID.
        public BitmapResource(string file, uint resourceID)
        {
            if (!File.Exists(file))
            {
                throw new System.ArgumentException("File does not exist: " + file);
            }

            m_resourceID = resourceID;

            using FileStream filestr = new FileStream(file, FileMode.OpenOrCreate, FileAccess.Read);
            long cb = filestr.Length;
            byte[] bm = new byte[cb];

            if (filestr.Read(bm, 0, (int)cb) == 0)
            {
                throw new System.SystemException("Could not read the file.");
            }

            GCHandle pinnedBitmapBytes = GCHandle.Alloc(bm, GCHandleType.Pinned);
            IntPtr pBitmapBytes = pinnedBitmapBytes.AddrOfPinnedObject();
            Int32 index = 0;

            #region BITMAPFILEHEADER initialization

            BITMAPFILEHEADER bmpHeader;

            bmpHeader.bfType = (ushort)System.Runtime.InteropServices.Marshal.ReadInt16(pBitmapBytes, index);
            index += sizeof(System.UInt16);
            bmpHeader.bfSize = (uint)System.Runtime.InteropServices.Marshal.ReadInt32(pBitmapBytes, index);
            index += sizeof(System.UInt32);
            bmpHeader.bfReserved1 = (ushort)System.Runtime.InteropServices.Marshal.ReadInt16(pBitmapBytes, index);
            index += sizeof(System.UInt16);
            bmpHeader.bfReserved2 = (ushort)System.Runtime.InteropServices.Marshal.ReadInt16(pBitmapBytes, index);
            index += sizeof(System.UInt16);
            bmpHeader.bfOffset = (uint)System.Runtime.InteropServices.Marshal.ReadInt32(pBitmapBytes, index);
            index += sizeof(System.UInt32);
            pinnedBitmapBytes.Free();

            m_bmpHeader = bmpHeader;

            #endregion

            m_buffer = new byte[cb - index];

            Array.Copy(bm, index, m_buffer,
                0, cb - index);
        }

		///////////////////////////////////////////////////////////////////////
		// This returns the serialized bitmap that will be saved as
		// a resource with DotNet.
		public byte[] SerializeForResourceDLL()
        {
            return m_buffer;
        }

		public uint ResourceID
		{
			get { return m_resourceID; }
		}
    }
}
