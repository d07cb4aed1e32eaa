/*
 * Request header whose properties are all serialized as XML attributes, each one reading and
 * writing a single private backing field. It carries caller identity and signing values, request
 * and session identifiers, the client IP, and reserved delivery settings. MessagePriority is the
 * only member with a default other than the type's own, so a fresh header has null strings, false
 * and zeros apart from a priority of 3.
 */
using System;
using System.Xml.Serialization;

namespace FennoNex.Common.SOA
{
    [Serializable]
    public class RequestHead
    {
        /// <summary>
        /// 代表客户端的文化和区域性,可选值
        /// </summary>
        private string _culture;
        /// <summary>
        /// 调用的web service的版本,必须值
        /// </summary>
        private string _version;

        /// <summary>
        /// 用户ID,必须值
        /// </summary>
        private string _userid;

        /// <summary>
        /// Backing field for Token. Nothing in this class sets or checks it.
        /// </summary>
        private string _token;

        /// <summary>
        /// Backing field for Sign. Nothing in this class computes or checks it.
        /// </summary>
        private string _sign;

        /// <summary>
        /// 请求唯一标识,由外系统保证外系统内部标识唯一性,必须值
        /// </summary>
        private string _referenceid;

        /// <summary>
        /// 聚合支付标记（每次消息的唯一标识）,必须值
        /// </summary>
        private string _transno;

        /// <summary>
        /// 会话的唯一标识,必须值
        /// </summary>
        private string _sessionid;


        /// <summary>
        /// 请求类型标识码,必须值（系统间的请求唯一标识）,
        /// 标识请求内容,对应SPECIAL_BUSINESS表中的BUSINESS_TYPE_ID,必须值
        /// </summary>
        private string _requestid;

        /// <summary>
        /// 请求编号
        /// </summary>
        private string _requesttype;

        /// <summary>
        /// 终端IP
        /// </summary>
        private string _clientip;

        /// <summary>
        /// 重呼类型:保留字段,1:系统重呼，2:人工重呼
        /// </summary>
        private string _reCallType;

        /// <summary>
        /// 信息的传输准则(true:异步,false:同步
        /// 默认同步):保留字段
        /// </summary>
        private bool _asyncrequest;

        /// <summary>
        /// 请求的超时时间:保留字段
        /// 时间单位:秒
        /// </summary>
        private int timeout;

        /// <summary>
        /// 请求消息发送的优先级别(1~5):保留字段
        /// 默认值:3
        /// </summary>
        private int messagePrority = 3;

        /// <summary>
        /// XmlSerializer omits a null string attribute, so an unset Culture, like the other string
        /// properties, leaves no attribute in the XML.
        /// </summary>
        [XmlAttribute]
        public string Culture
        {
            get { return _culture; }
            set { _culture = value; }
        }

        [XmlAttribute]
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        [XmlAttribute]
        public string UserID
        {
            get { return _userid; }
            set { _userid = value; }
        }

        [XmlAttribute]
        public string ReferenceID
        {
            get { return _referenceid; }
            set { _referenceid = value; }
        }
        [XmlAttribute]
        public string TransNo
        {
            get { return _transno; }
            set { _transno = value; }
        }

        [XmlAttribute]
        public string SessionID
        {
            get { return _sessionid; }
            set { _sessionid = value; }
        }

        [XmlAttribute]
        public string RequestID
        {
            get { return _requestid; }
            set { _requestid = value; }
        }

        /// <summary>
        /// WSBase.CommRequest calls EndsWith on this value. A header without the attribute
        /// therefore throws there, and the exception is turned into a fail response.
        /// </summary>
        [XmlAttribute]
        public string RequestType
        {
            get { return _requesttype; }
            set { _requesttype = value; }
        }

        [XmlAttribute]
        public string ClientIP
        {
            get { return _clientip; }
            set { _clientip = value; }
        }

        [XmlAttribute]
        public string ReCallType
        {
            get { return _reCallType; }
            set { _reCallType = value; }
        }

        /// <summary>
        /// A bool attribute is always written, so an unset AsyncRequest appears as false.
        /// </summary>
        [XmlAttribute]
        public bool AsyncRequest
        {
            get { return _asyncrequest; }
            set { _asyncrequest = value; }
        }

        /// <summary>
        /// Zero when never set. No code here enforces a range.
        /// </summary>
        [XmlAttribute]
        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        /// <summary>
        /// XmlSerializer builds the object through its constructor, so the initial 3 survives
        /// deserialization unless the attribute is present. Nothing here checks the 1 to 5 range.
        /// </summary>
        [XmlAttribute]
        public int MessagePriority
        {
            get { return messagePrority; }
            set { messagePrority = value; }
        }

        [XmlAttribute]
        public string Token
        {
            get { return _token; }
            set { _token = value; }
        }

        [XmlAttribute]
        public string Sign
        {
            get { return _sign; }
            set { _sign = value; }
        }
    }
}
