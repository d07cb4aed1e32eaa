/*
 * ESB response whose header comes from ResponseBase and whose untyped body is one of three types,
 * chosen when it is serialized.
 */
using System;
using System.Xml.Serialization;
using System.Data;

using FennoNex.Common.SOA;
using FennoNex.Common.SOA.Entity;

namespace FennoNex.Common.SOA.ESB.Entity
{
    [Serializable]
    public class Response : ResponseBase
    {
        /// <summary>
        /// XmlSerializer picks the element name from the body's runtime type: a DataSet is written
        /// as ESBCache, a CounterList as CounterList, and a ReferenceIDSerial as ReferenceIDSerial.
        /// </summary>
        [XmlElementAttribute("ESBCache", typeof(System.Data.DataSet), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlElement("CounterList", typeof(CounterList), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlElement("ReferenceIDSerial", typeof(ReferenceIDSerial), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object ResponseBody;
    }
}
