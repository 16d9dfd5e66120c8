// Stand-in for the vault server's COM API (see README): the server and client application classes. As in
// COM interop, the interface is created with `new` through its coclass, so only the *Class type has a
// constructor (022 keeps those out of what scripts may construct). No member is called yet.
using System.Runtime.InteropServices;

namespace CyviRelAPI
{
	[ComImport, Guid("0b3c6a52-7d1e-4f0a-9c61-2f7e4e1d5a01"), CoClass(typeof(CyviRelServerApplicationClass))]
	public interface CyviRelServerApplication
	{
	}

	public class CyviRelServerApplicationClass : CyviRelServerApplication
	{
	}

	[ComImport, Guid("0b3c6a52-7d1e-4f0a-9c61-2f7e4e1d5a02"), CoClass(typeof(CyviRelClientApplicationClass))]
	public interface CyviRelClientApplication
	{
	}

	public class CyviRelClientApplicationClass : CyviRelClientApplication
	{
	}
}
