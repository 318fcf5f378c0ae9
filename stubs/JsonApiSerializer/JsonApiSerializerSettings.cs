// Stand-in for the JsonApiSerializer package (not served by NuGet here): only the members GarreRia
// uses. It reads a JSON:API document into plain objects: the primary "data" (one resource or an
// array) becomes the object or array asked for, each resource's "id" and "attributes" its members,
// and each relationship the related resource taken from "included" (or its bare id and type).
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace JsonApiSerializer
{
    public class JsonApiSerializerSettings : JsonSerializerSettings
    {
        public JsonApiSerializerSettings()
        {
            Converters.Add(new DocumentConverter());
            // A string field gets the text as the service sent it.
            DateParseHandling = DateParseHandling.None;
        }
    }

    class DocumentConverter : JsonConverter
    {
        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType) => true;

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            JToken token = JToken.Load(reader);
            JObject document = token as JObject;
            if (document != null && document["data"] != null)
            {
                var included = new Dictionary<string, JObject>();
                if (document["included"] is JArray includedResources)
                {
                    foreach (JObject resource in includedResources)
                        included[Key(resource)] = resource;
                }
                token = Flatten(document["data"], included, new HashSet<string>());
            }
            return token.Type == JTokenType.Null ? null : token.ToObject(objectType, new JsonSerializer());
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        static string Key(JToken resource) => resource.Value<string>("type") + ":" + resource.Value<string>("id");

        /// <summary>
        /// A resource already being flattened higher up is given by its id alone, so cycles end.
        /// </summary>
        static JToken Flatten(JToken data, Dictionary<string, JObject> included, HashSet<string> path)
        {
            if (data is JArray array)
            {
                var result = new JArray();
                foreach (JToken item in array)
                    result.Add(Flatten(item, included, path));
                return result;
            }
            if (!(data is JObject resource))
                return data;

            string key = Key(resource);
            if (included.TryGetValue(key, out JObject full) && resource["attributes"] == null)
                resource = full;

            var flat = new JObject();
            flat["id"] = resource["id"];
            if (resource["attributes"] is JObject attributes)
            {
                foreach (JProperty attribute in attributes.Properties())
                    flat[attribute.Name] = attribute.Value;
            }
            if (resource["relationships"] is JObject relationships && !path.Contains(key))
            {
                path.Add(key);
                foreach (JProperty relationship in relationships.Properties())
                {
                    JToken related = relationship.Value is JObject linkage ? linkage["data"] : null;
                    if (related != null)
                        flat[relationship.Name] = Flatten(related, included, path);
                }
                path.Remove(key);
            }
            return flat;
        }
    }
}
