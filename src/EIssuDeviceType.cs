namespace OneCard
{
    /// <summary>
    /// 出发卡机器类型
    /// </summary>
    public enum EIssuDeviceType
    {
        /// <summary>
        /// 支持联网验证：通过网络确认发卡成功
        /// </summary>
        NewDLL,
        /// <summary>
        /// 不支持联网验证：不能通过网络确认发卡成功
        /// </summary>
        OldDLL
    }
}
