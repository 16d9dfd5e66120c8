/*
 * Keeps the build's version numbers and file-version texts as constants. The two version strings
 * repeat the four numbers, joined by dots and by underscores. Nothing ties the strings to the
 * numbers, so a version change must update all six.
 */
namespace CyviRel.Common.Definitions
{
	public class VersionInfo
	{
		public const int M_MAJOR_VERSION = 26;
		public const int M_MINOR_VERSION = 1;
		public const int M_BUILD_NUMBER = 15632;
		public const int M_PATCH_NUMBER = 6;
		public const string M_VERSION_STRING = "26.1.15632.6";
		public const string M_VERSION_STRING_WITH_UNDERSCORES = "26_1_15632_6";
		public const string M_VERSION_INFO_COMMENTS = "";
		public const string M_VERSION_INFO_COMPANY_NAME = "M-Files Corporation";
		public const string M_VERSION_INFO_LEGAL_COPYRIGHT = "Copyright M-Files Corporation";
		public const string M_VERSION_INFO_LEGAL_TRADEMARKS = "M-Files is a registered trademark of M-Files Corporation.";
		public const string M_VERSION_INFO_PRIVATE_BUILD = "";
		public const string M_VERSION_INFO_PRODUCT_NAME = "M-Files";
		public const string M_VERSION_INFO_SPECIAL_BUILD = "";
	}
}
