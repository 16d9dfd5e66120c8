using System;
using CyviRel.Extensibility.Applications;

namespace CyviRel.Extensibility.IntelligenceServices
{
	/// <summary>An application extension that suggests metadata for a request (a classifier, for example).</summary>
	public interface IMetadataExtractorComponent
	{
		MetadataResult ExtractMetadata(IOperationContext operationContext, MetadataRequest request, OperationOptions options);
	}

	/// <summary>How an extraction is run.</summary>
	[Serializable]
	public class OperationOptions
	{
	}
}

namespace CyviRel.Extensibility.IntelligenceServices.Exceptions
{
	/// <summary>An intelligence service or extension is not configured for what it was asked.</summary>
	[Serializable]
	public class IntelligenceServiceConfigurationException : Exception
	{
		public IntelligenceServiceConfigurationException(string message)
			: base(message)
		{
		}

		protected IntelligenceServiceConfigurationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
