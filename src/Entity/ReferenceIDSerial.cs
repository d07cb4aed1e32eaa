/*
 * Serializable number range from MinNumber to MaxNumber under a string prefix, sent as a Response
 * body.
 */
using System;

namespace FennoNex.Common.SOA.Entity
{
    [Serializable]
    public class ReferenceIDSerial
    {
        public string ReferenceIDPrefix;
        public int MaxNumber;
        public int MinNumber;
    }
}
