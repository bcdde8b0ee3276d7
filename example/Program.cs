using System;
using System.Threading;

namespace OneCard
{
    /// <summary>
    /// 示例：控制台主程序使用本库的部分
    /// </summary>
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            CtrlVars.Init();

            Console.WriteLine("控制台名称：{0}", CfgVars.CtrlCompName);
            Console.WriteLine("管理平台端口：{0}", CfgVars.ServerPort);
            Console.WriteLine("收费方式：{0}", CfgVars.ChargeStyle);
            Console.WriteLine("测试模式：{0}", CfgVars.TestMode);
            Console.WriteLine("入场备注：{0}", string.Join("；", CtrlVars.MarkArrayCome));
            Console.WriteLine("免费备注：{0}", string.Join("；", CtrlVars.MarkArrayFree));
            Console.WriteLine("特放备注：{0}", string.Join("；", CtrlVars.MarkArraySpec));

            //识别通道；这些地址只用于匹配识别结果，不会连接
            AddPreviewForm(1, "一号通道", "127.0.0.11", 11, "127.0.0.12", 12);
            AddPreviewForm(2, "二号通道", "127.0.0.21", 21, "127.0.0.22", 22);

            foreach (string arg in args)
            {
                int cameraHandle;
                CPlateResult cpr = int.TryParse(arg, out cameraHandle) ? new CPlateResult(cameraHandle) : new CPlateResult(arg);
                if (cpr.formPreview == null)
                    Console.WriteLine("{0}：没有匹配的通道", arg);
                else
                    Console.WriteLine("{0}：通道{1} {2}", arg, cpr.ChanIndex, cpr.formPreview.PreviewPara.ChanName);
            }

            Console.WriteLine("Ms100Count：{0}", CtrlVars.Ms100Count);
            Thread.Sleep(1000);
            Console.WriteLine("Ms100Count：{0}", CtrlVars.Ms100Count);

            CfgVars.Save();
        }

        private static void AddPreviewForm(int chanIndex, string chanName, string cameraIP, int cameraHandle, string cameraIPF, int cameraHandleF)
        {
            BPreviewForm form = new BPreviewForm();
            form.PreviewPara.ChanIndex = chanIndex;
            form.PreviewPara.ChanName = chanName;
            form.PreviewPara.CameraIPStr = cameraIP;
            form.PreviewPara.CameraHandle = cameraHandle;
            form.PreviewPara.CameraIPStrF = cameraIPF;
            form.PreviewPara.CameraHandleF = cameraHandleF;
            form.PreviewPara.CamPreview = new BPreview();
            CtrlVars.lstPreviewRecoForm.Add(form);
        }
    }
}
