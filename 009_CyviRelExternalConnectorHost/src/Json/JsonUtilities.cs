using Newtonsoft.Json;

namespace CyviRel.ExternalConnectorHost.Json
{
	/// <summary>Writes and reads the host's own state as JSON.</summary>
	public static class JsonUtilities
	{
		public static string ToJson(object value) => JsonConvert.SerializeObject(value);

		public static T FromJson<T>(string json) => JsonConvert.DeserializeObject<T>(json);
	}
}
