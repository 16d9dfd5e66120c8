/*
 * Removes duplicate identities from a crawler batch and reports them. The first result seen for an
 * identity is kept, and each later one is sent as a warning and traced. After a batch that had
 * duplicates, the unique identities are traced too, a summary warning is sent and the trace is
 * flushed.
 */
using CyviRel.Extensibility.ExternalRepositories;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
	public static class IndexingHelper
	{
		public static IReadOnlyList<TResultObject> EnsureUniqueResults<TResultObject>(IReadOnlyList<TResultObject> results, string connectionId, LoggingOptions loggingOptions, RepositoryConnectorHost host )
		 where TResultObject : IndexingResult
		{
			Dictionary<ObjectIdentity, TResultObject> unique = new Dictionary<ObjectIdentity, TResultObject>( ObjectIdentity.EqualityComparer );
			int ogSize = results.Count;
			bool tracedDuplicates = false;
			foreach ( var result in results )
			{
				// The first occurrence wins here, unlike GetUniqueObjectsStable, which keeps the
				// last.
				if ( unique.ContainsKey( result.ObjectIdentity ) )
				{
					host.ApplicationHost.ErrorReporter.ReportWarning( connectionId, string.Format( 
						ErrorStrings.CrawlerReturnedDuplicate, 
						host.GetVaultGuid(), 
						result.ObjectIdentity.ToString(),
						ogSize, 
						unique.Count ) );
					// The trace headers are written only before the first duplicate, each followed
					// by an indent, so the duplicate list is nested beneath them.
					if ( !tracedDuplicates )
					{
						var guid = host.GetVaultGuid().Replace( "{", "" ).Replace( "}", "" );
						TraceHelper.TraceError(
							loggingOptions, connectionId,
							$"Crawler of the vault \"{guid}\" returned a duplicate." );
						TraceHelper.Indent();
						TraceHelper.TraceError(
							loggingOptions, connectionId,
							$"Duplicates from the crawler:" );
						TraceHelper.Indent();
					}
					TraceHelper.TraceError( loggingOptions, connectionId, result.ObjectIdentity );
					tracedDuplicates = true;
				}
				else
				{
					unique[ result.ObjectIdentity ] = result;
				}
			}

			if ( tracedDuplicates )
			{
				TraceHelper.Unindent();

				TraceHelper.TraceError(
					loggingOptions, connectionId,
					$"Unique objects from the crawler:" );
				TraceHelper.Indent();

				TraceHelper.TraceErrors( loggingOptions, connectionId, unique.Keys );

				TraceHelper.Unindent();

				host.ApplicationHost.ErrorReporter.ReportWarning( connectionId, string.Format(
					ErrorStrings.CrawlerReturnedDuplicatesSummary,
					host.GetVaultGuid(),
					ogSize,
					unique.Count ) );

				TraceHelper.Unindent();
				TraceHelper.Unindent();

				TraceHelper.TryFlush( connectionId, host.ApplicationHost.ErrorReporter );
			}

			// The input list is returned as is when nothing was dropped; with 5 results and 2
			// duplicates, 3 remain and a new list of the kept values is returned.
			if ( unique.Count != results.Count )
			{
				return unique.Values.ToList();
			}

			return results;
		}
	}
}
