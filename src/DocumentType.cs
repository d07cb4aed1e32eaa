namespace FennoNex.Common.SOA
{
    /// <summary>
    /// 单据类型
    /// </summary>
    public enum DocumentType
    {
        #region 保险
        /// <summary>
        /// 保险出单
        /// </summary>
        CreateIns,
        /// <summary>
        /// 保险批改
        /// </summary>
        EditIns,
        /// <summary>
        /// 保险退保
        /// </summary>
        CancelIns,
        #endregion
        #region 票务
        /// <summary>
        /// 出票
        /// </summary>
        CreateTicket,
        /// <summary>
        /// 退票
        /// </summary>
        CancelTicket,
        #endregion
        #region 物流
        /// <summary>
        /// 创建物流单
        /// </summary>
        CreateDelivery = 7,
        /// <summary>
        /// 取消物流单
        /// </summary>
        CancelDelivery,
        #endregion
        #region 财务
        /// <summary>
        /// 申请账单
        /// </summary>
        CreateAccountDocument,
        /// <summary>
        /// 账单回写
        /// </summary>
        AccountBillHead,
        /// <summary>
        /// 创建付款指令
        /// </summary>
        CreateFinanceDocument,

        /// <summary>
        /// 抵扣支付
        /// </summary>
        PaymentDeduct, 
        /// <summary>
        /// 取消支付
        /// </summary>
        PaymentRefund, 
        /// <summary>
        /// 担保支付
        /// </summary>
        PaymentGuarantee, 
        /// <summary>
        /// 价税分离
        /// </summary>
        PaymentFollowTrans,

        /// <summary>
        /// 协助现金支付
        /// </summary>
        CashPay,
        /// <summary>
        /// 协助网银支付
        /// </summary>
        EbankPay,
        /// <summary>
        /// 第三方支付
        /// </summary>
        ThirdPay,
        #endregion
    }
}
