/*
 * Collects connector results and builds error responses for them. ResponseFactory exposes shared
 * factories that create an error response for an object version or folder identity, for use by
 * helpers such as ErrorHelper.ConvertErrorsTo. ResultProcessorBase is a collection that gathers
 * connector results through AddRange and holds the connector context set by SetContext. Converting
 * the results and handling failures are left to subclasses.
 */
using CyviRel.Extensibility.ExternalRepositories;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    internal static class ResponseFactory
    {
		/// <summary>
		/// The factories keep no state, so one shared instance per response type is held in a
		/// static readonly field.
		/// </summary>
		public static readonly IResponseFactory<ObjectVersionIdentity, ObjectVersionDataResponse> ObjectVersionDataResponse = new ObjectVersionDataResponseFactory();

		private class ObjectVersionDataResponseFactory : IResponseFactory<ObjectVersionIdentity, ObjectVersionDataResponse>
        {
			public ObjectVersionDataResponse CreateErrorResponse(ObjectVersionIdentity requestedIdentity, ErrorInfo error)
			{
				return new ObjectVersionDataResponse(requestedIdentity, error);
			}
		}

		public static readonly IResponseFactory<FolderIdentity, FolderDataResponse> FolderDataResponse = new FolderDataResponseFactory();

		private class FolderDataResponseFactory : IResponseFactory<FolderIdentity, FolderDataResponse>
        {
            public FolderDataResponse CreateErrorResponse(FolderIdentity requestedIdentity, ErrorInfo error)
			{
				return new FolderDataResponse(requestedIdentity, error);
			}
		}
    }

	internal abstract class ResultProcessorBase<TConnectorIdentity, TConnectorResult, TMFilesResult> : Collection<TConnectorResult>, IResultProcessor<TConnectorIdentity, TConnectorResult, TMFilesResult>
        where TConnectorResult : class
    {
		#region IResultProcessor<TConnectorResult,TMFilesResult>
		public abstract IEnumerable<TMFilesResult> Convert(Func<IEnumerable<TConnectorResult>, RepositoryConnectorContext, IEnumerable<TMFilesResult>> converter);
        public abstract void ThrowIfFailed(CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.ErrorHelper.OnError onError);
        #endregion

        /// <summary>
        /// This stays null until SetContext is called; nothing here checks that it was set before
        /// Convert uses it.
        /// </summary>
        protected RepositoryConnectorContext Context { get; private set; }

        /// <summary>
        /// A readonly list of results
        /// </summary>
        public IReadOnlyCollection<TConnectorResult> Results => this;

        /// <summary>
        /// Adds the results one at a time through Add, so each item goes through the collection's
        /// normal insertion path. The method is virtual, so a subclass may replace it.
        /// </summary>
        public virtual void  AddRange(IEnumerable<TConnectorResult> results)
        {
	        foreach (TConnectorResult result in results) 
            {
                this.Add(result);
            }
        }

        public void SetContext(RepositoryConnectorContext context)
        {
	        this.Context = context;
        }
    }
}
