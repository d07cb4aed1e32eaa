/*
 * Builds numeric error codes by appending digits to an ID as text and parsing the result as a
 * long. Web service codes start from WebServiceID, and request-type codes start from a
 * RequestTypeStruct's ID.
 */
using FennoNex.Common.SOA;

namespace FennoNex.Common.SOA
{
    public class RequestError
    {

        /// <summary>
        /// Public and mutable, so any change alters every code built afterwards. With 900201, the
        /// module ID comes out as 900201000.
        /// </summary>
        public static int WebServiceID = 900201;


        /// <summary>
        /// 获取WebService预留模块编号
        /// </summary>
        public static long GetWebServiceModuleID()
        {
            return long.Parse(WebServiceID.ToString() + "000");
        }

        /// <summary>
        /// 获取WebService错误编号
        /// </summary>
        public static long GetWebServiceErrorCode()
        {
            // Appends six zeros, so 900201 gives 900201000000.
            return long.Parse(WebServiceID.ToString() + "000000");
        }
        /// <summary>
        /// 获取WebService错误编号
        /// </summary>
        /// <param name="customerCode">客户代码(不足六位前面补0)</param>
        public static long GetWebServiceErrorCode(string customerCode)
        {
            // Example: customerCode "42" pads to "000042", giving 900201000042. A code longer than
            // six digits is kept whole, so "1234567" gives 9002011234567. A code with non-digits
            // makes long.Parse throw FormatException.
            return long.Parse(WebServiceID.ToString() + customerCode.PadLeft(6, '0'));
        }

        /// <summary>
        /// 获取请求业务错误编号
        /// </summary>
        public static long GetRequestTypeErrorCode(RequestTypeStruct requestType)
        {
            // Example: ID 1001 gives 1001000.
            return long.Parse(requestType.ID.ToString() + "000");
        }


        /// <summary>
        /// 获取请求业务错误编号
        /// </summary>
        /// <param name="customerCode">客户代码(三位数,不足三位补0)</param>
        public static long GetRequestTypeErrorCode(RequestTypeStruct requestType, string customerCode)
        {
            // PadLeft only fills up to three digits: "7" yields the ID followed by 007, while a
            // longer code adds all of its digits.
            return long.Parse(requestType.ID.ToString() + customerCode.PadLeft(3, '0'));
        }
    }
}
