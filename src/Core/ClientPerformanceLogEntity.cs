/*
 * Carries one request's identity and client IP together with client-side timestamps for
 * serializing, sending, receiving the ESB reply and deserializing. It only stores values; no
 * getter or setter adds logic.
 */
using System;

namespace FennoNex.Common.SOA.Core
{
    /// <summary>
    /// 客户端性能日志配置参数
    /// </summary>
    public class ClientPerformanceLogEntity
    {

        string requestID;
        public string RequestID
        {
          
            get { return requestID; }
            set { requestID = value; }
        }
        string userID;
        public string UserID
        {
          
            get { return userID; }
            set { userID = value; }
        }
        string  clientIP;
        /// <summary>
        /// 客户端IP
        /// </summary>
        public string ClientIP
        {
          
            get { return clientIP; }
            set { clientIP = value; }
        }
        /// <summary>
        /// DateTime fields start at DateTime.MinValue, so a stage that was never stamped reads as
        /// that value and not as null.
        /// </summary>
        DateTime beginSerialize;
        /// <summary>
        /// 客户端开始序列化
        /// </summary>
        public DateTime BeginSerialize
        {
          
            get { return beginSerialize; }
            set { beginSerialize = value; }
        }
        DateTime beginSendRequest;
        /// <summary>
        /// 开始发送请求
        /// </summary>
        public DateTime BeginSendRequest
        {
          
            get {

                return beginSendRequest;
            }
            set { beginSendRequest = value; }
        }


        DateTime receiveESBReturn;
        /// <summary>
        /// 收到ESB返回
        /// </summary>
        public DateTime ReceiveESBReturn
        {
        
            get
            {
                return receiveESBReturn;
            }
            set { receiveESBReturn = value; }
        }
        DateTime endDeSerializer;
        /// <summary>
        /// 客户端完成反序列化
        /// </summary>
        public DateTime EndDeSerializer
        {
           
            get { return endDeSerializer; }
            set { endDeSerializer = value; }
        }

        /// <summary>
        /// This public parameterless constructor lets XmlSerializer create the object, as it must
        /// when this type arrives as a Request body.
        /// </summary>
        public ClientPerformanceLogEntity()
        {
        }
    }
}
