/*
 * Writes a property's value followed by a tab and a JSON comment holding the text given to the
 * constructor, so the settings file explains itself.
 */
using Newtonsoft.Json;
using System;

namespace MobileDeployment.Helper.Setting
{
    public class JsonCommentConverter : JsonConverter
    {
        private readonly string _comment;

        public JsonCommentConverter(string comment)
        {
            _comment = comment;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(value);
            writer.WriteRaw("\t");
            writer.WriteComment(_comment);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override bool CanConvert(Type objectType)
        {
            return true;
        }
        /// <summary>
        /// Because CanRead is false, the serializer reads annotated properties normally and never
        /// calls ReadJson.
        /// </summary>
        public override bool CanRead => false;
    }

}
