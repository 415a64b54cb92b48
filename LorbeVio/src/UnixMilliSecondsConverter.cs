/*
 * Json.NET converter that writes a DateTimeOffset as Unix time in milliseconds and reads such a
 * number back. For example, one second after the epoch becomes 1000.
 */
using System;
using Newtonsoft.Json;

namespace LorbeVio
{
    public class UnixMilliSecondsConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var dateTimeOffset = (DateTimeOffset)value;
            writer.WriteValue(dateTimeOffset.ToUnixTimeMilliseconds());
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // The value read back has a zero offset, because FromUnixTimeMilliseconds returns UTC.
            return DateTimeOffset.FromUnixTimeMilliseconds(serializer.Deserialize<long>(reader));
        }

        public override bool CanRead
        {
            get { return true; }
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DateTime);
        }
    }
}
