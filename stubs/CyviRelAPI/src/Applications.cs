// Stand-in for the vault server's COM API (see README): the server and client application classes. The code
// names them only (022 keeps them out of what scripts may construct); no member is called yet.
namespace CyviRelAPI
{
	public class CyviRelServerApplication
	{
	}

	public class CyviRelServerApplicationClass : CyviRelServerApplication
	{
	}

	public class CyviRelClientApplication
	{
	}

	public class CyviRelClientApplicationClass : CyviRelClientApplication
	{
	}
}
