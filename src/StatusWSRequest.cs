using System;

namespace FennoNex.Common.SOA
{
    /// <summary>
    /// 包含 StatusBlock 的 RequestBase
    /// </summary>
    [Serializable]
    public class StatusWSRequest : RequestBase
    {
        /// <summary>
        /// 状态字段
        /// </summary>
        public StatusBlock StatusBlock;

        /// <summary>
        /// The block is created here, so StatusBlock is not null after construction unless a caller
        /// assigns null.
        /// </summary>
        public StatusWSRequest()
        {
            this.StatusBlock=new StatusBlock();
        }
    }
}
