/*
 * Builds the settings XML in memory, encrypts it and writes it to a file. The Envelope declares
 * the xsi, xsd and ns1 prefixes that ConfigDictionary's output relies on through BomXmlWriter,
 * which wraps the same XmlWriter. The buffer size grows with the text: 1,000 characters of XML
 * reserve 1000 * 4 + 4096 = 8,096.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace BomEasySettingWizard.Common
{
    /// <summary>
    /// 設定の XML ファイル：SOAP の Envelope/Body の中に ConfigDictionary を書き、暗号化して保存する。
    /// 読むときは復号した文字列の Body 要素から ConfigDictionary.ReadXml を呼ぶ。
    /// </summary>
    public static class BomXml
    {
        /// <summary>
        /// xsi:type の ns1 接頭辞の名前空間
        /// </summary>
        public const string ConfigNamespace = "urn:BomEasySettingWizard.Common";

        public static void Write(ConfigDictionary config, string path)
        {
            var text = new StringBuilder();
            // The writer is disposed at the end of the using block, which flushes it, so text is
            // complete only after that point.
            using (XmlWriter xml = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                xml.WriteStartElement("SOAP-ENV", "Envelope", BomXmlWriter.SoapEnvelopeNamespace);
                // Declaring the prefixes once on the root lets every xsi:type value below, such as
                // one with an xsd: or ns1: prefix, resolve.
                xml.WriteAttributeString("xmlns", "xsi", null, BomXmlWriter.XsiNamespace);
                xml.WriteAttributeString("xmlns", "xsd", null, BomXmlWriter.XsdNamespace);
                xml.WriteAttributeString("xmlns", "ns1", null, ConfigNamespace);
                xml.WriteStartElement("SOAP-ENV", "Body", BomXmlWriter.SoapEnvelopeNamespace);
                config.WriteXml(new BomXmlWriter(xml));
                xml.WriteEndElement();
                xml.WriteEndElement();
            }
            // 暗号文は平文より長くなるので、平文の 4 倍と余裕をバッファにとる
            string encrypted = BomHelperWrap.Encrypt(text.ToString(), text.Length * 4 + PubConstant.BUFF4KSIZE);
            // WriteAllText creates the file or replaces an existing one.
            File.WriteAllText(path, encrypted);
        }
    }
}
