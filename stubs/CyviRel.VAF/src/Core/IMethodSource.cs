// Stand-in for the vault application framework (see README): an object whose methods the framework
// registers as event handlers (the application itself).
namespace CyviRel.VAF.Core
{
	public interface IMethodSource
	{
	}
}
