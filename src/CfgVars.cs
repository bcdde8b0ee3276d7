/*
 * Keeps the console's settings in static fields with built-in defaults and stores them as
 * key/value rows in an XML file. Init must run before Save, because Init alone creates the
 * two-column table and the file path that Save reuses. Init reads the file, if it exists, into the
 * table and copies each key it finds into its field. It then empties the table, so the fields
 * become the only live copy. Save rebuilds one row per persisted field, writes the file and
 * empties the table again. VIPQueryUrl, VIPPayURL, IsGroup, GroupName, GroupOut, BlackList and
 * Special are neither read nor written here.
 */
using System;
using System.Linq;

namespace OneCard
{
    /// <summary>
    /// 从配置文件（高速存取）
    /// </summary>
    public class CfgVars
    {
        /// <summary>
        /// This is null until Init runs. Outside Init and Save it holds no rows, because both
        /// methods clear it when they finish.
        /// </summary>
        private static System.Data.DataTable CfgTable;
        /// <summary>
        /// Init sets this to INIT\CTRCFG.XML under the executable's folder, and Save writes to the
        /// same path.
        /// </summary>
        private static string FullFileName;

        /// <summary>
        /// 控制台名称
        /// </summary>
        public static string CtrlCompName = "";
        /// <summary>
        /// 使用CARD阅读器
        /// </summary>
        public static bool UseCardReader = false;
        /// <summary>
        /// Card阅读器串口
        /// </summary>
        public static string CardReaderComm = "COM1";
        /// <summary>
        /// Card阅读器通道号
        /// </summary>
        public static int CardReaderChan = 0;

        /// <summary>
        /// 特殊开闸通道。本通道，任意前缀前6位、后6位相同，就开闸。方便前后预收器重用。
        /// 平常（SpecialOpenChan=0时）输入KT000，开闸；输入KT001，不开闸。
        /// SpecialOpenChan=1时，两个输入都开闸，方便：进出同车道，双收费亭。
        /// </summary>
        public static int SpecialOpenChan = 0;

        /// <summary>
        /// 是否打印费用条，在IC卡、VIP车中用到
        /// </summary>
        public static bool PrintChargeInfo = false;
        /// <summary>
        /// 一卡通服务器IP
        /// </summary>
        public static string YKTServerIP = "127.0.0.1";
        /// <summary>
        /// 脱机时，降卡中，自动登录用户
        /// </summary>
        public static string AutoLoginName = "";
        /// <summary>
        /// 脱机时，降卡中，自动登录密码
        /// </summary>
        public static string AutoLoginPswd = "";

        /// <summary>
        /// 出发卡机器类型。
        /// NewDLL_支持联网验证：通过网络确认发卡成功。
        /// OldDLL_不支持联网验证：不能通过网络确认发卡成功。
        ///         卡发出后，发送一个命令，记录在当班记录中。
        ///         稽核时，看此车在此卡片停车场（剔除VIP、IC卡出入）的流水记录，如果发现出入场在IC消费前就认定是已经发了短期卡；
        ///         流水记录中，查不到出卡记录就肯定是偷的。
        /// </summary>
        public static string IssueDeviceType = Convert.ToString(EIssuDeviceType.OldDLL);

        /// <summary>
        /// 控制台IP地址（ 基于办公网的）字符串。
        /// 用于给出口机使用。
        /// </summary>
        public static string LocalIPForCtrl = "";
        /// <summary>
        /// ChargeStyle=0，“按照时间收费”唯一方式；
        /// ChargeStyle=3，“从小时开始收费”方式，默认收费方式。
        /// </summary>
        public static string ChargeStyle = "3";
        /// <summary>
        /// 删除出入口数据所有图像数据后，留存容量
        /// </summary>
        public static int DelPhotoMiniSpaceG = 100;
        /// <summary>
        /// 查询金额变化服务端(开放平台)的IP地址
        /// </summary>
        public static string QueryAmountIP = "127.0.0.1";
        /// <summary>
        /// 查询金额变化服务端(开放平台)的Port
        /// </summary>
        public static string QueryAmountPort = "7004";
        /// <summary>
        /// 出口显示为空余300缀时，服务端(开放平台)的IP地址 
        /// </summary>
        public static string MsgAmountIP = "127.0.0.1";
        /// <summary>
        /// 出口显示为空余300缀时，服务端(开放平台)的Port 
        /// </summary>
        public static string MsgAmountPort = "7002";
        /// <summary>
        /// 测试模式：85 正常，15大量测试。
        /// </summary>
        public static string TestMode = "85";

        /// <summary>
        /// 管理平台启动后接受指令的端口号 
        /// </summary>
        public static string ServerPort = "7001";

        /// <summary>
        /// 场内识别后，vip查询集群IP
        /// </summary>
        public static string QueryVIPAddr = "";

        /// <summary>
        /// 场内识别后，vip查询集群端口
        /// </summary>
        public static string QueryVIPPort = "0";

        /// <summary>
        /// 场内识别后，vip查询集群-账户查询集群IP
        /// </summary>
        public static string QueryBankAddr = "";

        /// <summary>
        /// 场内识别后，vip查询集群开户行查询端口
        /// </summary>
        public static string QueryBankPort = "0";

        /// <summary>
        /// ETC支付订单时间
        /// </summary>
        public static int ETCPayTime = 60;

        /// <summary>
        /// vip 查询url
        /// </summary>
        public static string VIPQueryUrl = "";

        /// <summary>
        /// VIP支付url
        /// </summary>
        public static string VIPPayURL = "";


        /// <summary>
        /// 集团模式，1开启集团模式，0关闭
        /// </summary>
        public static string IsGroup = "0"; 

        /// <summary>
        /// 集团停车场标示名称
        /// </summary>
        public static string GroupName = "MDL";
        /// <summary>
        /// 集团identifier 的http地址
        /// </summary>
        public static string GroupOut = "http://127.0.0.1:7000";
 

        /// <summary>
        /// 表单出参数，1将出场图片，车牌等参数展示到表单;0关闭
        /// </summary>
        public static int FormCalOut = 0;

        /// <summary>
        /// 黑名单
        /// </summary>
        public static string BlackList = "00";

        /// <summary>
        /// 特挡名单
        /// </summary>
        public static string Special = "0"; 

        public static void Init()
        {
            string dir;
            // The folder comes from the executable's location, not the working directory, and is
            // created if missing so that Save can always write into it.
            dir = System.Windows.Forms.Application.StartupPath + @"\INIT";
            if (!System.IO.Directory.Exists(dir))
                System.IO.Directory.CreateDirectory(dir);
            FullFileName = dir + @"\CTRCFG.XML";

            CfgTable = new System.Data.DataTable("CFG");
            CfgTable.Columns.Add("V", typeof(string));	//vairble
            CfgTable.Columns.Add("X", typeof(string));	//value
            // Making V the primary key allows only one row per key. In Save, adding the same key
            // twice would make Rows.Add throw.
            CfgTable.PrimaryKey = new System.Data.DataColumn[] { CfgTable.Columns[0] };
            // With no file the table stays empty, every Select below finds nothing, and all fields
            // keep their defaults.
            if (System.IO.File.Exists(FullFileName))
                CfgTable.ReadXml(FullFileName);

            System.Data.DataRow[] rows;
            // Each lookup filters the key column and, if a row matches, takes column 1, the X
            // value. The primary key allows at most one match, and no match leaves the field
            // unchanged.
            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.CtrlCompName));
            if (rows.Length > 0)
                CtrlCompName = rows[0][1].ToString();

            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.UseCardReader));
            if (rows.Length > 0)
                bool.TryParse(rows[0][1].ToString(), out UseCardReader);

            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.CardReaderComm));
            if (rows.Length > 0)
                CardReaderComm = rows[0][1].ToString();

            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.CardReaderChan));
            if (rows.Length > 0)
                int.TryParse(rows[0][1].ToString(), out CardReaderChan);

            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.IssueDeviceType));
            if (rows.Length > 0)
                IssueDeviceType = rows[0][1].ToString();

            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.SpecialOpenChan));
            if (rows.Length > 0)
                int.TryParse(rows[0][1].ToString(), out SpecialOpenChan);

            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.PrintChargeInfo));
            if (rows.Length > 0)
                bool.TryParse(rows[0][1].ToString(), out PrintChargeInfo);

            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.ServerPort));
            if (rows.Length > 0)
                ServerPort = rows[0][1].ToString();

            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.YKTServerIP));
            if (rows.Length > 0)
                YKTServerIP = rows[0][1].ToString();


            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.AutoLoginName));
            if (rows.Length > 0)
                AutoLoginName = rows[0][1].ToString();
            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.AutoLoginPswd));
            if (rows.Length > 0)
                AutoLoginPswd = rows[0][1].ToString();


            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.LocalIPForCtrl));
            if (rows.Length > 0)
                LocalIPForCtrl = rows[0][1].ToString();

            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.ChargeStyle));
            if (rows.Length > 0)
                ChargeStyle = rows[0][1].ToString();
            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.DelPhotoMiniSpaceG));
            if (rows.Length > 0)
                int.TryParse(rows[0][1].ToString(), out DelPhotoMiniSpaceG);

            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.QueryAmountIP));
            if (rows.Length > 0)
                QueryAmountIP = rows[0][1].ToString();
            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.QueryAmountPort));
            if (rows.Length > 0)
                QueryAmountPort = rows[0][1].ToString();
            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.MsgAmountIP));
            if (rows.Length > 0)
                MsgAmountIP = rows[0][1].ToString();
            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.MsgAmountPort));
            if (rows.Length > 0)
                MsgAmountPort = rows[0][1].ToString();

            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.TestMode));
            // From here on most string values are trimmed, so " 85 " is read as "85". The keys
            // read above keep any surrounding spaces.
            if (rows.Length > 0)
                TestMode = rows[0][1].ToString().Trim();



            //VIP

            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.QueryVIPAddr));
            if (rows.Length > 0)
                QueryVIPAddr = rows[0][1].ToString().Trim();

            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.QueryVIPPort));
            if (rows.Length > 0)
                QueryVIPPort = rows[0][1].ToString().Trim();


            //ETC
            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.ETCPayTime));
            if (rows.Length > 0)
                int.TryParse(rows[0][1].ToString().Trim(), out ETCPayTime);

            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.FormCalOut));
            if (rows.Length > 0)
                int.TryParse(rows[0][1].ToString().Trim(), out FormCalOut);

            //查账户接口
            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.QueryBankAddr));
            if (rows.Length > 0)
                QueryBankAddr = rows[0][1].ToString().Trim();
            rows = CfgTable.Select(string.Format("V='{0}'", VarIdf.QueryBankPort));
            if (rows.Length > 0)
                QueryBankPort = rows[0][1].ToString().Trim();
             

            // Once the values have been copied into the fields the rows are dropped. Save
            // therefore writes only what the fields hold, and rows for keys this code does not
            // know are not kept.
            CfgTable.Rows.Clear();
            CfgTable.AcceptChanges();
        }
        /// <summary>
        /// Init must have run first. Otherwise CfgTable is null and the first Rows.Clear throws
        /// NullReferenceException.
        /// </summary>
        public static void Save()
        {
            // Clearing first means each key is added exactly once, which keeps the primary key
            // satisfied even if the table still held rows.
            CfgTable.Rows.Clear();
            CfgTable.Rows.Add(new object[] { VarIdf.CtrlCompName, CtrlCompName });
            // bool.ToString gives "True" or "False", which bool.TryParse in Init reads back
            // unchanged, so booleans round-trip.
            CfgTable.Rows.Add(new object[] { VarIdf.UseCardReader, UseCardReader.ToString() });
            CfgTable.Rows.Add(new object[] { VarIdf.CardReaderComm, CardReaderComm });
            CfgTable.Rows.Add(new object[] { VarIdf.CardReaderChan, CardReaderChan.ToString() });
            CfgTable.Rows.Add(new object[] { VarIdf.IssueDeviceType, IssueDeviceType });
            // The int is passed as it is, and the string column stores it as text, for example 1
            // becomes "1". Init parses it back with int.TryParse.
            CfgTable.Rows.Add(new object[] { VarIdf.SpecialOpenChan, SpecialOpenChan });
            CfgTable.Rows.Add(new object[] { VarIdf.PrintChargeInfo, PrintChargeInfo.ToString() });
            CfgTable.Rows.Add(new object[] { VarIdf.YKTServerIP, YKTServerIP.ToString() });

            CfgTable.Rows.Add(new object[] { VarIdf.AutoLoginName, AutoLoginName.ToString() });
            // The login password is stored as plain text in the XML file, in the same way as every
            // other value.
            CfgTable.Rows.Add(new object[] { VarIdf.AutoLoginPswd, AutoLoginPswd.ToString() });
            CfgTable.Rows.Add(new object[] { VarIdf.LocalIPForCtrl, LocalIPForCtrl.ToString() });
            CfgTable.Rows.Add(new object[] { VarIdf.ChargeStyle, ChargeStyle.ToString() });
            CfgTable.Rows.Add(new object[] { VarIdf.DelPhotoMiniSpaceG, DelPhotoMiniSpaceG.ToString() });

            CfgTable.Rows.Add(new object[] { VarIdf.QueryAmountIP, QueryAmountIP });
            CfgTable.Rows.Add(new object[] { VarIdf.QueryAmountPort, QueryAmountPort });
            CfgTable.Rows.Add(new object[] { VarIdf.MsgAmountIP, MsgAmountIP });
            CfgTable.Rows.Add(new object[] { VarIdf.MsgAmountPort, MsgAmountPort });
            CfgTable.Rows.Add(new object[] { VarIdf.ServerPort, ServerPort });

            CfgTable.Rows.Add(new object[] { VarIdf.TestMode, TestMode });

            CfgTable.Rows.Add(new object[] { VarIdf.QueryVIPAddr, QueryVIPAddr }); //vip
            CfgTable.Rows.Add(new object[] { VarIdf.QueryVIPPort, QueryVIPPort });
            CfgTable.Rows.Add(new object[] { VarIdf.ETCPayTime, ETCPayTime }); //etc

            CfgTable.Rows.Add(new object[] { VarIdf.FormCalOut, FormCalOut });  //表单出参数，1将出场图片，车牌等参数展示到表单;0关闭

            //bank
            CfgTable.Rows.Add(new object[] { VarIdf.QueryBankAddr, QueryBankAddr });
            CfgTable.Rows.Add(new object[] { VarIdf.QueryBankPort, QueryBankPort });



            CfgTable.AcceptChanges();
            // The whole file is rewritten from the table, so a key that Save does not add
            // disappears from the file.
            CfgTable.WriteXml(FullFileName);
            // Emptying the table again restores the state Init left, with no rows outside Init and
            // Save.
            CfgTable.Rows.Clear();
            CfgTable.AcceptChanges();
        }

        /// <summary>
        /// Each constant is the key text stored in column V of the file. If a constant's text is
        /// changed, values already saved under the old key are no longer found, and that field
        /// falls back to its default when Init runs.
        /// </summary>
        internal class VarIdf
        {
            public const string CtrlCompName = "CtrlCompName";
            public const string UseCardReader = "UseCardReader";
            public const string CardReaderComm = "CardReaderComm";
            public const string CardReaderChan = "CardReaderChan";
            public const string SpecialOpenChan = "SpecialOpenChan";
            public const string IssueDeviceType = "IssueDeviceType";
            public const string PrintChargeInfo = "PrintChargeInfo";
            public const string YKTServerIP = "YKTServerIP";
            public const string DispPauseButton = "DispPauseButton";
            public const string DispLockButton = "DispLockButton";
            public const string AutoLoginName = "AutoLoginName";
            public const string AutoLoginPswd = "AutoLoginPswd";
            public const string LocalIPForCtrl = "LocalIPForCtrl";
            public const string ChargeStyle = "ChargeStyle";
            public const string DelPhotoMiniSpaceG = "DelPhotoMiniSpaceG";
            public const string QueryAmountIP = "QueryAmountIP";
            public const string QueryAmountPort = "QueryAmountPort";
            public const string MsgAmountIP = "MsgAmountIP";
            public const string MsgAmountPort = "MsgAmountPort";
            public const string TestMode = "TestMode";
            public const string ServerPort = "ServerPort";

            public const string QueryVIPAddr = "QueryVIPAddr";
            public const string QueryVIPPort = "QueryVIPPort";

            public const string QueryBankAddr = "QueryBankAddr";
            public const string QueryBankPort = "QueryBankPort";

            public const string ETCPayTime = "ETCPayTime";
            public const string FormCalOut = "FormCalOut";
        }
    }

}
