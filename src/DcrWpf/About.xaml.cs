/*
 * Shows the About window with the executing assembly's version. Language resources are loaded at
 * construction, and slot 0 of Globals.all_Window is marked open while the window is shown and
 * reset when it closes.
 */
using System.Reflection;
using System.Windows;
using WindowsFormsApplication1;

namespace DcrWpf
{
    /// <summary>
    /// 关于: 显示程序版本
    /// </summary>
    public partial class About : Window
    {
        public About()
        {
            InitializeComponent();
            init_Lang();
        }

        public void init_Lang()
        {
            WpfApplication.LoadLang(Resources);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Slot 0 matches WindowListEnum.About, and state 1 records the window as open until
            // Window_Closing puts it back to 0.
            Globals.all_Window[0].state = 1;
            // The version comes from the assembly's metadata, so the text reads "Version "
            // followed by the dotted version number.
            textBlock2.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Globals.all_Window[0].state = 0;
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
