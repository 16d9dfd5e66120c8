// Namespaces of the framework that its applications import but of which they use nothing here.
namespace CyviRel.BatchProcessor.Scenarios
{
	internal static class NamespacePlaceholder
	{
	}
}

namespace CyviRel.BatchProcessor.Analytics
{
	internal static class NamespacePlaceholder
	{
	}
}

namespace CyviRel.BatchProcessor.Configuration.Validation
{
	internal static class NamespacePlaceholder
	{
	}
}

namespace CyviRel.BatchProcessor.ObjectAnalyzer.Configuration
{
	internal static class NamespacePlaceholder
	{
	}
}
