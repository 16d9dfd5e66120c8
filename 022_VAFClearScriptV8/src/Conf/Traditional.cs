/*
 * Declares a data contract class with no serialized members.
 */
namespace VAF.ClearScriptV8.Conf
{
	using CyviRel.VAF.Configuration;
	using System.Runtime.Serialization;

	[DataContract]
	public class Traditional
	{

	}
}
