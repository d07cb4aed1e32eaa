/*
 * Base for responses that creates an empty ResponseHead on construction, so Header is set before
 * any caller fills it.
 */
using System;

namespace FennoNex.Common.SOA
{
    [Serializable]
    public class ResponseBase
    {
        /// <summary>
        ///Respose消息头
        /// </summary>
        public ResponseHead Header;

        public ResponseBase()
        {
            Header = new ResponseHead();
        }
    }
}
