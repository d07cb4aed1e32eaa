/*
 * Converts objects to and from XML text with XmlSerializer for a type the caller names. Serialize
 * writes the whole document into a StringWriter. DeSerialize reads the text back and turns any
 * exception, such as text that is not that type, into null.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace FennoNex.Common.SOA.Core
{
    /// <summary>
    /// 消息与XML之间的转换
    /// </summary>
    public class XMLSerializer
    {
        /// <summary>
        /// 序列化为完整的XML文档
        /// </summary>
        public static string Serialize(object obj, Type type)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(type).Serialize(writer, obj);
                return writer.ToString();
            }
        }

        /// <summary>
        /// 反序列化，不能读作该类型的文本返回 null
        /// </summary>
        public static object DeSerialize(string xml, Type type)
        {
            try
            {
                using (StringReader reader = new StringReader(xml))
                {
                    return new XmlSerializer(type).Deserialize(reader);
                }
            }
            catch (Exception)
            {
                // Callers get null instead of an exception, so they must test the result before
                // using it.
                return null;
            }
        }
    }
}
