namespace CyviRel.DeclConfig.Mds.Adapter
{
    using System;
    using System.Runtime.InteropServices;


	#region IMfServerAdapter

	/// <summary> 
	/// Interface presented from the server adapter doing pass through calls to the .NET implementation.
	/// </summary>
	[Guid("ec0fbf88-1197-5722-830a-509a69f1963b")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMfServerAdapter
    {
        /// <summary>
        /// Marshalling attributes must match those on the implementing class, or the COM layout
        /// differs.
        /// </summary>
        void YieldDeclMds([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] byte[] sessionId, string localGrpcPort);
        void DeployDeclMds();

    }

	#endregion

}
