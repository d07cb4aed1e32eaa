/*
 * Serializable request that carries only the name of a counter.
 */
using System;

namespace FennoNex.Common.SOA.ESB.Entity
{
    [Serializable]
    public class CounterRequest
    {
        public string CounterName;
    }
}
