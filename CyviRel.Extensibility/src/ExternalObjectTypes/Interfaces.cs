namespace CyviRel.Extensibility.ExternalObjectTypes
{
	/// <summary>A service that serves external object types (value lists from external sources).</summary>
	public interface IExternalObjectTypeService : Applications.IService
	{
	}

	/// <summary>A connection to the source of an external object type.</summary>
	public interface IExternalObjectTypeConnection
	{
	}

	/// <summary>Context of a call into an external object type service.</summary>
	public interface IExternalObjectTypeOperationContext : Applications.IOperationContext
	{
	}
}
