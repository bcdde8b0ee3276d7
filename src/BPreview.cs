/*
 * Gives a default implementation of the camera control interface in which every member is virtual
 * and does nothing. The two status flags are protected fields, and CapturePicture, the only method
 * with a result, returns false. A camera-specific subclass can override just the calls its device
 * supports and inherit silent no-ops for the rest, so callers can issue any prompt or control
 * command without checking the device type. InitOK has no setter, so it stays false unless a
 * subclass assigns initOK, while IsConnected can be changed from outside.
 */
namespace OneCard
{
    public class BPreview : IPreview
    {

        /// <summary>
        /// 播放器初始化状态
        /// </summary>
        protected bool initOK = false;
        /// <summary>
        /// 摄像机是否已连接；如果已连接，代表“控制平台”正在工作。
        /// 如果超过一定时间摄像机没有应答，就将“摄像机连接”设为false，以便软件进入脱机工作模式，不能停止等待。
        /// </summary>
        protected bool bConnected = false;
        /// <summary>
        /// Preview 初始化OK=true
        /// </summary>
        public virtual bool InitOK
        {
            // Callers can only read this; only this class or a subclass can change initOK.
            get { return initOK; }
        }
        /// <summary>
        /// 摄像机是否已连接；如果已连接，代表“控制平台”正在工作。
        /// </summary>
        public virtual bool IsConnected
        {
            get { return bConnected; }
            // The setter only stores the value, with no check and no side effect, so any caller
            // can mark the camera connected or offline.
            set { bConnected = value; }
        }
        public virtual void Start()
        {
        }
        public virtual void Close()
        {
        }
        public virtual void CaptureLicence()
        {
        }
        public virtual bool CapturePicture(string fileName)
        {
            // False tells the caller that no picture file was produced.
            return false;
        }
        public virtual void SetDVRTime()
        {
        }
        public virtual void RebootCamera()
        {
        }
        public virtual void OpenStaff()
        {
        }
        public virtual void CloseStaff()
        {
        }
        public virtual void LockBarrier()
        {
        }
        public virtual void UnlockBarrier()
        {
        }

        /// <summary>
        /// The DV_RECO_ prompt methods take a plate string and, for some, a destination id, an
        /// amount or a day count. Here they ignore every argument, so calls with a null or empty
        /// plate simply return.
        /// </summary>
        public virtual void DV_RECO_欢迎光临(string CarLicence)
        {
        }

        public virtual void DV_RECO_一路顺风(string CarLicence)
        {
        }

        public virtual void DV_RECO_ETC缴费成功(string CarLicence)
        {
        }

        /// <summary>
        /// ChargeMoney is a float and is ignored here. An override that shows or speaks it must do
        /// its own rounding and formatting.
        /// </summary>
        public virtual void DV_RECO_ETC缴费(int DestId, string CarLicence, float ChargeMoney)
        {
        }

        public virtual void DV_RECO_请扫码缴费(int DestId, string CarLicence, float ChargeMoney)
        {
        }

        public virtual void DV_RECO_请交费不报车牌(int DestId, string CarLicence, float ChargeMoney)
        {
        }

        public virtual void DV_RECO_此车未授权(string CarLicence)
        {
        }

        public virtual void DV_RECO_黑名单提示(string CarLicence)
        {
        }

        public virtual void DV_RECO_立即显示软件发送的数据(int DestId, string strData)
        {
        }
        /// <summary>
        /// 欢迎光临  有效期有多长。
        /// </summary>
        /// <param name="CarLicence"></param>
        /// <param name="ValidDays"></param>
        public virtual void DV_RECO_欢迎光临_可用日期_尽快延期(int DestId, string CarLicence, int ValidDays)
        {
        }
        /// <summary>
        /// 一路顺风  有效期有多长。
        /// </summary>
        /// <param name="CarLicence"></param>
        /// <param name="ValidDays"></param>
        public virtual void DV_RECO_一路顺风_可用日期_尽快延期(int DestID, string CarLicence, int ValidDays)
        {
        }
        /// <summary>
        /// 欢迎通行 + 有效天数
        /// </summary>
        /// <param name="DestId"></param>
        /// <param name="CarLicence"></param>
        public virtual void DV_RECO_欢迎光临_可用日期(int DestId, string CarLicence, int ValidDays)
        { }
    }
}
