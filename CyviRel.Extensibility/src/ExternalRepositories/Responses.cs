using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;

namespace CyviRel.Extensibility.ExternalRepositories
{
	/// <summary>Kinds of errors of a connector. Each has the spellings its callers use.</summary>
	public enum ErrorType
	{
		ConnectorException = 0,
		GenericError = ConnectorException,
		NotFound = 1,
		ET_NOT_FOUND = NotFound,
		ObjectNotFound = NotFound,
		RepositoryObjectNotFound = NotFound,
		AccessDenied = 2,
		AuthenticationFailed = 3,
		InvalidPassword = AuthenticationFailed,
		Canceled = 4,
		InvisibleObject = 5,
		OptionalError = 6,
		Retry = 7,
		ET_TRANSIENT_NOT_FOUND = 8,
		ET_INVALID_ARGUMENT = 9,
		ObjectDestroyed = 10,
		IndexingFailed = 11,
		RepositoryObjectNotValid = 12,
		Data = 13,
		Modification = 14,
	}

	public static class ErrorTypeExtensions
	{
		/// <summary>Does the error end the session (a new one may succeed)?</summary>
		public static bool IsSessionTransient(this ErrorType errorType) =>
			errorType == ErrorType.AuthenticationFailed || errorType == ErrorType.Retry || errorType == ErrorType.ET_TRANSIENT_NOT_FOUND;
	}

	/// <summary>Why an operation on one item failed.</summary>
	[Serializable]
	public class ErrorInfo
	{
		public ErrorInfo(ErrorType type, string message = null, Exception exception = null)
		{
			this.Type = type;
			this.Message = message ?? exception?.Message;
			this.Exception = exception;
		}

		public ErrorType Type { get; }
		public string Message { get; }
		public Exception Exception { get; }

		public override string ToString() => this.Message == null ? this.Type.ToString() : this.Type + ": " + this.Message;
	}

	/// <summary>The answer for one item of a request: its result or its error.</summary>
	public interface IResponse
	{
		Identity RequestedIdentity { get; }
		ErrorInfo Error { get; }
		object Result { get; }
		bool Successful { get; }
	}

	/// <summary>Makes the error answer for an item.</summary>
	public interface IResponseFactory<TIdentity, TResponse>
	{
		TResponse CreateErrorResponse(TIdentity requestedIdentity, ErrorInfo error);
	}

	/// <summary>An answer with a typed result.</summary>
	[Serializable]
	public abstract class Response<TIdentity, TResult> : IResponse
		where TIdentity : Identity
		where TResult : class
	{
		protected Response(TIdentity requestedIdentity, TResult result)
		{
			this.RequestedIdentity = requestedIdentity;
			this.Result = result;
		}

		protected Response(TIdentity requestedIdentity, ErrorInfo error)
		{
			this.RequestedIdentity = requestedIdentity;
			this.Error = error;
		}

		public TIdentity RequestedIdentity { get; }
		public TResult Result { get; }
		public ErrorInfo Error { get; }
		public bool Successful => this.Error == null;

		Identity IResponse.RequestedIdentity => this.RequestedIdentity;
		object IResponse.Result => this.Result;
	}

	[Serializable]
	public class ObjectVersionDataResponse : Response<ObjectVersionIdentity, ObjectVersionData>
	{
		public ObjectVersionDataResponse(ObjectVersionIdentity requestedIdentity, ObjectVersionData result) : base(requestedIdentity, result)
		{
		}

		public ObjectVersionDataResponse(ObjectVersionIdentity requestedIdentity, ErrorInfo error) : base(requestedIdentity, error)
		{
		}

		public ObjectVersionDataResponse(ObjectVersionIdentity requestedIdentity, ErrorType error) : base(requestedIdentity, new ErrorInfo(error))
		{
		}
	}

	public enum UnavailabilityReason
	{
		None = 0,
		NoAccess = 1,
	}

	/// <summary>An object after an operation that changed it.</summary>
	[Serializable]
	public class UpdatedObjectVersionDataResponse : ObjectVersionDataResponse
	{
		public UpdatedObjectVersionDataResponse(ObjectVersionIdentity requestedIdentity, ObjectVersionData result) : base(requestedIdentity, result)
		{
		}

		public UpdatedObjectVersionDataResponse(ObjectVersionIdentity requestedIdentity, ErrorInfo error) : base(requestedIdentity, error)
		{
		}

		/// <summary>Why the object can't be seen after the operation, if it can't.</summary>
		public UnavailabilityReason UnavailabilityReason { get; set; }
	}

	[Serializable]
	public class UpdatedObjectVersionDataResponseCollection : List<UpdatedObjectVersionDataResponse>
	{
		public UpdatedObjectVersionDataResponseCollection()
		{
		}

		public UpdatedObjectVersionDataResponseCollection(IEnumerable<UpdatedObjectVersionDataResponse> responses) : base(responses)
		{
		}
	}

	/// <summary>The objects an operation changed, and the error that stopped it, if one did.</summary>
	[Serializable]
	public class ObjectOperationResult
	{
		public ObjectOperationResult(IEnumerable<UpdatedObjectVersionDataResponse> objectVersionData, Exception exception)
		{
			this.ObjectVersionData = new UpdatedObjectVersionDataResponseCollection(objectVersionData);
			this.Exception = exception;
		}

		public UpdatedObjectVersionDataResponseCollection ObjectVersionData { get; }
		public Exception Exception { get; }
	}

	[Serializable]
	public class FolderDataResponse : Response<FolderIdentity, FolderData>
	{
		public FolderDataResponse(FolderIdentity requestedIdentity, FolderData result) : base(requestedIdentity, result)
		{
		}

		public FolderDataResponse(FolderIdentity requestedIdentity, ErrorInfo error) : base(requestedIdentity, error)
		{
		}
	}

	/// <summary>Whether the user sees a version of an object, and which is the latest version the user sees.</summary>
	[Serializable]
	public class VersionVisibilityCheckResponse : Response<ObjectVersionIdentity, ObjectVersionIdentity>
	{
		private VersionVisibilityCheckResponse(ObjectVersionIdentity requestedIdentity, bool visible, ObjectVersionIdentity latestVisibleVersionIdentity)
			: base(requestedIdentity, latestVisibleVersionIdentity)
		{
			this.Visible = visible;
		}

		public VersionVisibilityCheckResponse(ObjectVersionIdentity requestedIdentity, ErrorInfo error) : base(requestedIdentity, error)
		{
		}

		public bool Visible { get; }
		public ObjectVersionIdentity LatestVisibleVersionIdentity => this.Result;

		/// <summary>The latest visible version's information, where the connector gives it.</summary>
		public ObjectVersionInfo LatestVisibleVersion { get; set; }

		public static VersionVisibilityCheckResponse CreateVisible(ObjectVersionIdentity requestedIdentity, ObjectVersionIdentity latestVisibleVersionIdentity) =>
			new VersionVisibilityCheckResponse(requestedIdentity, true, latestVisibleVersionIdentity);

		/// <summary>The version is gone, but the object can still be seen.</summary>
		public static VersionVisibilityCheckResponse CreateVisibleAsMissingVersion(ObjectVersionIdentity requestedIdentity) =>
			new VersionVisibilityCheckResponse(requestedIdentity, true, null);

		public static VersionVisibilityCheckResponse CreateObjectNotVisible(ObjectVersionIdentity requestedIdentity) =>
			new VersionVisibilityCheckResponse(requestedIdentity, false, null);
	}

	/// <summary>Whether the user may read a file version.</summary>
	[Serializable]
	public class FileAccessCheckResponse : Response<ObjectFileVersionIdentity, ObjectFileVersionIdentity>
	{
		public FileAccessCheckResponse(ObjectFileVersionIdentity requestedIdentity, bool readAccessAllowed) : base(requestedIdentity, requestedIdentity)
		{
			this.ReadAccessAllowed = readAccessAllowed;
		}

		public FileAccessCheckResponse(ObjectFileVersionIdentity requestedIdentity, ErrorInfo error) : base(requestedIdentity, error)
		{
		}

		public bool ReadAccessAllowed { get; }

		public static FileAccessCheckResponse CreateReadDenied(ObjectFileVersionIdentity requestedIdentity) => new FileAccessCheckResponse(requestedIdentity, false);
	}

	/// <summary>Turns a set of answers into results.</summary>
	public static class ResponseExtensions
	{
		/// <summary>The results of the answers; an answer with an error throws it.</summary>
		public static IEnumerable<TResult> Unwrap<TResponse, TResult>(this IEnumerable<TResponse> responses, Func<TResponse, TResult> getResult)
			where TResponse : IResponse
		{
			foreach (var response in responses)
			{
				if (!response.Successful)
					throw response.Error.Exception ?? new ConnectorException(response.Error.Type, response.Error.Message ?? response.Error.Type.ToString());
				yield return getResult(response);
			}
		}

		public static IEnumerable<TResponse> WhereSuccessful<TResponse>(this IEnumerable<TResponse> responses)
			where TResponse : IResponse =>
			responses.Where(response => response.Successful);
	}
}
