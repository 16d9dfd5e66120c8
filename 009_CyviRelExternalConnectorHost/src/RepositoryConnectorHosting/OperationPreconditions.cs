using CyviRel.Common.Types.Acl;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	/// <summary>
	/// Specifies required conditions for certain operation.
	/// </summary>
	public class OperationPreconditions
	{
		/// <summary>
		/// Gets precondition set for operation that does not require anything else, but a valid context.
		/// </summary>
		public static OperationPreconditions None => new OperationPreconditions{ RequiredAccess = ObjectAccess.None, CheckFiltering = false };

		/// <summary>
		/// Gets precondition set for Editing operation.
		/// </summary>
		public static OperationPreconditions Edit => new OperationPreconditions { RequiredAccess = ObjectAccess.Edit, CheckFiltering = true };

		/// <summary>
		/// Gets precondition set for deleting operation.
		/// </summary>
		public static OperationPreconditions Delete => new OperationPreconditions { RequiredAccess = ObjectAccess.Delete, CheckFiltering = true };

		/// <summary>
		/// Gets precondition set for reading operation.
		/// </summary>
		public static OperationPreconditions Read => new OperationPreconditions { RequiredAccess = ObjectAccess.Read, CheckFiltering = true };

		/// <summary>
		/// Gets or sets the required access.
		/// </summary>
		public ObjectAccess RequiredAccess { get; set; }

		/// <summary>
		/// Gets or sets if the object should be checked if the connection settings has filtering for them.
		/// </summary>
		/// <remarks><para>If true, the filtering is performed.</para>
		/// <para>If the properties defining the object has changed (e.g. class and non-unique properties),
		/// and the change results in the object being filtered by the existing settings, calling an operation that has <see cref="CheckFiltering"/>
		/// set to true, the operation fails with Record Not Found exception.</para></remarks>
		public bool CheckFiltering { get; set; }
	}
}
