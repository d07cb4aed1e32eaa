/*
 * Lists the attribute kinds a counter can be keyed by.
 */
namespace FennoNex.Common.SOA.ESB.Entity
{
    /// <summary>
    /// 计数器属性类型：系统、webservice、requesttype
    /// </summary>
    public enum CounterType
    {
        /// <summary>
        /// Values are implicit, running from SubSystem as 0 to ClientSubSystem as 3.
        /// </summary>
        SubSystem,
        WebService,
        RequestType,
        ClientSubSystem
    }
}
