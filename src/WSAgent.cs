using System.Web;

namespace FennoNex.Common.SOA
{
    /// <summary>
    /// SOA 服务端抽象类
    /// <para>所有业务逻辑的入口 </para>
    /// <para>包含通用的基础操作 </para>
    /// </summary>
    public class WSAgent
    {
    }
}
