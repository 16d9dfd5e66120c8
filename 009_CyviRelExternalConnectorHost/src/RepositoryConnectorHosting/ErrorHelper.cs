using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyviRel.Common.Types.Acl;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions;
using ApplicationErrors = CyviRel.Extensibility.Applications.ErrorHelper;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	/// <summary>What a failed attempt to open a session leads to: the error is thrown, or the next source of authentication is tried (again).</summary>
	public enum OnError
	{
		Throw = 0,
		Retry = 1,
		Retake = 2,
	}

	/// <summary>How the host treats the errors of connector answers.</summary>
	public static class ErrorHelper
	{
		/// <summary>What a failed answer leads to.</summary>
		public enum OnError
		{
			/// <summary>Every error is thrown.</summary>
			AlwaysThrow = 0,

			/// <summary>No error is thrown; the answers keep them.</summary>
			Continue = 1,

			/// <summary>A missing object is kept as an answer; other errors are thrown.</summary>
			ContinueWithNotFound = 2,

			/// <summary>Errors are thrown, except those of several errors (an aggregate), which are kept.</summary>
			ThrowAndSilenceAggregates = 3,
		}

		public static bool IsLikelyExternallyTransientError(Exception ex) => ex != null && ApplicationErrors.IsLikelyExternallyTransientError(ex);

		public static bool HasException<TException>(Exception ex) => ApplicationErrors.HasException<TException>(ex);

		public static bool TryGetMFilesError(Exception ex, out int errorCode) => ApplicationErrors.TryGetMFilesError(ex, out errorCode);

		/// <summary>Throws the answer's error if it failed and the behavior says so.</summary>
		public static void ThrowIfFailed(IResponse response, ObjectAccess requiredAccess, OnError onError)
		{
			if (response.Successful || onError == OnError.Continue)
				return;
			if (onError == OnError.ContinueWithNotFound && response.Error.Type == ErrorType.NotFound)
				return;
			if (onError == OnError.ThrowAndSilenceAggregates && response.Error.Exception is AggregateConnectorException)
				return;
			if (response.Error.Type == ErrorType.NotFound || response.Error.Type == ErrorType.ObjectDestroyed)
				ThrowExceptionForMissingObject(response, requiredAccess);
			throw ToException(response.Error);
		}

		public static void ThrowIfFailed<TResponse>(IEnumerable<TResponse> responses, ObjectAccess requiredAccess, OnError onError)
			where TResponse : IResponse
		{
			foreach (var response in responses)
				ThrowIfFailed(response, requiredAccess, onError);
		}

		/// <summary>Throws that the object of the answer is missing (keeping the connector's exception inside).</summary>
		public static void ThrowExceptionForMissingObject(IResponse response, ObjectAccess requiredAccess) =>
			throw new NotFoundException(
				$"The object {response.RequestedIdentity} was not found ({requiredAccess} access was required).", response.Error?.Exception);

		/// <summary>The answers, with each error turned into an error of the given type.</summary>
		public static IEnumerable<TResponse> ConvertErrorsTo<TIdentity, TResponse>(IEnumerable<TResponse> responses, ErrorType errorType, IResponseFactory<TIdentity, TResponse> factory)
			where TIdentity : Identity
			where TResponse : IResponse
		{
			foreach (var response in responses)
			{
				yield return response.Successful
					? response
					: factory.CreateErrorResponse((TIdentity)response.RequestedIdentity, new ErrorInfo(errorType, response.Error.Message, response.Error.Exception));
			}
		}

		/// <summary>The task, with a failed authentication turned into denied access.</summary>
		public static Task<TResult> ConvertAuthenticationFailureToAccessDenied<TResult>(Task<TResult> task, string message) =>
			task.ContinueWith(previous =>
			{
				if (previous.IsFaulted)
				{
					var error = previous.Exception.InnerExceptions.Count == 1 ? previous.Exception.InnerException : previous.Exception;
					if (HasException<AuthenticationFailedException>(error))
						throw new AccessDeniedException(message, error);
					throw error;
				}
				return previous.Result;
			}, TaskContinuationOptions.ExecuteSynchronously);

		private static Exception ToException(ErrorInfo error)
		{
			if (error.Exception != null)
				return error.Exception;
			var message = error.Message ?? error.Type.ToString();
			switch (error.Type)
			{
				case ErrorType.ConnectorException:
				case ErrorType.NotFound:
				case ErrorType.AccessDenied:
				case ErrorType.AuthenticationFailed:
				case ErrorType.Canceled:
				case ErrorType.InvisibleObject:
					return error.Type.CreateException(message);
				default:
					return new ConnectorException(error.Type, message);
			}
		}
	}
}
