using System.Diagnostics.CodeAnalysis;

// Note: This has to be 16 bit integers, for they will be used in version resource!
namespace CyviRel.AinoMetadataBulk;

/// <summary>
/// Holds only constants, so there is nothing to cover in tests.
/// </summary>
[ExcludeFromCodeCoverage]
internal static class TopologicalVersion
{
  /// <summary>
  /// Each part must fit in 16 bits, so the maximum is 65535.
  /// </summary>
  public const int MAJOR = 25;
  public const int MINOR = 12;
  public const int BUILD = 57;
  public const int PATCH = 0;

  /// <summary>
  /// Must match MAJOR.MINOR.BUILD.PATCH above.
  /// </summary>
  public const string VERSION_STRING = "25.12.57.0";

  public const string SEMVER_STRING = "25.12.57";
  public const string BRANCH = "release/25.12";
}
