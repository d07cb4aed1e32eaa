/*
 * Holds one counter's identity, made of counter type, subsystem, client subsystem, web service
 * name and method, together with public fields for counts, rates, timings and alert state. The
 * shown code only stores these values: nothing here updates a count or derives a rate.
 */
using System;
using System.Xml.Serialization;

namespace FennoNex.Common.SOA.ESB.Entity
{
    /// <summary>
    /// 计数器实体
    /// </summary>
    [Serializable]
    public class CounterEntity
    {
        public CounterEntity(CounterType type,int subSystemId,string webserviceName,string requestType,string clientSubSystemId)
        {
            this.CounterType = type;
            this.SubSystemID = subSystemId;
            this.WebServiceName = webserviceName;
            this.RequestType = requestType;
            // A client subsystem id that is null, empty or not a whole number, such as "abc",
            // leaves ClientSubSystemID at 0 without throwing; "12" gives 12.
            int clientId;
            if (int.TryParse(clientSubSystemId, out clientId))
            {
                this.ClientSubSystemID = clientId;
            }
        }

        /// <summary>
        /// XmlSerializer requires a public parameterless constructor. Objects made this way start
        /// with every count at 0 and every reference null.
        /// </summary>
        public CounterEntity()
        {
        }

        public string CounterName;
        public CounterType CounterType; //计数器分类

        public int SubSystemID;
        public int ClientSubSystemID;

        public string WebServiceName;
        /// <summary>
        /// 请求的方法名称
        /// </summary>
        public string RequestType;
        /// <summary>
        /// 受理总数
        /// </summary>
        public long TotalCount;

        public long DealCount;

        public long WaitCount;
        /// <summary>
        /// 成功数
        /// </summary>
        public long SuccessCount;
        /// <summary>
        /// 失败数
        /// </summary>
        public long FailCount;
        /// <summary>
        /// 未知交易数
        /// </summary>
        public long UnKownCount;

        /// <summary>
        /// 网络中断数
        /// </summary>
        public long NetFailCount;
        /// <summary>
        /// 成功率
        /// </summary>
        public double SuccessRate;

        public double UnKownRate;
        /// <summary>
        /// 网络中断率
        /// </summary>
        public double NetFailRate;

        /// <summary>
        /// Stored as a long, unlike the int AvgTimeLong below; no code in this type sets either one
        /// or relates the two.
        /// </summary>
        public long TotalTimeLong;
        /// <summary>
        /// 平均应答时间
        /// </summary>
        public int AvgTimeLong;

        public DateTime LastRequestTime;

        public DateTime LastResponseTime;

        /// <summary>
        /// 最后中断时间
        /// </summary>
        public int LastTimeLong;

        /// <summary>
        /// 计数器开始时间
        /// </summary>
        public DateTime BeginTime;

        /// <summary>
        /// 告警IP
        /// </summary>
        public string ServerIP;

        public DateTime EndTime;


        /// <summary>
        /// 是否发送交易成功率告警邮件
        /// </summary>
        public bool IsSendWaringMail;
    
    }
}
