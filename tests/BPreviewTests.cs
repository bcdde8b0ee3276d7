using System.IO;
using Xunit;

namespace OneCard
{
    public class BPreviewTests
    {
        [Fact]
        public void BaseCameraAndForm_DoNothing()
        {
            IPreview preview = new BPreview();
            preview.Start();
            preview.DV_RECO_欢迎光临("粤B12345");
            Assert.False(preview.InitOK);
            Assert.False(preview.IsConnected);
            preview.IsConnected = true;
            Assert.True(preview.IsConnected);

            string fileName = Path.Combine(CtrlVarsTests.NewDir(), "snap.jpg");
            Assert.False(preview.CapturePicture(fileName));
            Assert.False(File.Exists(fileName));

            IPreviewFrom form = new BPreviewForm();
            form.SetSnapInfo(new CPlateResult(0, form));
            Assert.NotNull(form.PreviewPara);
            Assert.Empty(form.DispSnap(fileName));
        }
    }
}
