/*
 * Base for requests: every instance starts with an empty RequestHead, and Validate uses reflection
 * to check a subclass member named RequestBody.
 */
using System;
using System.Reflection;

using FennoNex.Common.SOA.Entity;

namespace FennoNex.Common.SOA
{
    [Serializable]
    public class RequestBase
    {
        /// <summary>
        ///request消息头
        /// </summary>
        public RequestHead Header;

        /// <summary>
        /// Header is never null after construction, so callers can set its attributes without
        /// allocating it first.
        /// </summary>
        public RequestBase()
        {
            Header = new RequestHead();
        }

        /// <summary>
        /// Looks first for a public field named RequestBody, then for a property of that name, and
        /// passes its value to ValidationAttribute.Validate. With neither, the result stays empty.
        /// Any exception comes back as a message prefixed with this method's full name instead of
        /// being thrown.
        /// </summary>
        public virtual string Validate()
        {
            string result = string.Empty;
            string validatefield = "RequestBody";
            try
            {
                FieldInfo fieldInfo = GetType().GetField(validatefield);
                if (fieldInfo != null)
                {
                    result = ValidationAttribute.Validate(fieldInfo.GetValue(this));
                }
                else
                {
                    PropertyInfo propertyInfo = GetType().GetProperty(validatefield);
                    if (propertyInfo != null)
                    {
                        result = ValidationAttribute.Validate(propertyInfo.GetValue(this, null));
                    }
                }
            }
            catch (Exception ex)
            {
                result = string.Format("FennoNex.Common.SOA.RequestBase.Validate():{0}", ex.Message);
            }
            return result;

        }
    }
}
