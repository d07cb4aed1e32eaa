<%@ WebService Language="C#" Class="Example.EchoService" %>
using FennoNex.Common.SOA;
using FennoNex.Common.SOA.Core;
using FennoNex.Common.SOA.ESB.Entity;

namespace Example
{
    /// <summary>
    /// Answers each ESB request with Success and the request's head echoed.
    /// </summary>
    public class EchoService : WSBase
    {
        protected override string RequestDeal(string requestXML)
        {
            Request request = (Request)XMLSerializer.DeSerialize(requestXML, typeof(Request));
            Response response = new Response();
            response.Header.SetHeaderInfo(request.Header);
            response.Header.ResultCode = ResultCode.Success;
            return XMLSerializer.Serialize(response, typeof(Response));
        }
    }
}
