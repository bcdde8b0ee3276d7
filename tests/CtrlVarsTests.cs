using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OneCard
{
    public class CtrlVarsTests
    {
        /// <summary>
        /// 新建空目录作为测试的当前目录
        /// </summary>
        internal static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "OneCardTest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        internal static void WriteGB2312(string fileName, params string[] lines)
        {
            File.WriteAllLines(fileName, lines, Encoding.GetEncoding("GB2312"));
        }

        [Fact]
        public void Init_FirstRun_PromptsDPI_ReadsNotesAndSettings_StartsTimer()
        {
            string dir = NewDir();
            Directory.SetCurrentDirectory(dir);
            WriteGB2312(Path.Combine(dir, "入场备注.TXT"), "临时车", "访客");
            WriteGB2312(Path.Combine(dir, "免费备注.TXT"), "救护车");
            CfgVarsTests.WriteCfg("<CFG><V>CtrlCompName</V><X>一号岗亭</X></CFG>");

            bool prompted = false;
            EventHandler clickOK = (s, e) =>
            {
                FormPromptSetDPI form = Application.OpenForms.OfType<FormPromptSetDPI>().FirstOrDefault();
                if (form != null)
                {
                    prompted = true;
                    ((Button)form.AcceptButton).PerformClick();
                }
            };
            Application.Idle += clickOK;
            try
            {
                CtrlVars.Init();
            }
            finally
            {
                Application.Idle -= clickOK;
            }

            Assert.True(prompted);
            Assert.True(Directory.Exists(Path.Combine(dir, "INIT")));
            Assert.True(Directory.Exists(Path.Combine(dir, "Temp")));
            Assert.Equal(new[] { "临时车", "访客" }, CtrlVars.MarkArrayCome);
            Assert.Equal(new[] { "救护车" }, CtrlVars.MarkArrayFree);
            Assert.Empty(CtrlVars.MarkArraySpec);
            Assert.Equal("一号岗亭", CfgVars.CtrlCompName);

            uint count = CtrlVars.Ms100Count;
            for (int i = 0; i < 50 && CtrlVars.Ms100Count == count; i++)
                Thread.Sleep(100);
            Assert.True(CtrlVars.Ms100Count > count);
        }

        [Fact]
        public void FileMarkToArray_RereadsChangedFile_AbsentFileGivesEmpty()
        {
            string dir = NewDir();
            string come = CtrlVars.MarkFileCome, free = CtrlVars.MarkFileFree, spec = CtrlVars.MarkFileSpec;
            try
            {
                CtrlVars.MarkFileCome = Path.Combine(dir, "入场备注.TXT");
                CtrlVars.MarkFileFree = Path.Combine(dir, "免费备注.TXT");
                CtrlVars.MarkFileSpec = Path.Combine(dir, "特放备注.TXT");
                WriteGB2312(CtrlVars.MarkFileCome, "临时车");
                CtrlVars.FileMarkToArray();
                Assert.Equal(new[] { "临时车" }, CtrlVars.MarkArrayCome);

                WriteGB2312(CtrlVars.MarkFileCome, "临时车", "送货车");
                CtrlVars.FileMarkToArray();
                Assert.Equal(new[] { "临时车", "送货车" }, CtrlVars.MarkArrayCome);
                Assert.Empty(CtrlVars.MarkArrayFree);
                Assert.Empty(CtrlVars.MarkArraySpec);
            }
            finally
            {
                CtrlVars.MarkFileCome = come;
                CtrlVars.MarkFileFree = free;
                CtrlVars.MarkFileSpec = spec;
            }
        }
    }
}
