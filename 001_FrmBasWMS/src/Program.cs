using System;
using System.Data;
using System.Windows.Forms;

namespace FrmBasWMS
{
    /// <summary>
    /// 程序入口：按参数打开对应的画面或对话框
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            string name = args.Length > 0 ? args[0] : string.Empty;
            switch (name)
            {
                //画面
                //对话框（由调用画面完成的部分）
                default:
                    Console.WriteLine("FrmBasWMS.exe Storer|StorerBatchSetting|SyncData|SelectStock|TaskGroupDetail|StorerBatchAdd");
                    return 1;
            }
        }
    }
}
