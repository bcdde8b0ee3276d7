using System.IO;
using System.Windows.Forms;
using Xunit;

namespace OneCard
{
    public class CfgVarsTests
    {
        /// <summary>
        /// CfgVars.Init 读取的 INIT\CTRCFG.XML
        /// </summary>
        internal static void WriteCfg(string rows)
        {
            string dir = Path.Combine(Application.StartupPath, "INIT");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "CTRCFG.XML"), "<?xml version=\"1.0\" standalone=\"yes\"?><DocumentElement>" + rows + "</DocumentElement>");
        }

        [Fact]
        public void Save_ThenInit_GivesBackSavedValues()
        {
            CfgVars.Init();
            CfgVars.CtrlCompName = "二号岗亭";
            CfgVars.UseCardReader = true;
            CfgVars.SpecialOpenChan = 1;
            CfgVars.TestMode = "15";
            CfgVars.ETCPayTime = 90;
            CfgVars.QueryBankPort = "8001";
            CfgVars.Save();

            CfgVars.CtrlCompName = "";
            CfgVars.UseCardReader = false;
            CfgVars.SpecialOpenChan = 0;
            CfgVars.TestMode = "85";
            CfgVars.ETCPayTime = 60;
            CfgVars.QueryBankPort = "0";
            CfgVars.Init();

            Assert.Equal("二号岗亭", CfgVars.CtrlCompName);
            Assert.True(CfgVars.UseCardReader);
            Assert.Equal(1, CfgVars.SpecialOpenChan);
            Assert.Equal("15", CfgVars.TestMode);
            Assert.Equal(90, CfgVars.ETCPayTime);
            Assert.Equal("8001", CfgVars.QueryBankPort);
        }

        [Fact]
        public void Init_MissingKeyKeepsDefault_BadValueResets_TestModeTrimmed()
        {
            WriteCfg("<CFG><V>UseCardReader</V><X>是</X></CFG><CFG><V>CardReaderChan</V><X>二</X></CFG><CFG><V>TestMode</V><X> 15\n</X></CFG>"
                + "<CFG><V>ETCPayTime</V><X></X></CFG><CFG><V>FormCalOut</V><X>一</X></CFG><CFG><V>QueryBankPort</V><X>8002</X></CFG>");
            CfgVars.ServerPort = "7001";
            CfgVars.UseCardReader = true;
            CfgVars.CardReaderChan = 3;
            CfgVars.FormCalOut = 1;

            CfgVars.Init();

            Assert.Equal("7001", CfgVars.ServerPort);
            Assert.False(CfgVars.UseCardReader);
            Assert.Equal(0, CfgVars.CardReaderChan);
            Assert.Equal(0, CfgVars.ETCPayTime);
            Assert.Equal(0, CfgVars.FormCalOut);
            Assert.Equal("8002", CfgVars.QueryBankPort);
            Assert.Equal("15", CfgVars.TestMode);
            Assert.Equal("OldDLL", CfgVars.IssueDeviceType);
        }
    }
}
