/*
 * Offers two helpers shared by the windows. DoEvents lets the dispatcher handle pending messages
 * during a blocking wait, and LoadLang replaces the merged dictionaries of a window or of the
 * application with the language file named in Config.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using DcrWpf.tools;

namespace DcrWpf
{
    /// <summary>
    /// 串口等待时处理界面消息, 以及各窗口加载当前语言文件
    /// </summary>
    public static class WpfApplication
    {
        public static void DoEvents()
        {
            DispatcherFrame frame = new DispatcherFrame();
            // The queued callback runs at Background priority, after all pending work of higher
            // priority, and ends the nested frame.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background,
                new DispatcherOperationCallback(f => { ((DispatcherFrame)f).Continue = false; return null; }), frame);
            // PushFrame runs a nested message loop and returns only once the callback above sets
            // Continue to false.
            Dispatcher.PushFrame(frame);
        }

        /// <summary>
        /// 按 Config 的 currentLang 加载 lang\*.xaml (默认 ja_JP) 到窗口或程序的资源
        /// </summary>
        public static void LoadLang(ResourceDictionary resources)
        {
            string lang = Config.getItem("currentLang");
            // Config.getItem returns "" for a missing key, so an unset language falls back to
            // ja_JP.
            if ("".Equals(lang.Trim()))
            {
                lang = "ja_JP";
            }
            ResourceDictionary langRd = Application.LoadComponent(new Uri(@"lang\" + lang + ".xaml", UriKind.Relative)) as ResourceDictionary;
            // Clearing first keeps only one language dictionary merged, so switching language
            // replaces the strings instead of stacking them.
            resources.MergedDictionaries.Clear();
            resources.MergedDictionaries.Add(langRd);
        }
    }
}
