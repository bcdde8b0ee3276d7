using System;

namespace OneCard
{
    /// <summary>
    /// 软件识别结果数据结构，识别指令被调用，则完整结果由此产生
    /// </summary>
    public class CPlateResult
    {
        /// <summary>
        /// 通道数 
        /// </summary>
        public int ChanIndex;
        /// <summary>
        /// 抓拍时间
        /// </summary>
        public UInt32 SnapTick;
        /// <summary>
        /// 是否是手动输入；如果是手动输入 在 OccuPassNode 赋值
        /// </summary>
        public bool IsManualInput;
        /// <summary>
        /// IP地址
        /// </summary>
        private string IPAddr = "";
        /// <summary>
        /// 车牌
        /// </summary>
        public string License = "";
        /// <summary>
        /// 摄像机识别出的车牌
        /// </summary>
        public string LicenseReco = "";
        /// <summary>
        /// 车牌颜色
        /// </summary>
        public string sPlateColor = "";
        /// <summary>
        /// 车身颜色
        /// </summary>
        public string sVehicleColor = "";
        /// <summary>
        /// 车标
        /// </summary>
        public string sVehicleLogo = "";
        /// <summary>
        /// 全图
        /// </summary>
        public byte[] FullPicBytes = new byte[0];
        /// <summary>
        /// 车牌图
        /// </summary>
        public byte[] PlatePicBytes = new byte[0];

        /// <summary>
        /// 控制台预览窗体
        /// </summary>
        public IPreviewFrom formPreview = new BPreviewForm();
        /// <summary>
        /// 数据是否正确
        /// </summary>
        public bool bValid = true;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ipAddr"></param>
        public CPlateResult(string ipAddr)
        {
            // Outside cameras are matched first and exit cameras second, so when one IP is used
            // for both, the first form found wins and the result is treated as an entry.
            IPAddr = ipAddr;
            ChanIndex = 0;
            // With no matching form, formPreview stays null and ChanIndex stays 0, so callers must
            // check formPreview before using it.
            formPreview = null;

            for (int i = 0; i < CtrlVars.lstPreviewRecoForm.Count; i++)
            {
                if (CtrlVars.lstPreviewRecoForm[i].PreviewPara.CameraIPStr == ipAddr)
                {
                    formPreview = CtrlVars.lstPreviewRecoForm[i];
                    ChanIndex = CtrlVars.lstPreviewRecoForm[i].PreviewPara.ChanIndex;
                    // Copies the IP from the form's settings; the text is the same, since it
                    // matched by ==, which is an exact, case-sensitive string compare.
                    IPAddr = CtrlVars.lstPreviewRecoForm[i].PreviewPara.CameraIPStr;
                    return;
                }
            }

            for (int i = 0; i < CtrlVars.lstPreviewRecoForm.Count; i++)
            {
                if (CtrlVars.lstPreviewRecoForm[i].PreviewPara.CameraIPStrF == ipAddr)
                {
                    formPreview = CtrlVars.lstPreviewRecoForm[i];
                    ChanIndex = CtrlVars.lstPreviewRecoForm[i].PreviewPara.ChanIndex;
                    IPAddr = CtrlVars.lstPreviewRecoForm[i].PreviewPara.CameraIPStrF;
                    return;
                }
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="cameraHandle">camera从{0~3}取值</param>
        public CPlateResult(int cameraHandle)
        {
            ChanIndex = 0;
            formPreview = null;

            for (int i = 0; i < CtrlVars.lstPreviewRecoForm.Count; i++)
            {
                // CameraHandle and CameraHandleF both default to 0, so a handle of 0 can match a
                // form whose camera has no handle set.
                if (CtrlVars.lstPreviewRecoForm[i].PreviewPara.CameraHandle == cameraHandle)
                {
                    formPreview = CtrlVars.lstPreviewRecoForm[i];
                    ChanIndex = CtrlVars.lstPreviewRecoForm[i].PreviewPara.ChanIndex;
                    return;
                }
            }

            for (int i = 0; i < CtrlVars.lstPreviewRecoForm.Count; i++)
            {
                if (CtrlVars.lstPreviewRecoForm[i].PreviewPara.CameraHandleF == cameraHandle)
                {
                    formPreview = CtrlVars.lstPreviewRecoForm[i];
                    ChanIndex = CtrlVars.lstPreviewRecoForm[i].PreviewPara.ChanIndex;
                    return;
                }
            }
        }

        /// <summary>
        ///  构造函数
        /// </summary>
        /// <param name="ChanNum"></param>
        /// <param name="preview"></param>
        public CPlateResult(int ChanNum, IPreviewFrom preview)
        {
            // The form and channel are taken as given, with no lookup in lstPreviewRecoForm.
            ChanIndex = ChanNum;
            formPreview = preview;
        }
    }
    /// <summary>
    /// 预览设置
    /// </summary>
    public class CPreviewPara
    {
        /// <summary>
        /// 通道数 
        /// </summary>
        public int ChanIndex;
        /// <summary>
        /// 通道显示名称 F："出口"
        /// </summary>
        public string ChanName = "";
        /// <summary>
        /// 相机IP地址
        /// </summary>
        public string CameraIPStr = "";
        /// <summary>
        /// 相机Identify Handle
        /// </summary>
        public int CameraHandle = 0;
        /// <summary>
        /// 相机IP地址，出口
        /// </summary>
        public string CameraIPStrF = "";
        /// <summary>
        /// 相机Identify Handle, 出口
        /// </summary>
        public int CameraHandleF = 0;
        /// <summary>
        /// 是否预览
        /// </summary>
        public bool bRealPlay = true;
        /// <summary>
        /// 是否预览,出口
        /// </summary>
        public bool bRealPlayF = true;
        /// <summary>
        /// 是否软触发
        /// </summary>
        public bool bSoftSnap = false;
        /// <summary>
        /// IP摄像机软件播放器对象
        /// </summary>
        public IPreview CamPreview;
    }
}
