/*
 * Describes the response header, which is serialized as XML attributes: request identifiers copied
 * back, a result code, number and message, a timestamp, a server IP and a signature. A new head
 * starts as Fail. SetHeaderInfo copies the request's identifiers, and either SetFailResult
 * overload stamps the time and records the outcome. No setter checks its value.
 */
using System;
using System.Xml.Serialization;


namespace FennoNex.Common.SOA
{
    /// <summary>
    /// 响应头，包含响应的结果信息
    /// </summary>
    [Serializable]
    public class ResponseHead
    {
        public ResponseHead()
        {
            // Starts at Fail, so a head sent without an explicit result reports Fail.
            _resultcode = ResultCode.Fail;
        }

        #region Response Head

        /// <summary>
        /// Copies seven identifying values from the request header. ResultCode, ResultNo,
        /// ResultMsg, Timestamp, ServerIP, Sign and ShouldRecordPerformanceTime are left as they
        /// were. A null header throws NullReferenceException.
        /// </summary>
        public void SetHeaderInfo(RequestHead header)
        {
            _culture = header.Culture;
            _referenceid = header.ReferenceID;
            _requestid = header.RequestID;
            _sessionid = header.SessionID;
            _userid = header.UserID;
            _version = header.Version;
            _transno = header.TransNo;
        }

        public void SetFailResult(ResultCode resultcode, string resultno, string resultmsg)
        {
            // Local time as text, in year-month-day order with a 24-hour clock, written on every
            // call even when nothing else changes.
            Timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.ResultCode = resultcode;
            // A null or empty number or message keeps the value already stored, so a later call
            // cannot blank out an earlier one.
            if(!string.IsNullOrEmpty(resultno))
            {
                this.ResultNo = resultno;
            }
            if (!string.IsNullOrEmpty(resultmsg))
            {
                this.ResultMsg = resultmsg;
            }
        }

        public void SetFailResult(ResultCode resultcode, long resultno, string resultmsg)
        {
            Timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.ResultCode = resultcode;
            // Only a positive number is recorded. SetFailResult(code, 0, null) changes just the
            // timestamp and ResultCode, while 4001 is stored as the text "4001".
            if (resultno > 0)
            {
                this.ResultNo = resultno.ToString();
            }
            if (!string.IsNullOrEmpty(resultmsg))
            {
                this.ResultMsg = resultmsg;
            }
        }
        #endregion

        #region 属性扩展

        private string _culture;
        [XmlAttribute]
        public string Culture
        {
            get { return _culture; }
            set { _culture = value; }
        }

        /// <summary>
        /// Serialized as an XML attribute like the other values; no method here reads or sets it.
        /// </summary>
        private bool _shouldRecordPerformanceTime;
        /// <summary>
        /// 是否记录请求ESB服务器日志
        /// </summary>
        [XmlAttribute]
        public bool ShouldRecordPerformanceTime
        {
            set { _shouldRecordPerformanceTime = value; }
            get { return _shouldRecordPerformanceTime; }
        }

        private string _version;
        [XmlAttribute]
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        private string _userid;
        [XmlAttribute]
        public string UserID
        {
            get { return _userid; }
            set { _userid = value; }
        }

        private string _timestamp;
        [XmlAttribute]
        public string Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        private string _requestid;
        [XmlAttribute]
        public string RequestID
        {
            get { return _requestid; }
            set { _requestid = value; }
        }

        private string _sessionid;
        [XmlAttribute]
        public string SessionID
        {
            get { return _sessionid; }
            set { _sessionid = value; }
        }

        private string _referenceid;
        [XmlAttribute]
        public string ReferenceID
        {
            get { return _referenceid; }
            set { _referenceid = value; }
        }

        private string _transno;
        [XmlAttribute]
        public string TransNo
        {
            get { return _transno; }
            set { _transno = value; }
        }

        /// <summary>
        /// XmlSerializer writes this enum as the member's identifier, not as its number.
        /// </summary>
        private ResultCode _resultcode;
        [XmlAttribute]
        public ResultCode ResultCode
        {
            get { return _resultcode; }
            set { _resultcode = value; }
        }

        private string _resultno;
        [XmlAttribute]
        public string ResultNo
        {
            get { return _resultno; }
            set { _resultno = value; }
        }

        private string _resultmsg;
        [XmlAttribute]
        public string ResultMsg
        {
            get { return _resultmsg; }
            set { _resultmsg = value; }
        }

        private string _serverIP;
        [XmlAttribute]
        public string ServerIP
        {
            get { return _serverIP; }
            set { _serverIP = value; }
        }

        private string _sign ;
        [XmlAttribute]
        public string Sign 
        {
            get { return _sign; }
            set { _sign = value; }
        }
        #endregion
    }
}
