/*
 * Runs HostForm with an InstancesControl page; with no command-line argument the start folder is
 * null, so the folder dialog keeps its own default.
 */
using System;
using System.Windows.Forms;
using LibInstanceControl;

namespace InstanceSettingHost
{
    static class Program
    {
        /// <summary>
        /// インスタンス設定ページをホストの代わりに表示する。
        /// 最初の引数は、インポート・エクスポートのフォルダー選択の開始フォルダー
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new HostForm(new InstancesControl(), 0 < args.Length ? args[0] : null));
        }
    }
}
