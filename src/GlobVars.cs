namespace OneCard
{
    /// <summary>
    /// 使用全局变量的软件
    /// </summary>
    public enum ESoftName
    {
        /// <summary>
        /// 控制台
        /// </summary>
        OneCardCtrl
    }

    /// <summary>
    /// 全局变量集合。其余部分属于不在此处的主程序；这里只有控制台用到的成员。
    /// </summary>
    public class GlobVars
    {
        /// <summary>
        /// 当前软件，在Init之前设置
        /// </summary>
        public static ESoftName CntrCtrlIdf;

        /// <summary>
        /// 初始化全局变量；这里没有需要初始化的内容
        /// </summary>
        public static void Init()
        {
        }
    }
}
