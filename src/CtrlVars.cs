/*
 * Holds the console's shared static state and performs its startup. Init must be called once
 * before appDir, tmpDir or the remark arrays are read. It sets up GlobVars, creates the INIT and
 * Temp folders under the current working directory, turns the three remark file names into full
 * paths and loads their lines, loads CfgVars, and starts a 100 ms timer that only increments
 * Ms100Count. CPlateResult searches lstPreviewRecoForm to map a camera address or handle to its
 * preview form and channel.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Timers;

namespace OneCard
{
    /// <summary>
    ///  控制台变量集合
    /// </summary>
    public class CtrlVars
    {
        private static string AppDir;
        private static string TmpDir;

        private static string InitDir;
        private static System.Timers.Timer tmrMs100;
        public static string appDir
        {
            get { return AppDir; }
        }
        public static string tmpDir
        {
            get { return TmpDir; }
        }
        /// <summary>
        /// Starts at 10000 and goes up by one every 100 ms, so one minute after Init it reads
        /// 10600. As a uint it wraps to 0 after reaching uint.MaxValue.
        /// </summary>
        public static uint Ms100Count = 10000;
        public static bool IsOperatorChanging = true;
        public static bool IsChargeFormInDisp = false;
        public static bool IsDispParkFullText = false;
        /// <summary>
        /// 是否启用发卡机卡片管理程序： 0-NO； 1-Yes
        /// </summary>
        public static int WifiOperationButton = 0;
        public static CardInfo ChargeCardInfo = null;

        /// <summary>
        /// 入场备注存储文件
        /// </summary>
        public static string MarkFileCome = "入场备注.TXT";
        /// <summary>
        /// 免费备注存储文件
        /// </summary>
        public static string MarkFileFree = "免费备注.TXT";
        /// <summary>
        /// 特放备注存储文件
        /// </summary>
        public static string MarkFileSpec = "特放备注.TXT";
        /// <summary>
        /// 识别停车点预览窗口列表
        /// </summary>
        public static List<IPreviewFrom> lstPreviewRecoForm = new List<IPreviewFrom>();
        /// <summary>
        /// 软件子窗体列表
        /// </summary>
        public static List<Form> lstAllForm = new List<Form>();
        /// <summary>
        /// 是否强行删除软件子窗体列表窗体
        /// </summary>
        public static bool bCloseMdiChildren = false;
        /// <summary>
        /// 下载卡片时，文字提示
        /// </summary>
        public static string strDownCardMsg = "";
        /// <summary>
        /// 下载卡车牌时，文字提示
        /// </summary>
        public static string strDownLicenceMsg = "";
        /// <summary>
        /// 是否处于手工输入状态
        /// </summary>
        public static bool IsInputComeLicence = false;
        /// <summary>
        /// 主机IP地址
        /// </summary>
        public static string LocalIP = "127.0.0.1";

        public static string[] MarkArrayCome;
        public static string[] MarkArrayFree;
        public static string[] MarkArraySpec;

        /// <summary>
        /// 初始化界面上预览信息及播放窗口,只应调用一次
        /// </summary>
        public static void Init()
        {
            GlobVars.CntrCtrlIdf = ESoftName.OneCardCtrl;
            GlobVars.Init();

            AppDir = Directory.GetCurrentDirectory();

            //取得初始化文件目录
            InitDir = AppDir + @"\INIT";
            if (!Directory.Exists(InitDir))
            {
                Directory.CreateDirectory(InitDir);
                // The dialog appears only when INIT did not exist, which means the first run in
                // this working directory. ShowDialog blocks Init until the dialog is closed.
                new FormPromptSetDPI().ShowDialog();
            }

            //取得临时文件目录
            TmpDir = AppDir + @"\Temp";
            if (!Directory.Exists(TmpDir))
                Directory.CreateDirectory(TmpDir);

            // These lines turn the bare file names into full paths, for example 入场备注.TXT becomes
            // AppDir\入场备注.TXT. Running Init a second time would prefix AppDir again and point to a
            // path that does not exist.
            MarkFileCome = appDir + @"\" + MarkFileCome;
            MarkFileFree = string.Format(@"{0}\{1}", appDir, MarkFileFree);
            MarkFileSpec = appDir + @"\" + MarkFileSpec;

            // This must come after the path lines above, or the files would be looked for relative
            // to the working directory.
            FileMarkToArray();
            //从文件读出配置
            CfgVars.Init();

            tmrMs100 = new System.Timers.Timer();
            tmrMs100.AutoReset = true;
            tmrMs100.Interval = 100;
            tmrMs100.Elapsed += new ElapsedEventHandler(tmrMs100_Elapsed);
            // AutoReset makes the timer fire repeatedly. Each call to Init adds another timer, and
            // each timer adds its own increments.
            tmrMs100.Start();
        }

        /// <summary>
        /// 备注文件内容 ==> 备注存储文件
        /// </summary>
        public static void FileMarkToArray()
        {
            MarkArrayCome = FileLineToArray(MarkFileCome);
            MarkArrayFree = FileLineToArray(MarkFileFree);
            MarkArraySpec = FileLineToArray(MarkFileSpec);
        }

        private static string[] FileLineToArray(string fileName)
        {
            // A missing file gives an empty array rather than null, so callers can loop over the
            // remarks without checking.
            if (!File.Exists(fileName))
                return new string[] { };

            // The lines are decoded as GB2312, so Chinese remarks read correctly only if the files
            // are saved in that encoding. Empty lines are kept as empty strings.
            return File.ReadAllLines(fileName, Encoding.GetEncoding("GB2312"));
        }

        /// <summary>
        /// 定时增加计数器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void tmrMs100_Elapsed(object sender, ElapsedEventArgs e)
        {
            Ms100Count++;
        }
    }
}
