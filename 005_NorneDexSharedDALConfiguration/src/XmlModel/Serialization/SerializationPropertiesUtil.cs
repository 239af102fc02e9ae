/*
 * Reflection helpers that find model properties marked with XmlAttributeGeneration and name the
 * ConfigXmlConvert method that reads or writes each one. GetTypes scans this assembly's exported
 * types in the model namespace and its sub-namespaces, keeping those with at least one such
 * property. GetReadMethod and GetWriteMethod return method names as text, matching the calls used
 * by the string twin properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Serialization
{
    public static class SerializationPropertiesUtil
    {
        public static IEnumerable<Type> GetTypes()
        {
            return typeof(SerializationPropertiesUtil).Assembly.ExportedTypes
                .Where(x => x.Namespace == "NorneDex.Shared.DAL.Configuration.XmlModel" 
                            || x.Namespace.StartsWith("NorneDex.Shared.DAL.Configuration.XmlModel."))
                .Where(x => GetProperties(x).Any());
        }

        public static IEnumerable<PropertyInfo> GetProperties(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            // GetRuntimeProperties includes non-public and inherited properties, so every marked
            // property of the type is found.
            return type
                .GetRuntimeProperties()
                .Where(x => GetAttribute(x) != null);
        }

        public static XmlAttributeGenerationAttribute GetAttribute(PropertyInfo property)
        {
            if (property == null)
                throw new ArgumentNullException(nameof(property));
            
            return property.GetCustomAttribute<XmlAttributeGenerationAttribute>();
        }

        public static string GetWriteMethod(PropertyInfo property)
        {
            if (property == null)
                throw new ArgumentNullException(nameof(property));

            var propType = property.PropertyType;
            // Unwraps Nullable, so int? and int give the same answer.
            propType = Nullable.GetUnderlyingType(propType) ?? propType;

            if (propType.IsEnum)
            {
                // Uses the short type name; for example, a SortOrder? property gives
                // "ToString<SortOrder>".
                return $"ToString<{propType.Name}>";
            }

            return "ToString";
        }

        public static string GetReadMethod(PropertyInfo property)
        {
            if (property == null)
                throw new ArgumentNullException(nameof(property));

            var propType = property.PropertyType;
            propType = Nullable.GetUnderlyingType(propType) ?? propType;

            if (propType.IsEnum)
            {
                return $"ToEnum<{propType.Name}>";
            }

            if (propType == typeof(bool))
                return "ToBoolean";
            if (propType == typeof(int))
                return "ToInt32";
            if (propType == typeof(double))
                return "ToDouble";

            throw new NotSupportedException($"Property type {propType} not supported");
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class XmlAttributeGenerationAttribute : XmlIgnoreAttribute
    {
        public string Name { get; }

        public bool IgnoreEnumErrors { get; set; }

        public XmlAttributeGenerationAttribute(string name)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }
    }
}
