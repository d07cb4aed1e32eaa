/*
 * Drives WSBase through TestService, whose RequestDeal runs whatever delegate each test sets.
 * Request hands the XML to RequestDeal, adds the server's IP to the answer and turns an exception
 * into a Fail answer. CommRequest answers the type ESBJBZ0001 itself, and both methods refuse the
 * callers IPList rejects. RequestXML and Answer wrap XMLSerializer so that tests work with
 * objects. Tests that need an HTTP request go through Caller.
 */
using System;
using FennoNex.Common.SOA;
using FennoNex.Common.SOA.Core;
using FennoNex.Common.SOA.ESB.Entity;
using Xunit;

namespace FennoNex.Common.SOA.Tests
{
    public class WSBaseTests
    {
        /// <summary>
        /// Sets the head fields the tests compare in the answer, plus the type that chooses
        /// CommRequest's branch.
        /// </summary>
        private static string RequestXML(string requestType)
        {
            Request request = new Request();
            request.Header.UserID = "U1";
            request.Header.ReferenceID = "R1";
            request.Header.RequestType = requestType;
            return XMLSerializer.Serialize(request, typeof(Request));
        }

        private static Response Answer(string xml)
        {
            return (Response)XMLSerializer.DeSerialize(xml, typeof(Response));
        }

        /// <summary>
        /// RequestDeal as a service writes it: the request's head echoed with Success.
        /// </summary>
        private static string EchoSuccess(string requestXML)
        {
            // SetHeaderInfo copies the request head, so UserID and ReferenceID reach the answer.
            Request request = (Request)XMLSerializer.DeSerialize(requestXML, typeof(Request));
            Response response = new Response();
            response.Header.SetHeaderInfo(request.Header);
            response.Header.ResultCode = ResultCode.Success;
            return XMLSerializer.Serialize(response, typeof(Response));
        }

        [Fact]
        public void Request_HandsToRequestDealAndAddsServerIP()
        {
            TestService service = new TestService { Deal = EchoSuccess };

            string answer = service.Request(RequestXML("ABC0002"));

            // The answer must end with an IP element holding Client.GetLocalIP's value just before
            // the closing tag.
            Assert.EndsWith("<IP>" + Client.GetLocalIP() + "</IP></Response>", answer);
            Response response = Answer(answer);
            Assert.Equal(ResultCode.Success, response.Header.ResultCode);
            Assert.Equal("U1", response.Header.UserID);
            Assert.Equal("R1", response.Header.ReferenceID);
        }

        [Fact]
        public void Request_LeavesAnswerAsIsWhenItHoldsIPOrUserIDIs18600()
        {
            TestService service = new TestService { Deal = xml => "<Response><IP>10.0.0.9</IP></Response>" };
            // An answer that already holds an IP element is returned unchanged, even for an empty
            // request.
            Assert.Equal("<Response><IP>10.0.0.9</IP></Response>", service.Request(""));

            service.Deal = xml => "<Response></Response>";
            // UserID is static and shared by all tests, so it is reset in finally. The tests run
            // one at a time, as the assembly attribute sets.
            AppConfig.UserID = "18600";
            try
            {
                Assert.Equal("<Response></Response>", service.Request(""));
            }
            finally
            {
                AppConfig.UserID = null;
            }
        }

        [Fact]
        public void Request_AnswersExceptionInRequestDealAsFail()
        {
            TestService service = new TestService { Deal = xml => { throw new InvalidOperationException("deal broke"); } };

            Response response = Answer(service.Request(RequestXML("ABC0002")));

            Assert.Equal(ResultCode.Fail, response.Header.ResultCode);
            // The Fail answer carries the number 999999 and the exception's own message.
            Assert.Equal("999999", response.Header.ResultNo);
            Assert.Equal("deal broke", response.Header.ResultMsg);
        }

        [Fact]
        public void CallerOutsideIPList_IsRefusedByBothMethods()
        {
            string requestXML = RequestXML("ESBJBZ0001");
            Assert.Equal(requestXML, Caller.Call("Request", requestXML, "127.0.0.1"));

            string[] via = { "Via", "1.1 proxy" };
            string[] forwardedFor = { "X-Forwarded-For", "10.9.9.9" };
            foreach (string method in new[] { "Request", "CommRequest" })
            {
                // 27.0.0.1 is part of 127.0.0.1 in the list's text, but not one of its entries.
                foreach (string answer in new[] { Caller.Call(method, requestXML, "127.0.0.1", via, forwardedFor), Caller.Call(method, requestXML, "27.0.0.1") })
                {
                    Response response = Answer(answer);
                    Assert.Equal(ResultCode.Fail, response.Header.ResultCode);
                    Assert.Equal("999999", response.Header.ResultNo);
                    Assert.Equal("权限不足", response.Header.ResultMsg);
                }
            }
        }

        [Fact]
        public void CommRequest_AnswersHeartbeatWithSuccess()
        {
            // No Deal is set, yet the answer is Success, so this type is answered without
            // RequestDeal. The call is also made outside an HTTP request and is not refused.
            Response response = Answer(new TestService().CommRequest(RequestXML("ESBJBZ0001")));

            Assert.Equal(ResultCode.Success, response.Header.ResultCode);
            Assert.Equal("U1", response.Header.UserID);
            Assert.Equal("R1", response.Header.ReferenceID);
        }

        [Fact]
        public void CommRequest_AnswersOtherTypeUnreadableTextAndMissingTypeWithFail()
        {
            // Any other type gets Fail but keeps the request's ReferenceID.
            Response response = Answer(new TestService().CommRequest(RequestXML("ESBJBZ0002")));
            Assert.Equal(ResultCode.Fail, response.Header.ResultCode);
            Assert.Equal("R1", response.Header.ReferenceID);

            // Text that cannot be read as a Request gets the 999999 failure with its own message.
            response = Answer(new TestService().CommRequest("no request"));
            Assert.Equal(ResultCode.Fail, response.Header.ResultCode);
            Assert.Equal("999999", response.Header.ResultNo);
            Assert.Equal("request字段不规范", response.Header.ResultMsg);

            // A request with no type also fails with 999999.
            response = Answer(new TestService().CommRequest(RequestXML(null)));
            Assert.Equal(ResultCode.Fail, response.Header.ResultCode);
            Assert.Equal("999999", response.Header.ResultNo);
        }
    }
}
