namespace OneCard
{
    /// <summary>
    /// 用户刷卡卡信息
    /// </summary>
    public class CardInfo
    {
    }
}
