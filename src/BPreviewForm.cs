/*
 * Implements the preview display interface with no visible output. Only PreviewPara carries data:
 * one CPreviewPara is created per instance and never replaced. SetSnapInfo, DispInfo and the other
 * display calls do nothing, and DispSnap returns a new empty array.
 */
namespace OneCard
{
    public class BPreviewForm : IPreviewFrom
    {
        private CPreviewPara previewPara = new CPreviewPara();

        /// <summary>
        /// 摄像机播放器状态
        /// </summary>
        public CPreviewPara PreviewPara
        {
            get { return previewPara; }
        }

        public void SetSnapTime(string License)
        {
        }

        /// <summary>
        /// 显示识别时间
        /// </summary>
        /// <param name="cpr">识别结果</param>
        public void SetSnapInfo(CPlateResult cpr)
        { }

        public void SetCameraTime(){}
        public void DispInfo(CardInfo cardInfo) { }
        public void DispStts() { }
        public byte[] DispSnap(string photoFileName) { return new byte[] { }; }
    }
}
