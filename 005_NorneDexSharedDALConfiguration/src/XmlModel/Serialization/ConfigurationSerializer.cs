/*
 * Converts configuration XML to an AppConfiguration and back, using one XmlSerializer bound to the
 * Namespace constant. Deserialize first moves every element into that namespace so unqualified
 * documents still load, then strips xsi:type from catch-all attribute arrays. Serialize writes
 * indented UTF-8 with no byte order mark. SerializePartial wraps items in a throwaway one-page
 * configuration and returns each item element as namespace-free XML text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Serialization
{
    public class ConfigurationSerializer
    {
        public const string Namespace = "urn:CyroLin";
        private readonly XmlSerializer _serializer = new XmlSerializer(typeof(AppConfiguration), Namespace);

        public AppConfiguration Deserialize(string xml)
        {
            if (xml == null)
                throw new ArgumentNullException(nameof(xml));

            using (var reader = new StringReader(xml))
            {
                XDocument doc = XDocument.Load(reader);
                // Declares the default namespace on the root. The element names are renamed below,
                // because this attribute alone does not change them.
                doc.Root.SetAttributeValue("xmlns", Namespace);
                foreach (XElement e in doc.Descendants())
                {
                    // Only element names move into the namespace; attributes keep theirs, so the
                    // model's unqualified attributes still match.
                    e.Name = XNamespace.Get(Namespace) + e.Name.LocalName;
                }
                var config = (AppConfiguration)_serializer.Deserialize(doc.CreateReader());
                // Removes any xsi:type attribute collected in OtherAttributes arrays anywhere in
                // the resulting object graph.
                StripXsiType(config);
                return config;
            }
        }

        public string Serialize(AppConfiguration config)
        {
            if (config == null)
                throw new ArgumentNullException(nameof(config));

            using (var ms = new MemoryStream())
            {
                // UTF8Encoding(false) omits the byte order mark, so the decoded string has no
                // leading BOM character.
                using (var xmlTextWriter = XmlWriter.Create(ms, new XmlWriterSettings
                {
                    Encoding = new UTF8Encoding(false),
                    Indent = true
                }
                ))
                {
                    _serializer.Serialize(xmlTextWriter, config);
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
        }

        public string[] SerializePartial(AppExcelContentItem[] items)
        {
            if (items == null)
                throw new ArgumentNullException(nameof(items));

            // The one-page wrapper lets the items serialize just as they would inside a full
            // configuration, including xsi:type on their actions.
            var virtualConfig = new AppConfiguration
            {
                Pages = new[]
                {
                    new AppPage
                    {
                        ExcelContent = new AppExcelContent
                        {
                            Items = items
                        }
                    }
                }
            };
            var xDoc = XDocument.Parse(Serialize(virtualConfig));
            // Element names lose their namespace so the lookup below can match on the empty
            // namespace; attributes such as xsi:type keep theirs.
            StripNamespaces(xDoc);

            // Returns every element named item at any depth, in document order. An empty items
            // array yields an empty result.
            return xDoc.Descendants(XName.Get(AppExcelContentItem.XmlTypeName, string.Empty)).Select(x => x.ToString()).ToArray();
        }

        private const string XsiTypeName = "type";
        private const string XsiTypeNamespace = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// Walks the object graph by reflection. It tracks visited objects so that shared or cyclic
        /// references are handled once.
        /// </summary>
        private void StripXsiType(object obj)
        {
            var seen = new HashSet<object>();

            void Traverse(object current)
            {
                if (current == null)
                    return;
                if (seen.Contains(current))
                    return;

                seen.Add(current);

                if (current is IEnumerable currEnum)
                {
                    foreach (object item in currEnum)
                    {
                        Traverse(item);
                    }
                }

                foreach (PropertyInfo p in current.GetType().GetRuntimeProperties())
                {
                    // Inspects only public read-write, non-indexed, reference-type properties
                    // without XmlIgnore. Getter-only properties such as PageDefinitions are
                    // therefore skipped.
                    if (p.GetMethod != null && p.GetMethod.IsPublic
                        && p.SetMethod != null && p.SetMethod.IsPublic
                        && !p.GetIndexParameters().Any()
                        && p.PropertyType != typeof(string)
                        && !p.PropertyType.IsValueType
                        && p.GetCustomAttribute<XmlIgnoreAttribute>(false) == null)
                    {
                        if (p.GetCustomAttribute<XmlAnyAttributeAttribute>(false) != null)
                        {
                            var array = (XmlAttribute[])p.GetValue(current);
                            // Keeps every attribute except a local name of type in the XML Schema
                            // instance namespace; a null array stays null.
                            array = array?.Where(x => x.LocalName != XsiTypeName || x.NamespaceURI != XsiTypeNamespace).ToArray();
                            p.SetValue(current, array);
                        }
                        else if (p.GetCustomAttribute<XmlAnyElementAttribute>(false) == null)
                        {
                            Traverse(p.GetValue(current));
                        }
                    }
                }
            }
            Traverse(obj);
        }

        private void StripNamespaces(XDocument xdoc)
        {
            foreach (XElement e in xdoc.Descendants())
            {
                e.Name = XName.Get(e.Name.LocalName, string.Empty);
            }
        }
    }
}
