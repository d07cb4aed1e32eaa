/*
 * Checks the message types through XML round trips and direct calls. A Request and a Response are
 * written with XMLSerializer and read back with their bodies still of their own types.
 * ResponseHead copies a request head and records failures. A validation rule on a body reports
 * itself as text, and RequestError builds numeric codes. Each test builds its own objects, so none
 * depends on another.
 */
using System.Collections.Generic;
using FennoNex.Common.SOA;
using FennoNex.Common.SOA.Core;
using FennoNex.Common.SOA.Entity;
using FennoNex.Common.SOA.ESB.Entity;
using Xunit;

namespace FennoNex.Common.SOA.Tests
{
    public class MessageTests
    {
        [Fact]
        public void Request_WithBodyAndStatusBlock_SurvivesXML()
        {
            Request request = new Request();
            request.Header.RequestType = "ESBJBZ0001";
            request.StatusBlock.DocumentType = DocumentType.CreateDelivery;
            request.StatusBlock.OrderID = "O1";
            // The body is later read back with Assert.IsType, which checks that its own type
            // survives the XML, not only its values.
            request.RequestBody = new MSMQHeartBeatRequest { SubSystemID = 7, RequestTypes = new List<string> { "A", "B" } };

            string xml = XMLSerializer.Serialize(request, typeof(Request));
            Request read = (Request)XMLSerializer.DeSerialize(xml, typeof(Request));

            Assert.Equal("ESBJBZ0001", read.Header.RequestType);
            Assert.Equal(DocumentType.CreateDelivery, read.StatusBlock.DocumentType);
            Assert.Equal("O1", read.StatusBlock.OrderID);
            MSMQHeartBeatRequest body = Assert.IsType<MSMQHeartBeatRequest>(read.RequestBody);
            Assert.Equal(7, body.SubSystemID);
            Assert.Equal(new[] { "A", "B" }, body.RequestTypes);
        }

        [Fact]
        public void Response_WithCounterList_SurvivesXML()
        {
            CounterList list = new CounterList();
            list.counters.Add(new CounterEntity(CounterType.WebService, 3, "Order", "ABC0002", "12") { SuccessCount = 5 });
            Response response = new Response { ResponseBody = list };
            response.Header.ResultCode = ResultCode.Success;

            string xml = XMLSerializer.Serialize(response, typeof(Response));
            Response read = (Response)XMLSerializer.DeSerialize(xml, typeof(Response));

            // Serialize gives the whole document, with nothing after the closing Response tag.
            Assert.EndsWith("</Response>", xml);
            Assert.Equal(ResultCode.Success, read.Header.ResultCode);
            CounterEntity counter = Assert.Single(Assert.IsType<CounterList>(read.ResponseBody).counters);
            Assert.Equal(CounterType.WebService, counter.CounterType);
            // The constructor's last argument, the text "12", comes back as the number 12 in
            // ClientSubSystemID.
            Assert.Equal(12, counter.ClientSubSystemID);
            Assert.Equal(5, counter.SuccessCount);
        }

        [Fact]
        public void ResponseHead_CopiesRequestHeadAndSetsResult()
        {
            RequestHead request = new RequestHead { UserID = "U1", ReferenceID = "R1", TransNo = "T1" };
            ResponseHead head = new ResponseHead();

            head.SetHeaderInfo(request);
            // The number is passed as an int here, and the head is expected to hold it as the
            // string "1001".
            head.SetFailResult(ResultCode.Retry, 1001, "busy");

            Assert.Equal("U1", head.UserID);
            Assert.Equal("R1", head.ReferenceID);
            Assert.Equal("T1", head.TransNo);
            Assert.Equal(ResultCode.Retry, head.ResultCode);
            Assert.Equal("1001", head.ResultNo);
            Assert.Equal("busy", head.ResultMsg);
            // Only its presence is checked, since its value depends on the clock.
            Assert.NotNull(head.Timestamp);
        }

        [Fact]
        public void SetFailResult_KeepsNumberAndMessageWhenNoneIsGiven()
        {
            ResponseHead head = new ResponseHead();
            head.SetFailResult(ResultCode.Fail, "E1", "first");

            // An empty number and a null message keep the earlier ones while the result code still
            // changes. The next call shows that 0 and an empty message keep them too.
            head.SetFailResult(ResultCode.UnKown, "", null);
            Assert.Equal(ResultCode.UnKown, head.ResultCode);
            Assert.Equal("E1", head.ResultNo);
            Assert.Equal("first", head.ResultMsg);

            head.SetFailResult(ResultCode.Fail, 0, "");
            Assert.Equal("E1", head.ResultNo);
            Assert.Equal("first", head.ResultMsg);
        }

        [Fact]
        public void Validate_ReportsTheFailingRule()
        {
            Request request = new Request { RequestBody = new OrderBody() };
            // OrderID is null, so RequiredAttribute fails and Validate reports its ErrorID and
            // Message as "Error:1001,Message:OrderID required". A body whose OrderID is set gives
            // an empty string instead.
            Assert.Equal("Error:1001,Message:OrderID required", request.Validate());

            request.RequestBody = new OrderBody { OrderID = "O1" };
            Assert.Equal("", request.Validate());

            // For a null item the static Validate gives null, not the empty string.
            Assert.Null(ValidationAttribute.Validate(null));
        }

        [Fact]
        public void RequestError_PadsTheCustomerCode()
        {
            // The expected codes are the ID times 1000 plus the given code. For example, 900201000
            // × 1000 + 12 = 900201000012, and with no code the last three digits are 000.
            Assert.Equal(900201000L, RequestError.GetWebServiceModuleID());
            Assert.Equal(900201000000L, RequestError.GetWebServiceErrorCode());
            Assert.Equal(900201000012L, RequestError.GetWebServiceErrorCode("12"));
            RequestTypeStruct requestType = new RequestTypeStruct(4321, "Order");
            Assert.Equal(4321000L, RequestError.GetRequestTypeErrorCode(requestType));
            Assert.Equal(4321005L, RequestError.GetRequestTypeErrorCode(requestType, "5"));
        }
    }
}
