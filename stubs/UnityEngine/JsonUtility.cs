// Stand-in for the Unity engine, which does not run here.
using Newtonsoft.Json;

namespace UnityEngine
{
    /// <summary>
    /// JSON of an object's public and [SerializeField] fields, enums as numbers; Newtonsoft.Json
    /// does the work.
    /// </summary>
    public static class JsonUtility
    {
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ContractResolver = new SerializeFieldContractResolver(),
            ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor,
        };

        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj, settings);
        }

        public static T FromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, settings);
        }
    }
}
