/*
 * Tests the rules behind suggestions without a server. The property configuration hash must be the
 * same for equal configurations and must change with the instruction, the order of the class
 * restrictions and the user availability. A suggestion counts as a fact only when it is above the
 * 0.8 threshold and, for a single-value property, is not contested by another confident value. A
 * lookup suggestion that holds only text does not match the value the object holds.
 */
using System.Collections.Generic;
using System.Linq;
using CyviRel.AinoMetadata;
using CyviRel.AinoMetadata.Configuration;
using CyviRel.Extensibility.IntelligenceServices;
using CyviRel.ServerBackends.Common.Model;
using CyviRel.ServerBackends.Llm.Client.Extract;
using CyviRel.VAF.Configuration.Logging;
using Xunit;

namespace Backend.Mono.Tests.AinoMetadata
{
	/// <summary>The rules 028's suggestions and dashboard rest on: configuration hashes, facts by confidence.</summary>
	public class AinoMetadataRulesTests
	{
		/// <summary>
		/// Property 1021 with the given instruction and its class restrictions in the order given.
		/// </summary>
		private static PropertyConfiguration Configuration(string instruction, params int[] classes)
		{
			var configuration = new PropertyConfiguration { Property = 1021, Instruction = instruction };
			configuration.ClassRestrictions.AddRange(classes.Select(c => new CyviRel.VAF.Configuration.MFIdentifier(c)));
			return configuration;
		}

		[Fact]
		public void EqualConfigurationsHashAlikeAndAnyDifferenceChangesTheHash()
		{
			using (var hasher = new PropertyConfigurationHasher())
			{
				var hash = hasher.GetPropertyConfigurationHash(Configuration("The number.", 1, 2));

				// Every hash has the fixed length of 44 characters.
				Assert.Equal(44, hash.Length);
				Assert.Equal(hash, hasher.GetPropertyConfigurationHash(Configuration("The number.", 1, 2)));
				// Only the trailing period is missing here, yet the hash changes.
				Assert.NotEqual(hash, hasher.GetPropertyConfigurationHash(Configuration("The number", 1, 2)));
				// The same restrictions in the order 2, 1 instead of 1, 2 give another hash, so
				// the order counts.
				Assert.NotEqual(hash, hasher.GetPropertyConfigurationHash(Configuration("The number.", 2, 1)));
				var testUsersOnly = Configuration("The number.", 1, 2);
				testUsersOnly.UserAvailability = PropertyConfiguration.UserAvailabilityType.LimitedToTestGroup;
				Assert.NotEqual(hash, hasher.GetPropertyConfigurationHash(testUsersOnly));
			}
		}

		private static PropertySuggestion Suggestion(int property, PropertyDataType type, double confidence, int item) =>
			new PropertySuggestion { Id = property, Name = "P" + property, DataType = type, ValueListId = 100, ValueListItemId = item, Confidence = confidence };

		/// <summary>
		/// Each distinct property is declared once. Every suggestion is then converted with the
		/// full list and a threshold of 0.8, and the IsFact flags come back in input order.
		/// </summary>
		private static bool[] Facts(params PropertySuggestion[] suggestions)
		{
			var declaration = new IntelligenceServiceDeclaration();
			foreach (var id in suggestions.Select(s => s.Id).Distinct())
				declaration.Suggestions.Add(new MetadataSuggestionDeclaration { Term = "T" + id, PropertyDefId = id });
			var processor = new SuggestionProcessor(LogManager.GetLogger<AinoMetadataRulesTests>(), declaration, suggestions, 0.8);
			return suggestions.Select(s => processor.ConvertSuggestion(s).IsFact).ToArray();
		}

		[Fact]
		public void OnlyAnUncontestedSuggestionAboveTheThresholdIsAFact()
		{
			Assert.Equal(new[] { true }, Facts(Suggestion(1, PropertyDataType.Lookup, 0.81, 1)));
			// Exactly 0.8 is not a fact, so the threshold must be exceeded.
			Assert.Equal(new[] { false }, Facts(Suggestion(1, PropertyDataType.Lookup, 0.8, 1)));
			// Two confident values for one single-value property contest each other; a value below the threshold doesn't.
			Assert.Equal(new[] { false, false }, Facts(Suggestion(1, PropertyDataType.Lookup, 0.9, 1), Suggestion(1, PropertyDataType.Lookup, 0.95, 2)));
			Assert.Equal(new[] { true, false }, Facts(Suggestion(1, PropertyDataType.Lookup, 0.9, 1), Suggestion(1, PropertyDataType.Lookup, 0.5, 2)));
			// A multi-value property takes both.
			Assert.Equal(new[] { true, true }, Facts(Suggestion(1, PropertyDataType.MultiValueLookup, 0.9, 1), Suggestion(1, PropertyDataType.MultiValueLookup, 0.95, 2)));
		}

		[Fact]
		public void ALookupSuggestedByTextOnlyIsNotTheValueTheObjectHas()
		{
			var values = new CyviRelAPI.PropertyValuesClass();
			var value = new CyviRelAPI.PropertyValueClass { PropertyDef = 1 };
			value.TypedValue.SetValue(CyviRelAPI.GalreNixType.MFDatatypeLookup, new CyviRelAPI.LookupClass { ObjectType = 100, Item = 1 });
			values.Add(-1, value);
			// This processor is made without any suggestions.
			var processor = new SuggestionProcessor(LogManager.GetLogger<AinoMetadataRulesTests>(), new IntelligenceServiceDeclaration(), null, 0.8);

			// The suggestion carries list 100 and item 1, which is the value property 1 holds.
			Assert.True(processor.CheckPropertyExistsWithSameValue(Suggestion(1, PropertyDataType.Lookup, 0.9, 1), values));
			// This one has the same property but only TextData and no item ID, so it does not
			// count as the object's value.
			Assert.False(processor.CheckPropertyExistsWithSameValue(new PropertySuggestion { Id = 1, DataType = PropertyDataType.Lookup, TextData = "Acme" }, values));
		}
	}
}
