// Stand-in for the paid Office document libraries (see README): their licence. No licence file is shipped and none
// is accepted: setting a licence always refuses, as the libraries do for a licence file they can't load.
using System;

namespace Aspose
{
	internal static class Licensing
	{
		public static void Refuse(string licenseName)
		{
			throw new InvalidOperationException($"Cannot load the license '{licenseName}'.");
		}
	}
}

namespace Aspose.Words
{
	public class License
	{
		public void SetLicense(string licenseName) => Licensing.Refuse(licenseName);
	}
}

namespace Aspose.Cells
{
	public class License
	{
		public void SetLicense(string licenseName) => Licensing.Refuse(licenseName);
	}
}

namespace Aspose.Slides
{
	public class License
	{
		public void SetLicense(string licenseName) => Licensing.Refuse(licenseName);
	}
}
