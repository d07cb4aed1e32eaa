/*
 * Wraps a list of counters in one serializable object; the constructor makes counters start empty,
 * not null.
 */
using System;
using System.Collections.Generic;


namespace FennoNex.Common.SOA.ESB.Entity
{
    /// <summary>
    /// 计数器列表
    /// </summary>
    [Serializable]
    public class CounterList
    {
        public List<CounterEntity> counters;

        public CounterList()
        {
            counters = new List<CounterEntity>();
        }
    }
}
