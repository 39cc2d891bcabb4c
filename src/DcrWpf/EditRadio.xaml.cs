/*
 * Edits the row held in the static radioDataExtend through a grid bound straight to it. A copy
 * taken on load is written back on cancel, and confirming sets Vailid from whether a frequency is
 * present. Slot 7 of Globals.all_Window marks the window open while it is shown.
 */
using System.Windows;
using DcrWpf.tools;
using WindowsFormsApplication1;
using WindowsFormsApplication1.domain;

namespace DcrWpf
{
    /// <summary>
    /// 编辑无线电表中选中的一行; 有频率的行为有效, 放弃时恢复打开前的内容
    /// </summary>
    public partial class EditRadio : Window
    {
        public static RadioDataExtend radioDataExtend;
        private RadioDataExtend temp;

        public EditRadio()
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
            // Snapshot of the values before editing, used only by button2_Click.
            temp = DeepCopyHelper<RadioDataExtend, RadioDataExtend>.Trans(radioDataExtend);
            grid.DataContext = radioDataExtend;
            Globals.all_Window[7].state = 1;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Globals.all_Window[7].state = 0;
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // A null or empty Freq gives Vailid 0, and any other text, such as "438.125", gives 1.
            radioDataExtend.Vailid = (byte)("".Equals(radioDataExtend.Freq ?? "") ? 0 : 1);
            Close();
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            grid.DataContext = null;
            // Only Freq, Name and ScanVailid are restored from the snapshot.
            radioDataExtend.Freq = temp.Freq;
            radioDataExtend.Name = temp.Name;
            radioDataExtend.ScanVailid = temp.ScanVailid;
            MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
            // Clearing and reassigning ItemsSource makes the main grid rebuild its rows from
            // Globals.radioDataExtends, so the restored values show.
            mainWindow.grid1.ItemsSource = null;
            mainWindow.grid1.ItemsSource = Globals.radioDataExtends;
            Close();
        }
    }
}
