/*
 * A read-only Json.NET converter: CanWrite is false, so writing uses normal serialization. Reading
 * any EInkData-typed value loads the JSON object into a new EInkCustomData.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Reads an EInkData entry as its only concrete kind, EInkCustomData.
    /// </summary>
    class EInkDataConverter : JsonConverter
    {
        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType) => typeof(EInkData).IsAssignableFrom(objectType);

        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
            => throw new NotSupportedException();

        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            // JObject.Load would throw on a null token, so a JSON null maps to null first.
            if (reader.TokenType == JsonToken.Null) return null;

            var jo = JObject.Load(reader);

            EInkData target = new EInkCustomData();

            // existingValue is ignored, so each read returns a freshly populated object.
            serializer.Populate(jo.CreateReader(), target);
            return target;
        }
    }
}
