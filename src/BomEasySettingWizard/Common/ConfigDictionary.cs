/*
 * Holds string settings in a key-sorted dictionary and converts them to and from an XML fragment
 * of Config, Items, and item elements each holding Key and Value. WriteXml emits that shape with
 * SOAP-style type attributes through BomXmlWriter, and ReadXml rebuilds the dictionary from it
 * while ignoring those attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace BomEasySettingWizard.Common
{
    public class ConfigDictionary
    {
        public SortedDictionary<string, string> Config { get; set; }

        public ConfigDictionary()
        {
            Config = new SortedDictionary<string, string>();
        }

        public void ReadXml(XmlReader reader)
        {
            // Existing entries are dropped first, so after the call the dictionary holds only what
            // this XML supplies.
            Config.Clear();
            // Emptiness must be read before Read() moves the reader off the element; an empty
            // element leaves Config empty.
            Boolean isEmpty = reader.IsEmptyElement;
            // 最初の解析のみ
            reader.Read();
            if (isEmpty == true)
            {
                return;
            }

            // 中身があるので解析を開始する
            reader.ReadStartElement("Config");
            reader.ReadStartElement("Items");
            // Stops at the first end tag, which is </Items> once every item has been consumed.
            while (reader.NodeType != XmlNodeType.EndElement)
            {

                // ここでのみSoapNameSpaceは読みこまない
                reader.ReadStartElement("item");
                reader.ReadStartElement("Key");
                string key = reader.ReadString();
                reader.ReadEndElement();
                reader.ReadStartElement("Value");
                string value = reader.ReadString();
                reader.ReadEndElement();
                reader.ReadEndElement();
                // Add throws ArgumentException if the XML repeats a key.
                Config.Add(key, value);
                reader.MoveToContent();
            }
            reader.ReadEndElement();
            reader.ReadEndElement();

        }

        public void WriteXml(BomXmlWriter writer)
        {
            writer.WriteStartElement("Config");
            writer.SoapNameSpaceAttribute("ns1:Config");

            writer.WriteStartElementAndXsiType("Items", "ns1:KeyValueArray");

            // Keys come out in the SortedDictionary's comparer order, so the written order doesn't
            // depend on insertion order.
            foreach (string key in Config.Keys)
            {
                writer.WriteStartElementAndXsiType("item", "ns1:KeyValue");
                writer.WriteElementAndValue("Key", "xsd:string", key);
                writer.WriteElementAndValue("Value", "xsd:string", Config[key].ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
        public override string ToString()
        {
            string element = "";
            foreach (KeyValuePair<string, string> pair in Config)
            {
                // Each pair becomes one "[key]=...:[value]=..." line ending in CRLF; an empty
                // dictionary gives "".
                element += string.Format("[key]={0}:[value]={1}\r\n", pair.Key, pair.Value.ToString());
            }
            return element;
        }

    }

}
