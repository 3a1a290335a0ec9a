using System;
using System.Windows.Forms;

namespace Spirit
{
    internal static class Program
    {
        /// <summary>
        /// 程序入口
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
