// Stand-in for the JsonFx library (not served here): only the two calls WelvaDex.JsonHelper makes,
// handing on to Newtonsoft.Json. Public fields are written and read by name, with the object's
// runtime type.
using Newtonsoft.Json;

namespace JsonFx.Json
{
	public static class JsonWriter
	{
		public static string Serialize(object value)
		{
			return JsonConvert.SerializeObject(value);
		}
	}

	public static class JsonReader
	{
		public static T Deserialize<T>(string value)
		{
			return JsonConvert.DeserializeObject<T>(value);
		}
	}
}
