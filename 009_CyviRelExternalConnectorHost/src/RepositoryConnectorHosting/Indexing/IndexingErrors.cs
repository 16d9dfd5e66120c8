/*
 * Collects the errors from one indexing batch up to a limit, and filters failed responses out of
 * result streams while recording their errors. Exceptions pass through CrossDomainException.Clean
 * before they are stored. ReportingLevel decides whether not-found errors are kept.
 */
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
	public class IndexingErrors
	{
		public IReadOnlyList<Exception> Errors => errors;

		public int ErrorLimit { get; private set; }
        public ErrorReportingLevel ReportingLevel { get; private set; }

		public IndexingErrors( int errorLimit, ErrorReportingLevel reportingLevel )
		{
			ErrorLimit = errorLimit;
            ReportingLevel = reportingLevel;
        }

		public bool Any()
		{
			return errors.Any();
		}

		/// <summary>
		/// Stops at the first refused error, so once the limit is reached the rest of the sequence
		/// is not examined.
		/// </summary>
		public void AddErrors( IEnumerable<Exception> errors )
		{
			foreach ( var error in errors )
			{
				if ( !AddError( error ) )
				{
					return;
				}
			}
		}

        public bool AddError( Exception error )
		{
			// A limit of -1 turns the check off; otherwise, once the list holds more than
			// ErrorLimit entries, nothing more is added and false is returned.
			if ( ErrorLimit != -1 && errors.Count > ErrorLimit )
			{
				return false;
            }
            // Not-found errors are kept only when the reporting level is All; otherwise dropped,
            // without stopping AddErrors.
            if ( ErrorHelper.HasException<NotFoundException>( error ) && ReportingLevel > ErrorReportingLevel.All )
            {
                return true;
            }
			errors.Add( CrossDomainException.Clean( error ) );
			return true;
		}

		/// <summary>
		/// Lazy: errors are recorded only as the caller enumerates, and the AddError result is
		/// ignored, so iteration carries on past the limit while only successful results are
		/// yielded.
		/// </summary>
		public IEnumerable<TResult> CollectAndFilterErrors<TResult>( IEnumerable<TResult> results )
			where TResult : IResponse
		{
			foreach ( var result in results )
			{
				if ( result.Successful )
				{
					yield return result;
				}
				else
				{
					var errorInfo = result.Error;
					var error = errorInfo.Exception;
					// A failed response without an exception gets one created from its error type,
					// using the message, or the type's name when the message is empty.
					if ( error == null )
					{
						if ( !string.IsNullOrEmpty( errorInfo.Message ) )
						{
							error = errorInfo.Type.CreateException(errorInfo.Message);
						}
						else
						{
							error = errorInfo.Type.CreateException(errorInfo.Type.ToString());
						}
					}
					AddError( error );
				}
			}
		}

		private List<Exception> errors = new List<Exception>();
	}
}
