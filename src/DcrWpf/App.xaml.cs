/*
 * When the application starts, merges the language dictionary named in Config into the
 * application's own resources, before the base startup handling runs.
 */
using System.Windows;

namespace DcrWpf
{
    public partial class App : Application
    {
        /// <summary>
        /// 程序资源中也加载语言文件, 供 Valid 中的输入检查取得提示文字
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            WpfApplication.LoadLang(Resources);
            base.OnStartup(e);
        }
    }
}
