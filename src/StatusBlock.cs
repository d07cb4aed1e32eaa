/*
 * Holds a document's reference id, type, status, description and order id for the status part of a
 * request. The setters store values without checks.
 */
using System;
using System.Xml.Serialization;

namespace FennoNex.Common.SOA
{
    /// <summary>
    /// 状态字段信息
    /// </summary>
    [Serializable]
    public class StatusBlock
    {
        private string _DocumentReferenceID;
        private int _documentIntType;
        /// <summary>
        /// Kept apart from _documentIntType; nothing in this class keeps the enum and the integer
        /// in step.
        /// </summary>
        private DocumentType _DocumentType;
        private DocumentStatus _DocumentStatus;
        private string _Desc;
        private string _OrderID;

        [XmlAttribute]
        public string DocumentReferenceID
        {
            get { return _DocumentReferenceID; }
            set { _DocumentReferenceID = value; }
        }

        /// <summary>
        /// The only property without XmlAttribute, so XmlSerializer writes it as a child element
        /// while the others become attributes of the StatusBlock element.
        /// </summary>
        public int DocumentIntType
        {
            set { _documentIntType = value; }
            get { return _documentIntType; }
        }

        [XmlAttribute]
        public DocumentType DocumentType
        {
            get { return _DocumentType; }
            set { _DocumentType = value; }
        }

        [XmlAttribute]
        public DocumentStatus DocumentStatus
        {
            get { return _DocumentStatus; }
            set { _DocumentStatus = value; }
        }

        [XmlAttribute]
        public string Desc
        {
            get { return _Desc; }
            set { _Desc = value; }
        }

        [XmlAttribute]
        public string OrderID
        {
            set { _OrderID = value; }
            get { return _OrderID; }
        }

    }
}
