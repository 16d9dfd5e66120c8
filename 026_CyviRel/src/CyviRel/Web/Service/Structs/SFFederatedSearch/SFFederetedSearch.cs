/*
 * XML-serializable types for a federated search: an OpenSearch description document advertising a
 * search URL and record types, and an RSS result document holding search items. SFSearchUrl builds
 * its URL template from SFConfiguration.URL_SEARCHQUERYPARAM. OpenSearchDescription and
 * OpenSearchResult register namespace prefixes in their constructors so XmlSerializer writes
 * "sfdc" and "opensearch" prefixes instead of generated ones. Members marked XmlIgnore, together
 * with SFUserFilters, SFSearchConfiguration and SearchParams, hold settings and query state that
 * never appear in the XML.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Xml.Serialization;

namespace CyviRel.Web.Service.Structs.SFFederatedSearch
{
	/// <summary>
	/// Written as the Url element with the attributes type, sfdc:maxTotalResults and template.
	/// </summary>
	[Serializable]
	public class SFSearchUrl
	{
		[XmlAttribute("type")]
		public string UrlType {get; set;}

		[XmlAttribute("maxTotalResults", Namespace = "http://salesforce.com/2016/federatedsearch/1.0")]
		public int MaxTotalResults { get; set; }

		[XmlAttribute("template")]
		public string UrlTemplate { get; set; }

		[XmlIgnore]
		public string UserFiledinSearchParam {get ; set;}

		/// <summary>
		/// Builds the search URL template from the base URL and the format string, with the user
		/// field placed in the user placeholder. Any extra query string is appended with an
		/// ampersand.
		/// </summary>
		public SFSearchUrl(string baseUrl, int maxTotalResults, string userFiledinSearchParam, string queryString, string type= "application/rss+xml")
		{
			this.UrlType = type;
			this.MaxTotalResults = maxTotalResults;
			// Doubled braces in the format string survive string.Format as single braces and {0}
			// becomes the user field. With baseUrl "base" and field "userId" the template starts
			// "base/REST/OpenSearch?q={searchTerms}&type={sfdc:recordType}&user={sfdc:userId}&start={startIndex?}".
			// A null or empty queryString adds nothing.
			this.UrlTemplate = baseUrl + string.Format(SFConfiguration.URL_SEARCHQUERYPARAM, userFiledinSearchParam);

			if(!string.IsNullOrEmpty(queryString))
				this.UrlTemplate += "&" + queryString;

		}

		/// <summary>
		/// XmlSerializer needs a parameterless constructor to create instances while reading.
		/// </summary>
		public SFSearchUrl()
		{
		}
	}

	/// <summary>
	/// One Field element in the sfdc namespace, with name, type and sortable attributes; ID is not
	/// serialized.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName = "Field", Namespace = "http://salesforce.com/2016/federatedsearch/1.0")]
	public class SFFieldsofRecordType
	{
		[XmlIgnore]
		public int ID { get; set; }

		[XmlAttribute("name")]
		public string Name { get; set; }

		[XmlAttribute("type")]
		public string Type { get; set; }

		[XmlAttribute("sortable")]
		public bool Sortable { get; set; }

		public SFFieldsofRecordType(string name, string type, bool sortable)
		{
			this.Name = name;
			this.Type = type;
			this.Sortable = sortable;
		}

		public SFFieldsofRecordType()
		{ }
	}

	[Serializable]
	[XmlRoot(ElementName = "RecordType", Namespace = "http://salesforce.com/2016/federatedsearch/1.0")]
	public class RecordType
	{
		[XmlIgnore]
		public int ID { get; set; }

		[XmlAttribute("name")]
		public string Name { get; set; }

		/// <summary>
		/// An XmlElement list has no wrapper element, so each field is written as a repeated Field
		/// child directly under RecordType.
		/// </summary>
		[XmlElement(ElementName = "Field", Namespace = "http://salesforce.com/2016/federatedsearch/1.0")]
		public List<SFFieldsofRecordType> Fields { get; set; }
	}

	[Serializable]
	[XmlRoot(ElementName = "OpenSearchDescription", Namespace = "http://a9.com/-/spec/opensearch/1.1/")]
	public class OpenSearchDescription
	{
		[XmlElement(ElementName = "ShortName")]
		public string ShortName { get; set; }

		[XmlElement(ElementName = "Contact")]
		public string Contact { get; set; }

		[XmlElement(ElementName = "Url")]
		public SFSearchUrl Url { get; set; }

		/// <summary>
		/// An XmlArray list gets a RecordTypes wrapper around its RecordType items; with IsNullable
		/// a null list is written as an empty element marked xsi:nil.
		/// </summary>
		[XmlArray(ElementName = "RecordTypes", IsNullable = true, Namespace= "http://salesforce.com/2016/federatedsearch/1.0")]
		public List<RecordType> RecordTypes { get; set; }

		[XmlElement(ElementName = "Attribution")]
		public string Attribution { get; set; }

		[XmlElement(ElementName = "InputEncoding")]
		public string InputEncoding { get; set; }

		[XmlElement(ElementName = "OutputEncoding")]
		public string OutputEncoding { get; set; }

		[XmlElement(ElementName = "version", Namespace = "http://salesforce.com/2016/federatedsearch/1.0")]
		public int Version { get; set; }

		[XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();

		/// <summary>
		/// DateTimePattern and SearchInPattern are kept out of the XML and only carry
		/// configuration.
		/// </summary>
		[XmlIgnore]
		public string DateTimePattern { get; set; }

		[XmlIgnore]
		public char SearchInPattern { get; set; }

		public OpenSearchDescription()
		{
			xmlns.Add("sfdc", "http://salesforce.com/2016/federatedsearch/1.0");
		}
	}

	public class SFUserFilters
	{
		public int ContactOT { get; set; }
		public int ProfilePD { get; set; }
		public string SearchResultTitle { get; set; }
		public string SearchResultVersion { get; set; }
	}

	public class SFSearchConfiguration
	{
		public SFSearchConfiguration() { }
		public OpenSearchDescription openSearchDescription {get; set;}
		public SFUserFilters userFilters { get; set; }

	}

	public static class SFConfiguration
	{
		public const string URL_CONTENTTYPE = "application/rss+xml";
		/// <summary>
		/// Doubled braces are escapes for string.Format, and {0} is the only format slot; the
		/// record type placeholder is spliced in from RECORDTYPE.
		/// </summary>
		public static string URL_SEARCHQUERYPARAM = @"/REST/OpenSearch?q={{searchTerms}}&type={{"+ RECORDTYPE + @"}}&user={{sfdc:{0}}}&start={{startIndex?}}&num={{count?}}&sf={{sfdc:sortField?}}&sd={{sfdc:sortDirection?}}";

		public const string OBJECTID = @"sfdc:displayId";
		public const string OBJECTTYPE = @"sfdc:type";
		public const string OBJECTVERSION = @"sfdc:version";
		public const string FILEEXTENSION = @"sfdc:format";
		public const string OBJECTFILESIZE = @"sfdc:size";
		public const string TITLE = @"title";
		public const string OBJECTGUID = @"guid";
		public const string CLASSOFOBJECT = @"sfdc:documentType";
		public const string DESCRIPTION = @"description";
		public const string MODIFIEDDATE = @"pubDate";
		public const string CREATEDDATE = @"createdDate";
		public const string RECORDTYPE = @"sfdc:recordType";
	}

	/// <summary>
	/// The rss root element with a version attribute and one channel; both namespace prefixes are
	/// declared so result items and paging elements can use them.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName = "rss")]
	public class OpenSearchResult
	{
		[XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();

		public OpenSearchResult()
		{
			xmlns.Add("sfdc", "http://salesforce.com/2016/federatedsearch/1.0");
			xmlns.Add("opensearch", "http://a9.com/-/spec/opensearch/1.1/");
		}

		[XmlAttribute("version")]
		public string Version { get; set; }

		[XmlElement(ElementName = "channel")]
		public SearchResult SearchResults { get; set; }
	}

	[Serializable]
	public class SearchResult
	{
		[XmlElement(ElementName = "title")]
		public string SearchTitle { get; set; }

		[XmlElement(ElementName = "link")]
		public string TargetUrl { get; set; }

		[XmlElement(ElementName = "description")]
		public string SearchDescription { get; set; }

		/// <summary>
		/// totalResults, startIndex and itemPerPage are in the OpenSearch namespace, so they are
		/// written with the opensearch prefix declared on the root.
		/// </summary>
		[XmlElement(ElementName = "totalResults", Namespace = "http://a9.com/-/spec/opensearch/1.1/")]
		public int SearchTotalResult { get; set; }

		[XmlElement(ElementName = "startIndex", Namespace = "http://a9.com/-/spec/opensearch/1.1/")]
		public int StartIndexOfSearch { get; set; }

		[XmlElement(ElementName = "itemPerPage", Namespace = "http://a9.com/-/spec/opensearch/1.1/")]
		public int SearchItemCount { get; set; }

		/// <summary>
		/// Each entry becomes its own item element under channel; with IsNullable a null entry is
		/// written with xsi:nil instead of being dropped.
		/// </summary>
		[XmlElement(ElementName = "item", IsNullable = true)]
		public List<SerilaizableExpandoObject> SearchObjectesult { get; set; }

	}

	/// <summary>
	/// Plain holder for the parameters of one search request; it has no XML attributes.
	/// </summary>
	public class SearchParams
	{
		public string SearchTerm {get; set;}
		public string RecordType {get; set;}
		public int StartIndex {get; set;}
		public int ItemPerPage {get; set;}
		public string SortField {get; set;}
		public string SortDirection {get; set;}
		public int TotalCount {get; set;}
		public string SearchResultTitle {get; set;}
		public string SearchResultVersion {get; set;}
		public string dateFormat { get; set; }
	}
}
