namespace CyviRel.Extensibility.Applications
{
	/// <summary>
	/// The server's services to an application.
	/// </summary>
	public interface IServerAccess
	{
	}
}
