/*
 * Declares a ClearScript dynamic host object subclass with no members.
 */
using Microsoft.ClearScript;

namespace VAF.ClearScriptV8
{
	public class DynamicTestObj : DynamicHostObject
	{

	}
}
