/*
 * Lets a crawler keep its position as a typed value while the host stores and restores it as a
 * JSON string, so a crawl can be resumed later. The string-based MoveToPosition and
 * GetCurrentPositionAsString wrap the abstract typed members through DeserializePosition and
 * SerializePosition. Both use the same serializer settings, so a string written by one reads back
 * through the other. Subclasses supply the crawl itself: positioning, HasMoreObjects,
 * CanReturnRemovedObjects and GetNextBatch.
 */
using CyviRel.Extensibility.ExternalRepositories;
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
	public abstract class CustomCrawler<TCrawlerPosition> :
		MarshalByRefObject,
		IDeltaCrawler
	{
		/// <summary>
		/// Returns default when parsing fails and errorFunction returns true for the formatted
		/// message; otherwise the caught exception is rethrown with its stack intact.
		/// </summary>
		public static TCrawlerPosition? DeserializePosition( string position, Func<string, ErrorLevel, bool> errorFunction )
		{
			DataContractJsonSerializer serializer = new DataContractJsonSerializer( typeof( TCrawlerPosition ), new DataContractJsonSerializerSettings()
			{
				UseSimpleDictionaryFormat = true
			} );
			using var stream = new MemoryStream( Encoding.UTF8.GetBytes( position ) );
			try
			{
				return (TCrawlerPosition?)serializer.ReadObject( stream );
			}
			catch ( Exception ex )
			{
				if ( errorFunction( string.Format( ErrorStrings.FailedDeserializingCrawlerPosition, ex ), ErrorLevel.DecreaseDepth ) )
				{
					return default;
				}
				throw;
			}
		}

		public static string SerializePosition( TCrawlerPosition position )
		{
			DataContractJsonSerializer serializer = new DataContractJsonSerializer( typeof( TCrawlerPosition ), new DataContractJsonSerializerSettings()
			{
				UseSimpleDictionaryFormat = true
			} );
			using var stream = new MemoryStream();
			serializer.WriteObject( stream, position );
			return Encoding.UTF8.GetString( stream.ToArray() );
		}

		public abstract bool HasMoreObjects { get; }
		public abstract bool CanReturnRemovedObjects { get; }

		public abstract void MoveToPosition( TCrawlerPosition position );

		public abstract void MoveToFirstPosition();
		public abstract void MoveToLatestPosition();
		public abstract TCrawlerPosition GetCurrentPosition();

		/// <summary>
		/// Returns false when deserialization produced null, either from a swallowed parse failure
		/// or a JSON null, and the crawler is not moved.
		/// </summary>
		public bool MoveToPosition( string position )
		{
			var deserializedPosition = DeserializePosition( position, ReportError );
			if ( deserializedPosition == null )
			{
				return false;
			}
			MoveToPosition( deserializedPosition );
			return true;
		}

		public string GetCurrentPositionAsString()
		{
			return SerializePosition( GetCurrentPosition() );
		}

		public abstract CrawlerResponse GetNextBatch( int preferredBatchSize );

		/// <summary>
		/// Default policy used by MoveToPosition(string): a failure is absorbed only when its level
		/// is below ErrorLevel.Error; override it to change which failures are tolerated.
		/// </summary>
		protected virtual bool ReportError( string msg, ErrorLevel errorLevel )
		{
			return errorLevel < ErrorLevel.Error;
		}

		#region IDisposable

		private bool disposedValue;

		/// <summary>
		/// Only records disposal here; subclasses override it to release their own resources, and
		/// the finalizer passes false.
		/// </summary>
		protected virtual void Dispose( bool disposing )
		{
			if ( !disposedValue )
			{
				disposedValue = true;
			}
		}

		~CustomCrawler()
		{
			Dispose( false );
		}

		public void Dispose()
		{
			this.Dispose( true );
			GC.SuppressFinalize( this );
		}

		#endregion
	}
}
