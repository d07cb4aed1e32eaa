/*
 * Abstract ASMX web service base that gates calls by client IP and wraps a subclass's RequestDeal.
 * The static constructor loads a comma- or semicolon-separated allow list from AppConfig into
 * IPList. InIPList consults that list for both web methods, and Client uses it to decide on proxy
 * headers. Request hands the XML to RequestDeal and may append the host's IP to the reply, while
 * CommRequest builds its reply without RequestDeal. Failures come back as serialized ESB Response
 * XML from FailResponse instead of exceptions.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.ComponentModel;

using FennoNex.Common.SOA;
using FennoNex.Common.SOA.ESB.Entity;
using FennoNex.Common.SOA.Entity;
using FennoNex.Common.SOA.Core;

namespace FennoNex.Common.SOA
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public abstract class WSBase : System.Web.Services.WebService
    {
        /// <summary>
        /// Shared by every subclass and writable by any code. An empty value turns off IP filtering
        /// in InIPList.
        /// </summary>
        public static string IPList;

        protected WSBase()
        { }

        /// <summary>
        /// Runs once before first use. If reading AppConfig.IPList throws, the exception is
        /// swallowed and IPList stays empty, which lets every address in.
        /// </summary>
        static WSBase()
        {
            IPList = "";
            try
            {
                if (!string.IsNullOrEmpty(AppConfig.IPList))
                {
                    IPList = AppConfig.IPList;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// EnableSession makes ASP.NET session state available while RequestDeal runs.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string Request(string requestXML)
        {
            try
            {
                string classname = this.GetType().FullName;

                //webservice调用IP控制
                string clientIP = Client.GetClientIPAddress();
                // An empty client address, which Client.GetClientIPAddress returns when it cannot
                // read the request, skips this check.
                if (!string.IsNullOrEmpty(clientIP) && !InIPList(clientIP))
                {
                    return FailResponse(null, ResultCode.Fail, "999999", "权限不足");
                }

                // For that service class, or for that one configured user ID, the handler's reply
                // is returned as is, without an IP element.
                if (classname == "FennoNex.Common.SOA.WS.FennoNexWebService" || AppConfig.UserID == "18600") { return RequestDeal(requestXML); }

                string response = RequestDeal(requestXML);

                // This is a plain substring test, so an <IP> already present anywhere in the reply
                // stops a second one being added.
                if (!response.Contains("<IP>"))
                {
                    response = response.Replace("</Response>", "<IP>" + Client.GetLocalIP() + "</IP></Response>");
                }

                return response;
            }
            catch (Exception ex)
            {
                // Exceptions from RequestDeal or GetLocalIP come back as a fail response carrying
                // the exception message.
                return FailResponse(null, ResultCode.Fail, "999999", ex.Message);
            }
        }

        [WebMethod]
        public string CommRequest(string requestXML)
        {
            try
            {
                //webservice调用IP控制
                string clientIP = Client.GetClientIPAddress();
                if (!string.IsNullOrEmpty(clientIP) && !InIPList(clientIP))
                {
                    return FailResponse(null, ResultCode.Fail, "999999", "权限不足");
                }

                FennoNex.Common.SOA.ESB.Entity.Request request = (FennoNex.Common.SOA.ESB.Entity.Request)XMLSerializer.DeSerialize(requestXML, typeof(FennoNex.Common.SOA.ESB.Entity.Request)); //请求转换
                // A null result is reported as a non-conforming request.
                if (request == null)
                {
                    return FailResponse(null, ResultCode.Fail, "999999", "request字段不规范");
                }
                FennoNex.Common.SOA.ESB.Entity.Response response = new FennoNex.Common.SOA.ESB.Entity.Response();
                response.Header = new ResponseHead();
                // The reply header is filled from the request header before the result code is
                // decided.
                response.Header.SetHeaderInfo(request.Header);

                // Only request types with this suffix get a success code and a millisecond
                // time-of-day timestamp. Any other type gets back the header as SetHeaderInfo left
                // it.
                if (request.Header.RequestType.EndsWith("JBZ0001"))
                {
                    response.Header.ResultCode = ResultCode.Success;
                    response.Header.Timestamp = DateTime.Now.ToString("HH:mm:ss fff");
                }
                return XMLSerializer.Serialize(response, typeof(FennoNex.Common.SOA.ESB.Entity.Response));
            }
            catch (Exception ex)
            {
                return FailResponse(null, ResultCode.Fail, "999999", ex.Message);
            }
        }

        /// <summary>
        /// Whether the address is one of IPList's entries (comma or semicolon separated); an empty
        /// IPList lets every address in.
        /// </summary>
        internal static bool InIPList(string ip)
        {
            return string.IsNullOrEmpty(IPList) || IPList.Split(',', ';').Select(item => item.Trim()).Contains(ip);
        }

        /// <summary>
        /// Builds an error Response and copies header info only when a request is given; every
        /// caller here passes null. If serialization throws, the exception text is returned instead
        /// of XML, so this method itself does not throw.
        /// </summary>
        private static string FailResponse(FennoNex.Common.SOA.ESB.Entity.Request request, ResultCode resultcode, string resultno, string resultmsg)
        {
            try
            {
                FennoNex.Common.SOA.ESB.Entity.Response response = new FennoNex.Common.SOA.ESB.Entity.Response();
                response.Header = new ResponseHead();
                if (request != null)
                {
                    response.Header.SetHeaderInfo(request.Header);
                }
                response.Header.SetFailResult(resultcode, resultno, resultmsg);//相应结果
                return XMLSerializer.Serialize(response, typeof(FennoNex.Common.SOA.ESB.Entity.Response));
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }

        }

        /// <summary>
        /// 业务处理
        /// </summary>
        /// <param name="requestXML">请求</param>
        /// <returns>响应</returns>
        protected abstract string RequestDeal(string requestXML);
    }
}
