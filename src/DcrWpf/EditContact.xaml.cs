/*
 * Edits the contact held in the static contactsData by binding the grid directly to that object,
 * so edits go straight into it. A property copy taken on load is written back when the user
 * cancels, and the main window's grid is then rebound to Globals.contactsDatas so the restored row
 * shows. Slot 3 of Globals.all_Window tracks whether the window is open, and callers must set
 * contactsData before showing it.
 */
using System.Windows;
using DcrWpf.tools;
using WindowsFormsApplication1;
using WindowsFormsApplication1.domain;

namespace DcrWpf
{
    /// <summary>
    /// 编辑联系人表中选中的一行; 放弃时恢复打开前的内容
    /// </summary>
    public partial class EditContact : Window
    {
        public static ContactsData contactsData;
        private ContactsData temp;

        public EditContact()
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
            // The snapshot is taken before the grid is bound so it holds the values from before
            // any edit.
            temp = DeepCopyHelper<ContactsData, ContactsData>.Trans(contactsData);
            comboBox1.ItemsSource = Globals.AttrSource;
            grid.DataContext = contactsData;
            Globals.all_Window[3].state = 1;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Globals.all_Window[3].state = 0;
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Closing without restoring keeps whatever the bound grid already wrote into
            // contactsData.
            Close();
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            grid.DataContext = null;
            // Only Attr, Id, UcCode and Name are restored; Note and the Nop fields keep any edited
            // value.
            contactsData.Attr = temp.Attr;
            contactsData.Id = temp.Id;
            contactsData.UcCode = temp.UcCode;
            contactsData.Name = temp.Name;
            MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
            // ContactsData raises no change notifications, so clearing and reassigning the same
            // list is what makes the main grid re-read the restored row.
            mainWindow.grid1.ItemsSource = null;
            mainWindow.grid1.ItemsSource = Globals.contactsDatas;
            Close();
        }
    }
}
