/*
 * Gives COM clients a class whose two interface calls pass straight to its own MfServerAdapterImpl
 * instance, and whose construction registers the shared assembly resolver.
 */
using System;
using System.Runtime.InteropServices;

namespace CyviRel.DeclConfig.Mds.Adapter
{
    [ComVisible(true)]
    [Guid("3de4302b-bd8f-5087-b24b-f6877f8e48b0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CoMfServerAdapter : IMfServerAdapter
    {
        private MfServerAdapter.MfServerAdapterImpl adapterImpl = new MfServerAdapter.MfServerAdapterImpl();

        /// <summary>
        /// Each new instance adds the same handler again, so several instances leave several
        /// identical subscriptions on the domain.
        /// </summary>
        public CoMfServerAdapter()
        {
            // Ensure dependent assemblies are loaded from the folder we are in.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolver.AssemblyResolveFromCurrentDomain);
        }

        /// <summary>
        /// The session id arrives from COM as a SAFEARRAY of unsigned bytes.
        /// </summary>
        public void YieldDeclMds([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] byte[] sessionId, string localGrpcPort)
        {
            this.adapterImpl.YieldDeclMds(sessionId, localGrpcPort);
        }

        public void DeployDeclMds()
        {
            this.adapterImpl.DeployDeclMds();
        }
    }
}
