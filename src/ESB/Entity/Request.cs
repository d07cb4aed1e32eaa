/*
 * Defines the ESB request message. Its header and status block come from the base class,
 * RequestBody holds one of three payload types, and XmlSerializer names the body element after the
 * object's runtime type.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using FennoNex.Common.SOA.Core;
using FennoNex.Common.SOA.Entity;

namespace FennoNex.Common.SOA.ESB.Entity 
{
    [Serializable]
    public class Request : StatusWSRequest
    {
        /// <summary>
        /// 内层请求消息定义，请求方提交的消息
        /// </summary>
        [XmlElement("CounterRequest", typeof(CounterRequest), Form = XmlSchemaForm.Unqualified)]
        [XmlElement("ClientPerformanceLogEntity", typeof(ClientPerformanceLogEntity), Form = XmlSchemaForm.Unqualified)]
        [XmlElement("MSMQHeartBeatRequest", typeof(MSMQHeartBeatRequest), Form = XmlSchemaForm.Unqualified)]
        public object RequestBody;
    }
}
