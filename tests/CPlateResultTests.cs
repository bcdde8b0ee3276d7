using Xunit;

namespace OneCard
{
    public class CPlateResultTests
    {
        private static BPreviewForm AddPreviewForm(int chanIndex, string cameraIP, int cameraHandle, string cameraIPF, int cameraHandleF)
        {
            BPreviewForm form = new BPreviewForm();
            form.PreviewPara.ChanIndex = chanIndex;
            form.PreviewPara.CameraIPStr = cameraIP;
            form.PreviewPara.CameraHandle = cameraHandle;
            form.PreviewPara.CameraIPStrF = cameraIPF;
            form.PreviewPara.CameraHandleF = cameraHandleF;
            CtrlVars.lstPreviewRecoForm.Add(form);
            return form;
        }

        [Fact]
        public void Constructors_FindRegisteredChannel_EntryBeforeExit()
        {
            CtrlVars.lstPreviewRecoForm.Clear();
            // 通道1的出口与通道2的入口同一IP、同一Handle：入口先匹配
            BPreviewForm chan1 = AddPreviewForm(1, "127.0.0.11", 11, "127.0.0.30", 30);
            BPreviewForm chan2 = AddPreviewForm(2, "127.0.0.30", 30, "127.0.0.22", 22);

            CPlateResult byIP = new CPlateResult("127.0.0.30");
            Assert.Same(chan2, byIP.formPreview);
            Assert.Equal(2, byIP.ChanIndex);
            CPlateResult byIPF = new CPlateResult("127.0.0.22");
            Assert.Same(chan2, byIPF.formPreview);

            CPlateResult byHandle = new CPlateResult(30);
            Assert.Same(chan2, byHandle.formPreview);
            Assert.Equal(2, byHandle.ChanIndex);
            Assert.Equal(1, new CPlateResult(11).ChanIndex);

            CPlateResult given = new CPlateResult(1, chan1);
            Assert.Same(chan1, given.formPreview);
            Assert.Equal(1, given.ChanIndex);
        }

        [Fact]
        public void Constructors_UnknownIPOrHandle_LeaveNoForm()
        {
            CtrlVars.lstPreviewRecoForm.Clear();
            AddPreviewForm(1, "127.0.0.11", 11, "127.0.0.12", 12);

            foreach (CPlateResult cpr in new[] { new CPlateResult("127.0.0.99"), new CPlateResult(99) })
            {
                Assert.Null(cpr.formPreview);
                Assert.Equal(0, cpr.ChanIndex);
            }
        }
    }
}
