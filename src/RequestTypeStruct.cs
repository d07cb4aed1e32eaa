/*
 * Value type pairing a numeric request-type ID with a name and an optional description.
 * RequestError builds request-type error codes from the ID.
 */
using FennoNex.Common.SOA.Core;
using FennoNex.Common.SOA.Entity;

namespace FennoNex.Common.SOA
{
    public struct RequestTypeStruct
    {
        private long _id;
        private string _name;
        private string _desc;
        public long ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        /// <summary>
        /// Desc becomes an empty string when omitted, while default(RequestTypeStruct) leaves it
        /// null.
        /// </summary>
        public RequestTypeStruct(long id, string name, string desc = "")
        {
            _id = id;
            _name = name;
            _desc = desc;
        }
        /// <summary>
        /// Widens an int ID to long and stores it exactly as the long overload does.
        /// </summary>
        public RequestTypeStruct(int id, string name, string desc = "")
        {
            _id = id;
            _name = name;
            _desc = desc;
        }
    }
}
