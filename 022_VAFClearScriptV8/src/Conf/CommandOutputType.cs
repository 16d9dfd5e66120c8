/*
 * Enumerates how command output is presented; the default value is None.
 */
namespace VAF.ClearScriptV8.Conf
{
	public enum CommandOutputType
	{
		None,
		Show,
		ShowWithMetrics
	}
}
