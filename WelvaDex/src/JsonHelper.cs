/*
 * Thin generic wrappers over JsonFx JsonWriter and JsonReader, used by PurePacket for both
 * envelope and payload.
 */
using JsonFx.Json;

namespace WelvaDex
{
    public static class JsonHelper
    {
        public static string Serialize<T>(T obj)
        {
            return JsonWriter.Serialize(obj);
        }

        public static T Deserialize<T>(string json)
        {
            return JsonReader.Deserialize<T>(json);
        }
    }
}
