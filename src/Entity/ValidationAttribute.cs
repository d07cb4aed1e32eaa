/*
 * Base for attributes that put a check on public fields or properties, plus a reflection-based
 * runner that applies those checks to an object. Validate checks the object's public fields first,
 * and its public properties only if every field passes. It reads each value through a matching
 * getter delegate and stops at the first attribute that fails. The result is null for a null
 * object, an empty string when all checks pass, and otherwise a message text.
 */
using System;
using System.Reflection;

namespace FennoNex.Common.SOA.Entity
{
    /// <summary>
    /// 用于标识属性或字段的有效性
    /// </summary>
    [AttributeUsage(AttributeTargets.Field|AttributeTargets.Property)]
    public abstract class ValidationAttribute : Attribute
    {
        private long errorId;

        public long ErrorID
        {
            get { return errorId; }
            set { errorId = value; }
        }
        private string message;

        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        /// <summary>
        /// Each subclass decides what a valid value is. The value passed in may be an error text
        /// from the getter delegates instead of the member's real value.
        /// </summary>
        public abstract bool IsValid( object item);

        public static string Validate(object obj)
        {
            if (obj == null)
            {
                return null;
            }
            string check = string.Empty;
            try
            {
                FieldInfo[] fields = obj.GetType().GetFields();
                check = ValidateMember(fields, obj, fieldMethod);
                if (string.IsNullOrEmpty(check))
                {
                    PropertyInfo[] properties = obj.GetType().GetProperties();
                    check = ValidateMember(properties, obj, propertyMethod);
                }
            }
            catch (Exception exp)
            {
                // Any reflection failure outside the getters becomes a message string, so a
                // non-null object gives a text result and not an exception.
                check = string.Format("'验证:{0}", exp.Message);
            }
            return check;
        }

        delegate object MemberInfoGetValue<T>(T member,object obj) where T:MemberInfo;

        private static MemberInfoGetValue<FieldInfo> fieldMethod = FieldInfoGetValue;
        private static MemberInfoGetValue<PropertyInfo> propertyMethod = PropertyInfoGetValue;

        private static object FieldInfoGetValue(FieldInfo field, object obj)
        {
            try
            {
                return field.GetValue(obj);
            }
            catch (Exception ex)
            {
                // A throwing getter yields this text as the value, so the validators judge the
                // message and the run goes on.
                return string.Format("获取值发生异常：{0}", ex.Message);
            }
        }

        private static object PropertyInfoGetValue(PropertyInfo property, object obj)
        {
            try
            {
                return property.GetValue(obj, null);
            }
            catch (Exception ex)
            {
                return string.Format("获取值发生异常：{0}", ex.Message);
            }
        }

        private static string ValidateMember<T>(T[] members, object obj, MemberInfoGetValue<T> method) where T:MemberInfo
        {
            for (int i = 0; i < members.Length; i++)
            {
                T member = members[i];
                object[] attributes = member.GetCustomAttributes(typeof(ValidationAttribute), true);
                foreach (object attribute in attributes)
                {
                    if (attribute is ValidationAttribute validation)
                    {
                        if (!validation.IsValid(method(member, obj)))
                        {
                            // For example, an attribute with ErrorID 101 and Message "required"
                            // that rejects its value gives "Error:101,Message:required".
                            return string.Format("Error:{0},Message:{1}", validation.ErrorID, validation.Message);
                        }
                    }
                }
            }
            return string.Empty;
        }
    }
}
