/*
 * Tests the repository connector host: mapping a connector declaration's external types and
 * properties to vault types, filtering by file extension, resuming a crawl from given positions,
 * choosing a user's authentication sources, classifying and aggregating connector errors, capping
 * indexing errors, and comparing logical timestamps. Type, Plugins and Response build the inputs.
 * NumberCrawler is an in-memory IFullCrawler that counts MoveToPosition calls, so a test can see
 * when FullCrawler repositions the source. Each fact builds its own objects and shares no state
 * with the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Common.Types;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing;
using Xunit;

namespace Backend.Mono.Tests.ExternalConnectorHost
{
	/// <summary>The rules of the repository connector host that its mapping, crawling, authentication and error handling rest on.</summary>
	public class RepositoryConnectorRulesTests
	{
		/// <summary>
		/// Pairs each external property name with a property definition ID; a null objectTypeId
		/// declares an external type that maps to no vault type.
		/// </summary>
		private static ObjectTypeDeclaration Type(string externalType, int? objectTypeId, params (string Property, int Def)[] properties) =>
			new ObjectTypeDeclaration
			{
				ExternalType = externalType,
				ObjectTypeId = objectTypeId,
				Properties = properties.Select(p => new PropertyDeclaration { ExternalProperty = p.Property, PropertyDefId = p.Def }).ToList()
			};

		[Fact]
		public void ConnectorTypesMapToVaultTypesExactlyFirstThenByWildcard()
		{
			// "Doc" maps exactly to type 0 with Title on definition 1020; "*" is the wildcard for
			// type 5; "Unmapped" has no vault type.
			var mapped = new MappedRepositoryConnectorDeclaration(new RepositoryConnectorDeclaration
			{
				ObjectTypes = { Type("Doc", 0, ("Title", 1020)), Type("*", 5), Type("Unmapped", null) }
			});
			Assert.True(mapped.TryResolveObjectType("Doc", out var doc));
			Assert.Equal(0, doc.ObjectTypeId);
			Assert.Equal("Title", doc.PropertyDefIdToExtPropertyName[1020]);
			// "Folder" has no entry of its own, so it resolves through the wildcard to type 5.
			Assert.True(mapped.TryResolveObjectType("Folder", out var other));
			Assert.Equal(5, other.ObjectTypeId);
			// Types holds only the entries with a vault type, so "Unmapped" is missing; sorting
			// keeps the assertion independent of the order the set comes in.
			Assert.Equal(new[] { "*", "Doc" }, mapped.Types.OrderBy(t => t));

			var withoutWildcard = new MappedRepositoryConnectorDeclaration(new RepositoryConnectorDeclaration { ObjectTypes = { Type("Doc", 0), Type("Unmapped", null) } });
			// With no wildcard to fall back on, an entry with a null type ID counts as unmapped,
			// and an empty name throws instead of returning false.
			Assert.False(withoutWildcard.IsExternalTypeMapped("Unmapped"));
			Assert.Throws<ArgumentException>(() => withoutWildcard.IsExternalTypeMapped(""));
			// Two external properties on the same definition, 1020, within one type make the
			// constructor throw ApplicationException.
			Assert.Throws<ApplicationException>(() => new MappedRepositoryConnectorDeclaration(new RepositoryConnectorDeclaration
			{
				ObjectTypes = { Type("Doc", 0, ("Title", 1020), ("Name", 1020)) }
			}));
			// Declaring the same external type twice also throws ApplicationException, even when
			// the type IDs differ.
			Assert.Throws<ApplicationException>(() => new MappedRepositoryConnectorDeclaration(new RepositoryConnectorDeclaration { ObjectTypes = { Type("Doc", 0), Type("Doc", 1) } }));
		}

		[Fact]
		public void FilteringExcludesTheListedExtensionsAndAllButTheWhitelist()
		{
			// Extension holds a semicolon-separated list matched without regard to case, so
			// "TMP;bak" excludes both "tmp" and "BAK".
			var excluded = new ObjectTypeFilteringOptions(new[] { new ObjectFilteringOption { Extension = "TMP;bak" } }, null);
			Assert.True(excluded.ShouldExcludeByExtension("tmp"));
			Assert.True(excluded.ShouldExcludeByExtension("BAK"));
			Assert.False(excluded.ShouldExcludeByExtension("docx"));

			// The second argument is an allow list: once one is given, every extension it leaves
			// out is excluded, and "PDF" still matches "pdf".
			var whitelisted = new ObjectTypeFilteringOptions(new ObjectFilteringOption[0], new[] { new ObjectFilteringOption { Extension = "pdf" } });
			Assert.False(whitelisted.ShouldExcludeByExtension("PDF"));
			Assert.True(whitelisted.ShouldExcludeByExtension("docx"));

			// An allow list alone enables the filter; an object without an extension is checked like any other.
			Assert.True(whitelisted.Enabled);
			Assert.False(excluded.ShouldExcludeByExtension(null));
		}

		/// <summary>A crawler over numbered objects whose position is the number of objects it has returned.</summary>
		private class NumberCrawler : IFullCrawler
		{
			/// <summary>
			/// Both the number of objects returned so far and the index of the next one; its string
			/// form is the decimal number, which MoveToPosition parses back.
			/// </summary>
			private int position;
			public int Moves { get; private set; }
			/// <summary>
			/// The source holds five objects, numbered 0 to 4.
			/// </summary>
			public bool HasMoreObjects => this.position < 5;
			public bool CanReturnRemovedObjects => false;
			public void MoveToFirstPosition() => this.position = 0;
			public string GetCurrentPositionAsString() => this.position.ToString();
			public void Dispose() { }

			public bool MoveToPosition(string position)
			{
				// Counts every repositioning, whether or not the position parses; a position that
				// does not parse makes the method return false.
				this.Moves++;
				return int.TryParse(position, out this.position);
			}

			public CrawlerResponse GetNextBatch(int preferredBatchSize)
			{
				// The batch is cut at what remains: from position 4 a request for 2 yields only
				// object 4.
				var batch = Enumerable.Range(this.position, Math.Min(preferredBatchSize, 5 - this.position))
					.Select(i => new ObjectVersionIdentity("Doc", i.ToString(), null, 0)).ToList();
				this.position += batch.Count;
				return new CrawlerResponse { NewAndModifiedObjects = batch };
			}
		}

		[Fact]
		public void CrawlerResumesAtThePositionTheServerGivesAndRefusesUnknownOnes()
		{
			var source = new NumberCrawler();
			// FullCrawler wraps the source; each GetNextBatch takes the position the caller last
			// got from GetCurrentPosition.
			var crawler = new FullCrawler(source);
			crawler.MoveToFirstPosition();
			var start = crawler.GetCurrentPosition();
			// The source already stands at the start, so this batch of objects 0 and 1 moves
			// nothing.
			Assert.Equal(new[] { "0", "1" }, crawler.GetNextBatch(start, 2).NewAndModifiedObjects.Select(o => o.Id));
			var next = crawler.GetCurrentPosition();
			Assert.Equal(new[] { "2", "3" }, crawler.GetNextBatch(next, 2).NewAndModifiedObjects.Select(o => o.Id));

			// The server asks again from a position it kept (a batch it did not take): the crawler goes back there.
			Assert.Equal(new[] { "2", "3" }, crawler.GetNextBatch(next, 2).NewAndModifiedObjects.Select(o => o.Id));
			// Only the repeated request from position 2 moved the source, back from 4, so Moves is
			// 1; requests made in order cost no move.
			Assert.Equal(1, source.Moves);
			Assert.True(crawler.HasMoreObjects(crawler.GetCurrentPosition()));
			// Checking HasMoreObjects at the current position also leaves the source where it is.
			Assert.Equal(1, source.Moves);
			// A position the source cannot parse is refused with InvalidCrawlerPositionException,
			// and a default Position is refused with ArgumentNullException.
			Assert.Throws<InvalidCrawlerPositionException>(() => crawler.GetNextBatch(StatefulCrawler.Position.Create("unknown"), 2));
			Assert.Throws<ArgumentNullException>(() => crawler.GetNextBatch(default(StatefulCrawler.Position), 2));
		}

		/// <summary>
		/// Ignores the reason and always offers a single plugin named "Password".
		/// </summary>
		private static PluginInfoCollection Plugins(AuthenticationReason reason) => new PluginInfoCollection { new PluginInfo { Name = "Password" } };

		/// <summary>
		/// A response naming the configuration the user authenticated with.
		/// </summary>
		private static ExtensionAuthenticationResponse Response(string configuration) => new ExtensionAuthenticationResponse { ConfigurationName = configuration };

		[Fact]
		public void UsersAuthenticateFromTheSourcesTheirKindAllows()
		{
			// With user interaction allowed and an explicit login, AskUser is the only source left
			// of FromVault | AskUser.
			var asked = ExtendedEffectiveUser.CreateIndividualUser(7, AuthenticationSourceKind.FromVault | AuthenticationSourceKind.AskUser, ExplicitLogin.Yes, DenyUserInteraction.No, Plugins);
			Assert.True(asked.HasSingleAuthenticationSourceOf(AuthenticationSourceKind.AskUser));
			Assert.Equal(ExplicitLogin.Yes, asked.ExplicitLogin);

			// Without explicit login and with interaction denied, only FromVault is left, and an
			// error from it is thrown.
			var silent = ExtendedEffectiveUser.CreateIndividualUser(7, AuthenticationSourceKind.FromVault | AuthenticationSourceKind.AskUser, ExplicitLogin.No, DenyUserInteraction.Yes, Plugins);
			Assert.True(silent.HasSingleAuthenticationSourceOf(AuthenticationSourceKind.FromVault));
			Assert.Equal(OnError.Throw, silent.GetOnErrorForBehaviour(AuthenticationSourceKind.FromVault));

			// With both sources kept, an error from the vault is marked Retry instead of thrown.
			var both = ExtendedEffectiveUser.CreateIndividualUser(7, AuthenticationSourceKind.FromVault | AuthenticationSourceKind.AskUser, ExplicitLogin.No, DenyUserInteraction.No, Plugins);
			Assert.Equal(OnError.Retry, both.GetOnErrorForBehaviour(AuthenticationSourceKind.FromVault));
			Assert.False(both.HasValidAuthenticationData);
			// A response for "Other", which no offered plugin has, leaves the data invalid; a
			// "Password" response makes it valid and narrows the sources to FromVault alone.
			both.UpdateAuthenticationResponseAndSource(Response("Other"), false);
			Assert.False(both.HasValidAuthenticationData);
			both.UpdateAuthenticationResponseAndSource(Response("Password"), true);
			Assert.True(both.HasValidAuthenticationData);
			Assert.True(both.HasSingleAuthenticationSourceOf(AuthenticationSourceKind.FromVault));

			// A user whose only source is PassedAsParameter fails at creation with
			// AuthenticationFailedException.
			Assert.Throws<AuthenticationFailedException>(() =>
				ExtendedEffectiveUser.CreateIndividualUser(7, AuthenticationSourceKind.PassedAsParameter, ExplicitLogin.No, DenyUserInteraction.No, Plugins));
			// A background user needs no authentication, counts as valid from the start, and
			// equals the vault-specific indexer special user with ID int.MinValue.
			var background = ExtendedEffectiveUser.CreateBackgroundUser(reason => new PluginInfoCollection());
			Assert.False(background.IsAuthenticationRequired);
			Assert.True(background.HasValidAuthenticationData);
			Assert.Equal(new EffectiveUser(ExtensionAuthenticationSpecialUserType.VaultSpecificIndexerUser, int.MinValue), background);
		}

		[Fact]
		public void ConnectorErrorsAreClassifiedByTheirType()
		{
			// NotFound and Canceled create their own exception types, and an inner exception is
			// accepted; ConnectorException creates a generic exception that carries its type;
			// Retry has no exception and throws ArgumentException.
			Assert.IsType<NotFoundException>(ErrorType.NotFound.CreateException("gone"));
			Assert.IsType<CancelledException>(ErrorType.Canceled.CreateException("stop", new TimeoutException()));
			var generic = ErrorType.ConnectorException.CreateException("failed");
			Assert.Equal(ErrorType.ConnectorException, generic.ErrorType);
			Assert.Throws<ArgumentException>(() => ErrorType.Retry.CreateException("again"));

			// An aggregate takes a shared type only when every inner exception agrees: two
			// NotFound exceptions give NotFound.
			var allMissing = new AggregateConnectorException(new AggregateException(new NotFoundException("a"), new NotFoundException("b")));
			Assert.Equal(ErrorType.NotFound, allMissing.ErrorType);
			Assert.True(allMissing.IsNotFound());
			// A mix falls back to ConnectorException, but the aggregate still reports invalid
			// credentials, because one inner exception is AuthenticationFailedException.
			var mixed = new AggregateConnectorException(new AggregateException(new NotFoundException("a"), new AuthenticationFailedException("b")));
			Assert.Equal(ErrorType.ConnectorException, mixed.ErrorType);
			Assert.True(mixed.AreCredentialsInvalid());
			Assert.True(mixed.HasExceptionOfType<AuthenticationFailedException>());
			// ParseErrorType applies the same rule to a plain AggregateException, including one
			// that holds a non-connector exception.
			Assert.Equal(ErrorType.ConnectorException,
				AggregateConnectorException.ParseErrorType(new AggregateException(new NotFoundException("a"), new InvalidOperationException())));
		}

		[Fact]
		public void IndexingKeepsErrorsUpToOnePastTheLimitAndSkipsMissingObjectsUnlessAllAreReported()
		{
			// With a limit of 1 at level ObjectInvalid, the NotFound error is accepted but not
			// kept, "a" and "b" fill the limit plus one, and "c" returns false, which leaves 2
			// errors.
			var errors = new IndexingErrors(1, ErrorReportingLevel.ObjectInvalid);
			Assert.True(errors.AddError(new NotFoundException("missing")));
			Assert.True(errors.AddError(new InvalidOperationException("a")));
			Assert.True(errors.AddError(new InvalidOperationException("b")));
			Assert.False(errors.AddError(new InvalidOperationException("c")));
			Assert.Equal(2, errors.Errors.Count);

			var all = new IndexingErrors(-1, ErrorReportingLevel.All);
			var identity = new ObjectVersionIdentity("Doc", "1", null, 0);
			// Successful data passes through and the error responses move into Errors in order; at
			// level All the NotFound error is kept with its message, and a bare AccessDenied type
			// becomes AccessDeniedException.
			var results = all.CollectAndFilterErrors(new[]
			{
				new ObjectVersionDataResponse(identity, new ObjectVersionData(identity)),
				new ObjectVersionDataResponse(identity, new ErrorInfo(ErrorType.NotFound, "Not there.")),
				new ObjectVersionDataResponse(identity, ErrorType.AccessDenied),
			}).ToList();
			Assert.Single(results);
			Assert.IsType<NotFoundException>(all.Errors[0]);
			Assert.Equal("Not there.", all.Errors[0].Message);
			Assert.IsType<AccessDeniedException>(all.Errors[1]);
		}

		[Fact]
		public void IndexingTimestampsCompareExactlyAndCopyApart()
		{
			var timestamp = new LogicalTimestamp(new LogicalTimestampString { CreatedAtUtc = new DateTime(2024, 1, 1), Timestamp = "{\"Version\":2}" });
			// The copy constructor takes the timestamp's type and string value.
			var copy = new LogicalTimestamp(timestamp);
			Assert.True(copy.Equals(timestamp, LogicalTimestamp.TimestampComparison.Exact));
			// Moving the copy back one minute breaks the Exact comparison, which shows that the
			// copy holds its own string value rather than sharing the original's.
			copy.Value.String.CreatedAtUtc = copy.Value.String.CreatedAtUtc.AddMinutes(-1);
			Assert.False(copy.Equals(timestamp, LogicalTimestamp.TimestampComparison.Exact));
			// A timestamp with content is not a baseline; a default timestamp, or one that has
			// only the StringBasic type set, is.
			Assert.False(timestamp.IsBaseline(LogicalTimestampType.StringBasic));
			Assert.True(new LogicalTimestamp().IsBaseline(LogicalTimestampType.StringBasic));
			Assert.True(new LogicalTimestamp { TimestampType = LogicalTimestampType.StringBasic }.IsBaseline(LogicalTimestampType.StringBasic));
		}
	}
}
