/*
 * Wraps an XmlWriter with helpers that open elements and mark their type with an xsi:type
 * attribute. Callers must keep XmlWriter's order. Each WriteStartElement or
 * WriteStartElementAndXsiType needs one WriteEndElement. SoapNameSpaceAttribute must come right
 * after an element is opened and before any text or child, since attributes can't follow content.
 */
using System;
using System.Xml;

namespace BomEasySettingWizard.Common
{
    /// <summary>
    /// SOAP エンコードの XML を書く。型は xsi:type 属性で示す。
    /// </summary>
    public class BomXmlWriter
    {
        public const string SoapEnvelopeNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string SoapEncodingNamespace = "http://schemas.xmlsoap.org/soap/encoding/";
        public const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";
        public const string XsdNamespace = "http://www.w3.org/2001/XMLSchema";

        /// <summary>
        /// Shared with whoever created this wrapper; this class never flushes or disposes it.
        /// </summary>
        private readonly XmlWriter _writer;

        public BomXmlWriter(XmlWriter writer)
        {
            _writer = writer;
        }

        public void WriteStartElement(string name)
        {
            _writer.WriteStartElement(name);
        }

        /// <summary>
        /// SOAP エンコードの指定と型を、開いている要素に付ける
        /// </summary>
        public void SoapNameSpaceAttribute(string xsiType)
        {
            _writer.WriteAttributeString("SOAP-ENV", "encodingStyle", SoapEnvelopeNamespace, SoapEncodingNamespace);
            WriteXsiType(xsiType);
        }

        public void WriteStartElementAndXsiType(string name, string xsiType)
        {
            _writer.WriteStartElement(name);
            WriteXsiType(xsiType);
        }

        public void WriteElementAndValue(string name, string xsiType, string value)
        {
            WriteStartElementAndXsiType(name, xsiType);
            // WriteString escapes markup characters, so a value containing < or & is stored as
            // text.
            _writer.WriteString(value);
            _writer.WriteEndElement();
        }

        public void WriteEndElement()
        {
            _writer.WriteEndElement();
        }

        private void WriteXsiType(string xsiType)
        {
            // The type string is written as is; for "xsd:string" the result is
            // xsi:type="xsd:string", so its prefix must already be declared higher up.
            _writer.WriteAttributeString("xsi", "type", XsiNamespace, xsiType);
        }
    }
}
