using System;

namespace FennoNex.Common.SOA
{
    /// <summary>
    ///结果返回代码
    /// </summary>
    public enum ResultCode
    {
        //成功
        Success = 0,
        //失败
        Fail = 1,
        //未知
        UnKown = 2,
        //推送过程失败且需要重试
        Retry = 3
    }

    /// <summary>
    /// 单据状态
    /// </summary>
    public enum DocumentStatus
    {
        //成功
        Success = 0,
        //失败
        Fail = 1,
        //异常
        Exception=2
    }
}
