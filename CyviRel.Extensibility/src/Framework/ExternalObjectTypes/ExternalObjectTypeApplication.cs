namespace CyviRel.Extensibility.Framework.ExternalObjectTypes
{
	/// <summary>A vault application whose services are external object type services.</summary>
	public abstract class ExternalObjectTypeApplication : Applications.VaultApplication
	{
	}
}
