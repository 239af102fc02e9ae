using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace NorneDex.Shared.DTO.Util.JsonSerialization
{
    /// <summary>
    /// JSON converter which serializes <see cref="Enum"/> values as their integer value (instead of a string).
    /// </summary>
    class IntEnumConverter : StringEnumConverter
    {
        /// <summary>
        /// Writes the enum value directly instead of the base string form, giving its integer
        /// representation; null becomes JSON null.
        /// </summary>
        public override void WriteJson(JsonWriter writer, Object value, JsonSerializer serializer)
        {
            if(writer is null)
            {
                throw new ArgumentNullException(nameof(writer));
            }

            // A null value has no numeric form, so it is written as JSON null and the method
            // stops.
            if(value == null)
            {
                writer.WriteNull();
                return;
            }

            writer.WriteValue(value);
        }
    }
}
