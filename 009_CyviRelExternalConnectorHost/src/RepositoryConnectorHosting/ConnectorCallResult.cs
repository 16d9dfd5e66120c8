/*
 * Records what a connector call did to objects so that object events can be raised. Results of an
 * operation name objects surely updated and objects possibly changed. ConnectorCallResult pairs
 * the connector's identity of an object version before and after the call with the vault's ObjVer
 * for each side, plus the call's error. Its ConstructFrom factories derive both ObjVers through
 * the connection context. An absent or failed side stays null.
 */
using System;
using System.Collections.Generic;
using CyviRel.Common.Types;
using CyviRel.Extensibility.ExternalRepositories;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	/// <summary>The operation whose results raise object events.</summary>
	public enum ConnectorOperationForEvents
	{
		/// <summary>
		/// Zero is the value of an operation never set.
		/// </summary>
		Undefined = 0,
		GetObjectData,
		GetFolderContents,
		GetFolderData,
		GetVersionVisibilityToUser,
		CheckOut,
		CheckIn,
		UndoCheckout,
		DeleteObjects,
		DestroyObjects,
		UndeleteObjects,
		RenameObject,
		RenameFile,
	}

	/// <summary>The objects an operation changed for sure, and those it may have changed.</summary>
	public interface IConnectorOperationResultForEvents<out TResponse>
		where TResponse : class, IResponse
	{
		/// <summary>
		/// Objects the operation surely changed.
		/// </summary>
		IEnumerable<TResponse> UpdatedObjects { get; }
		/// <summary>
		/// Objects it may have changed, whose state is not known from the result alone.
		/// </summary>
		IEnumerable<TResponse> PotentiallyChangedObjects { get; }
		ConnectorOperationForEvents Operation { get; }
		Type ResponseType { get; }
	}

	/// <summary>An object before and after a connector call, in the connector's and in the vault's identities.</summary>
	public class ConnectorCallResult : IResponse
	{
		/// <summary>
		/// Only this constructor sets ModificationOrder. It passes no current ObjVer, so
		/// CurrentObjVer stays null even when a current identity is given.
		/// </summary>
		public ConnectorCallResult(ObjVer objectVersion, ObjectVersionIdentity originalObjectVersionIdentity, ObjectVersionIdentity currentObjectVersionIdentity, long? modificationOrder, ErrorInfo error)
			: this(objectVersion, originalObjectVersionIdentity, null, currentObjectVersionIdentity, error)
		{
			this.ModificationOrder = modificationOrder;
		}

		public ConnectorCallResult(ObjVer originalObjVer, ObjectVersionIdentity originalObjectVersionIdentity, ObjVer currentObjVer, ObjectVersionIdentity currentObjectVersionIdentity, ErrorInfo error)
		{
			this.OriginalObjVer = originalObjVer;
			this.OriginalObjectVersionIdentity = originalObjectVersionIdentity;
			this.CurrentObjVer = currentObjVer;
			this.CurrentObjectVersionIdentity = currentObjectVersionIdentity;
			this.Error = error;
		}

		public ObjVer OriginalObjVer { get; }
		public ObjVer CurrentObjVer { get; }
		public ObjectVersionIdentity OriginalObjectVersionIdentity { get; }
		public ObjectVersionIdentity CurrentObjectVersionIdentity { get; }
		public long? ModificationOrder { get; }
		public ErrorInfo Error { get; }
		/// <summary>
		/// Depends only on Error, not on which identities are set.
		/// </summary>
		public bool Successful => this.Error == null;

		/// <summary>Is the object another one after the call (its id changed)?</summary>
		public bool HasIdentityChanged =>
			this.OriginalObjectVersionIdentity != null && this.CurrentObjectVersionIdentity != null &&
			!ObjectIdentity.EqualityComparer.Equals(this.OriginalObjectVersionIdentity, this.CurrentObjectVersionIdentity);

		/// <summary>
		/// Lets the host's generic response handling, such as ErrorHelper.ThrowIfFailed, treat this
		/// as a response: the original identity is the one asked for, and the current identity is
		/// the result.
		/// </summary>
		Identity IResponse.RequestedIdentity => this.OriginalObjectVersionIdentity;
		object IResponse.Result => this.CurrentObjectVersionIdentity;

		/// <summary>
		/// Both sides are known and the call succeeded, so no error is kept.
		/// </summary>
		public static ConnectorCallResult ConstructFrom(RepositoryConnectionContext context, ObjectVersionIdentity original, ObjectVersionIdentity current) =>
			new ConnectorCallResult(ToObjVer(context, original), original, ToObjVer(context, current), current, null);

		/// <summary>
		/// Result.Identity is read only when the response succeeded; on failure the current side is
		/// null and the response's error is kept.
		/// </summary>
		public static ConnectorCallResult ConstructFrom(RepositoryConnectionContext context, ObjectVersionDataResponse response) =>
			new ConnectorCallResult(ToObjVer(context, response.RequestedIdentity), response.RequestedIdentity,
				response.Successful ? ToObjVer(context, response.Result.Identity) : null, response.Successful ? response.Result.Identity : null, response.Error);

		/// <summary>
		/// The current side is the latest version the user can see, or null when the response has
		/// none.
		/// </summary>
		public static ConnectorCallResult ConstructFrom(RepositoryConnectionContext context, VersionVisibilityCheckResponse response) =>
			new ConnectorCallResult(ToObjVer(context, response.RequestedIdentity), response.RequestedIdentity,
				ToObjVer(context, response.LatestVisibleVersionIdentity), response.LatestVisibleVersionIdentity, response.Error);

		/// <summary>The vault's identity of the version; an object of an unmapped type keeps its item id only.</summary>
		private static ObjVer ToObjVer(RepositoryConnectionContext context, ObjectVersionIdentity identity)
		{
			// A missing identity gives a missing ObjVer, so an absent side stays null.
			if (identity == null)
				return null;
			// Only an identity whose type the connection's declaration maps gets a full ObjVer
			// with its version.
			if (!string.IsNullOrEmpty(identity.Type) && context.MappedDeclaration.TryResolveObjectType(identity.Type, out _))
				return identity.ToObjVer(context);
			// Otherwise the version is not kept: the ObjVer is the item's id with the latest
			// version.
			return new ObjVer(identity.TryGetObjId(context), ObjVerVersion.Latest());
		}
	}
}
