/*
 * Edits the key entry held in the static totalEnctyData by binding the grid straight to it. A copy
 * taken on load is written back on cancel, and the main grid is then rebound to
 * Globals.enctyDatas1. Slot 4 of Globals.all_Window marks the window open while it is shown.
 */
using System.Windows;
using DcrWpf.tools;
using WindowsFormsApplication1;
using WindowsFormsApplication1.domain;

namespace DcrWpf
{
    /// <summary>
    /// 编辑加密表中选中的密钥; 放弃时恢复打开前的内容
    /// </summary>
    public partial class EditEncty : Window
    {
        public static EnctyData totalEnctyData;
        private EnctyData temp;

        public EditEncty()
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
            // Taken before binding so it holds the pre-edit values.
            temp = DeepCopyHelper<EnctyData, EnctyData>.Trans(totalEnctyData);
            grid.DataContext = totalEnctyData;
            Globals.all_Window[4].state = 1;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Globals.all_Window[4].state = 0;
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            grid.DataContext = null;
            // Only EmgData and Name are restored; enctyType and Nop keep any edited value.
            totalEnctyData.EmgData = temp.EmgData;
            totalEnctyData.Name = temp.Name;
            MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
            // EnctyData raises no change notifications, so the main grid only re-reads the
            // restored values after ItemsSource is cleared and set again.
            mainWindow.grid1.ItemsSource = null;
            mainWindow.grid1.ItemsSource = Globals.enctyDatas1;
            Close();
        }
    }
}
