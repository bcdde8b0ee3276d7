namespace OneCard
{
    /// <summary>
    /// 识别摄影机 软件接口。给出相关功能。
    /// 兼容Preview 和 PreviewForm.
    /// 此类接口不同于显示界面《烟花状态指示、软件识别结果》。
    /// </summary>
    public interface IPreview
    {
        /// <summary>
        /// IP摄像机是否初始化OK
        /// </summary>
        bool InitOK { get;}
        /// <summary>
        /// 摄像机是否已连接；如果已连接，代表“控制平台”正在工作。
        /// </summary>
        bool IsConnected { get; set; }
        /// <summary>
        /// Start and Close carry no state checks in this interface; it is up to each implementation
        /// whether repeated or out-of-order calls are tolerated.
        /// </summary>
        void Start();
        void Close();
        /// <summary>
        /// 获取车牌（软触发）
        /// </summary>
        void CaptureLicence();
        /// <summary>
        /// 获取图片（软触发）
        /// </summary>
        /// <param name="fileName">图片全名</param>
        /// <returns></returns>
        bool CapturePicture(string fileName);
        /// <summary>
        /// 控制平台将摄像机的时间设置成为与服务器一致的时间
        /// </summary>
        void SetDVRTime();
        /// <summary>
        /// 复位摄像机
        /// </summary>
        void RebootCamera();
        /// <summary>
        /// 打开摄像机感应线圈
        /// </summary>
        void OpenStaff();
        /// <summary>
        /// 关闭摄像机感应线圈
        /// </summary>
        void CloseStaff();
        /// <summary>
        /// 控制平台侦测到车辆离开时，通知识别摄像机“闸门关了”
        /// </summary>
        void LockBarrier();
        /// <summary>
        /// 控制平台侦测到车辆过来时，通知识别摄像机“闸门开了”
        /// </summary>
        void UnlockBarrier();
        /// <summary>
        /// 识别后，自动产生摄像机的语音，软件自动调用；
        /// 开闸前调用；有时作为指令人工低效调用。
        /// </summary>
        /// <param name="CarLicence"></param>
        void DV_RECO_欢迎光临(string CarLicence);
        /// <summary>
        /// These prompts take the plate only for display or voice; the base implementation sends
        /// nothing, and callers cannot tell whether a camera played it.
        /// </summary>
        void DV_RECO_一路顺风(string CarLicence);
        void DV_RECO_ETC缴费成功(string CarLicence);
        /// <summary>
        /// DestId picks the target on the camera; ChargeMoney is the amount to announce, passed as
        /// a float.
        /// </summary>
        void DV_RECO_ETC缴费(int DestId, string CarLicence, float ChargeMoney);
        void DV_RECO_请扫码缴费(int DestId, string CarLicence, float ChargeMoney);
        void DV_RECO_请交费不报车牌(int DestId, string CarLicence, float ChargeMoney);
        void DV_RECO_此车未授权(string CarLicence);
        void DV_RECO_黑名单提示(string CarLicence);

        /// <summary>
        /// Sends strData to the camera display as it is, with no formatting or length check at this
        /// level.
        /// </summary>
        void DV_RECO_立即显示软件发送的数据(int DestId, string strData);
        /// <summary>
        /// 欢迎光临  有效期有多长。
        /// </summary>
        /// <param name="CarLicence"></param>
        /// <param name="ValidDays"></param>
        void DV_RECO_欢迎光临_可用日期_尽快延期(int DestId, string CarLicence, int ValidDays);
        /// <summary>
        /// 欢迎通行 + 有效天数
        /// </summary>
        /// <param name="DestId"></param>
        /// <param name="CarLicence"></param>
        void DV_RECO_欢迎光临_可用日期(int DestId, string CarLicence, int ValidDays);
        /// <summary>
        /// 一路顺风  有效期有多长。
        /// </summary>
        /// <param name="CarLicence"></param>
        /// <param name="ValidDays"></param>
        void DV_RECO_一路顺风_可用日期_尽快延期(int DestId, string CarLicence, int ValidDays);
    }

    /// <summary>
    /// 识别摄影机软件显示接口。
    /// </summary>
    public interface IPreviewFrom
    {
        /// <summary>
        /// 摄影机设置
        /// </summary>
        CPreviewPara PreviewPara { get; }
        /// <summary>
        /// 显示相关信息
        /// </summary>
        /// <param name="cpr">识别结果</param>
        void SetSnapInfo(CPlateResult cpr);
        /// <summary>
        /// 控制平台将摄像机的时间设置成为与服务器一致的时间
        /// </summary>
        void SetCameraTime();
        /// <summary>
        /// 显示用户刷卡卡信息
        /// </summary>
        /// <param name="cardInfo">卡信息格式</param>
        void DispInfo(CardInfo cardInfo);
        /// <summary>
        /// 显示控制平台消息
        /// </summary>
        void DispStts();
        /// <summary>
        /// 显示抓拍到的图像
        /// </summary>
        /// <param name="photoFileName"></param>
        ///  <returns>抓拍图片大小</returns>
        byte[] DispSnap(string photoFileName);
    }
}
