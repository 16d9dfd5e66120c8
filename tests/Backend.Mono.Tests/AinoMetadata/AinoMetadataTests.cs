using System;
using System.Linq;
using System.Xml;
using CyviRel.AinoMetadata;
using CyviRel.AinoMetadata.Configuration;
using CyviRel.Extensibility.Framework.IntelligenceServices;
using Newtonsoft.Json;
using CyviRel.Common.Types;
using CyviRel.VAF.Configuration;
using Xunit;

namespace Backend.Mono.Tests.AinoMetadata
{
	/// <summary>028's jobs behind the licences: its service in the intelligence service host, against the LLM service stand-in.</summary>
	public class AinoMetadataTests : IClassFixture<AinoMetadataHost>
	{
		/// <summary>
		/// The customer and invoice number appear as "Name: value" lines, and the text also names
		/// Invoice as its heading.
		/// </summary>
		private const string InvoiceText = "Invoice\nInvoice number: INV-1001\nCustomer: Acme\nThis invoice bills Acme for the services of May.\n";
		private readonly AinoMetadataHost host;

		public AinoMetadataTests(AinoMetadataHost host)
		{
			this.host = host;
		}

		[Fact]
		public void ValueListSyncTaskSendsTheConfiguredListsItemsToTheService()
		{
			host.RunValueListSync();

			// The index is kept per vault GUID. Its entries must be exactly the items of both
			// lists, compared by list ID, item ID and name, in any order.
			var index = host.Llm.ValueListIndex[host.Server.Vault.GetGUID()];
			Assert.Equal(
				host.Customers.Select(c => (100, c.Value, c.Key)).Concat(host.DocumentTypes.Select(d => (101, d.Value, d.Key))).OrderBy(i => i),
				index.Select(i => (i.ValueListId, i.ValueListItemId, i.Name)).OrderBy(i => i));
		}

		[Fact]
		public void SuggestionsForConfiguredPropertiesComeBackThroughTheHost()
		{
			host.RunValueListSync();
			// The document already has the Invoice class, so its restricted invoice number is
			// asked.
			var invoice = host.CreateDocument(InvoiceText, (AinoMetadataHost.DocumentTypeProperty, host.DocumentTypes["Invoice"]));

			var suggestions = host.Suggest(invoice);

			var customer = Assert.Single(suggestions[AinoMetadataHost.CustomerProperty]);
			Assert.Equal(DataType.Lookup, customer.Value.DataType);
			Assert.Equal(host.Customers["Acme"], customer.Value.Value.Lookup.ObjID.ID);
			Assert.Equal("Acme", customer.DisplayValue);
			var number = Assert.Single(suggestions[AinoMetadataHost.InvoiceNumberProperty]);
			Assert.Equal("INV-1001", number.Value.Value.Text);
		}

		[Fact]
		public void SuggestionsOfIntegerRealDateTimeAndYesNoPropertiesComeBackThroughTheHost()
		{
			// The document has no lookups, and each typed property is read from its "Name: value"
			// line.
			var report = host.CreateDocument("Report\nPages: 3\nTotal: 120.5\nDue date: 2025-05-31\nStart time: 14:30\nPaid: yes\n");

			var suggestions = host.Suggest(report);

			// The order follows TypedProperties: Pages, Total, Due date, Start time, Paid.
			var values = AinoMetadataHost.TypedProperties.Select(p => Assert.Single(suggestions[p.Id]).Value).ToArray();
			Assert.Equal(new[] { DataType.Integer, DataType.Real, DataType.Date, DataType.Time, DataType.Boolean }, values.Select(v => v.DataType).ToArray());
			Assert.Equal(3, values[0].Value.Integer);
			Assert.Equal(120.5, values[1].Value.Real);
			Assert.Equal(new DateTime(2025, 5, 31), values[2].Value.Timestamp);
			// The time comes back as a timestamp, so only its time of day is compared.
			Assert.Equal(new TimeSpan(14, 30, 0), values[3].Value.Timestamp.TimeOfDay);
			Assert.True(values[4].Value.Boolean);
		}

		[Fact]
		public void ValueTheObjectAlreadyHasIsNotSuggestedAgain()
		{
			host.RunValueListSync();
			var invoice = host.CreateDocument(InvoiceText,
				(AinoMetadataHost.DocumentTypeProperty, host.DocumentTypes["Invoice"]), (AinoMetadataHost.CustomerProperty, host.Customers["Acme"]));

			var suggestions = host.Suggest(invoice);

			// Acme is already set on the customer property, so it is not suggested again, while
			// the invoice number still is.
			Assert.Empty(suggestions[AinoMetadataHost.CustomerProperty]);
			Assert.Single(suggestions[AinoMetadataHost.InvoiceNumberProperty]);
		}

		[Fact]
		public void ClassDetectionPicksTheClassTheClassifierIsSureOfAndItsRestrictedPropertiesAreAsked()
		{
			host.RunValueListSync();

			var invoice = host.Suggest(host.CreateDocument(InvoiceText));
			var contract = host.Suggest(host.CreateDocument("Contract\nInvoice number: INV-1002\nThis contract binds Globex and its Contract partner.\n"));
			var undecided = host.Suggest(host.CreateDocument("Reference INV-1003: an invoice or a contract for Globex.\n"));

			Assert.Equal(host.DocumentTypes["Invoice"], Assert.Single(invoice[AinoMetadataHost.DocumentTypeProperty]).Value.Value.Lookup.ObjID.ID);
			Assert.Single(invoice[AinoMetadataHost.InvoiceNumberProperty]);
			Assert.Equal(host.DocumentTypes["Contract"], Assert.Single(contract[AinoMetadataHost.DocumentTypeProperty]).Value.Value.Lookup.ObjID.ID);
			Assert.Empty(contract[AinoMetadataHost.InvoiceNumberProperty]);
			// Named once each, neither class reaches the classifier's confidence: no class; the unrestricted property is still asked.
			Assert.Empty(undecided[AinoMetadataHost.DocumentTypeProperty]);
			Assert.Single(undecided[AinoMetadataHost.CustomerProperty]);
		}

		[Fact]
		public void InstanceDashboardRendersTheRequestsPerConfiguredProperty()
		{
			host.RunValueListSync();
			host.Suggest(host.CreateDocument(InvoiceText, (AinoMetadataHost.DocumentTypeProperty, host.DocumentTypes["Invoice"])));

			// The dashboard for the service's own instance must be well-formed XML, or LoadXml
			// throws.
			var dashboard = host.Service.GetDashboardContent(host.Operation, host.Service.InstanceId);

			var xml = new XmlDocument();
			xml.LoadXml(dashboard);
			var text = xml.InnerText;
			Assert.Contains("Aino Metadata", text);
			Assert.Contains("Connected", text);
			Assert.Contains("Invoice number", text);
			Assert.Contains("The invoice's number.", text);
			Assert.Contains("Invoice", xml.SelectSingleNode("//table[@class='properties']").InnerText);
			Assert.Contains("100% (", text);
		}

		[Fact]
		public void ConfigurationWithAnUnresolvedClassificationPropertyFailsValidation()
		{
			var defaults = JsonConvert.DeserializeObject<IntelligenceServiceConfiguration<AinoMetadataConfiguration>>(
				host.Service.GetDefaultConfigurationString(host.Operation, host.Service.InstanceId));
			// The default fact threshold is 0.8, the same value the rules tests give the
			// processor.
			Assert.Equal(0.8, defaults.CustomConfiguration.FactThreshold);


			// An unknown classification property must give an error naming it and a warning that
			// it could not be resolved; the default configuration must give neither.
			var findings = host.Service.ValidateConfiguration(host.Operation, host.Service.InstanceId, host.Configuration("NoSuchProperty"));

			Assert.Contains(findings, f => f.Type == ValidationFindingType.Error && f.Message.Contains("NoSuchProperty"));
			Assert.Contains(findings, f => f.Type == ValidationFindingType.Warning && f.Message.Contains("could not be resolved"));
			Assert.DoesNotContain(host.Service.ValidateConfiguration(host.Operation, host.Service.InstanceId, host.Configuration()),
				f => f.Type == ValidationFindingType.Error || f.Message.Contains("could not be resolved"));
		}
	}
}
