/*
 * Edits one group-contact record in a window whose form grid is bound to the shared static
 * groupContactsData, while a private copy taken on load keeps the values it had when opened. The
 * constructor loads the language resources, and Window_Loaded copies the record, binds the grid
 * and marks slot 5 of Globals.all_Window as open; Window_Closing clears that mark again. The
 * confirm button closes the window and then calls Globals.createValidGroupContact, the cancel
 * button puts the saved values back into the controls before closing, and button3 clears the form.
 * The Id text box and the attribute combo box keep the value 65535 and index 2 in step.
 */
using System;
using System.ComponentModel;
using System.Windows;
using WindowsFormsApplication1;
using WindowsFormsApplication1.domain;
using DcrWpf.tools;
using System.Windows.Controls;
using System.Windows.Markup;


namespace DcrWpf
{
    /// <summary>
    /// EditGroupContact.xaml 的交互逻辑
    /// </summary>
    public partial class EditGroupContact : System.Windows.Window
    {
        /// <summary>
        /// Snapshot of the record taken in Window_Loaded; button2_Click reads Attr, Id, UcCode and
        /// Name back from it to undo edits.
        /// </summary>
        private GroupContactsData temp;
        /// <summary>
        /// Record being edited; Window_Loaded reads it without a null check, so it must be assigned
        /// before the window loads.
        /// </summary>
        public static GroupContactsData groupContactsData;

        /// <summary>
        /// 加载语言文件
        /// </summary>
        public EditGroupContact()
        {
            InitializeComponent();
            this.init_Lang();
        }

        /// <summary>
        /// Reads "currentLang" from Config, using "ja_JP" when it is null or blank, and loads
        /// lang\&lt;lang&gt;.xaml; for example "zh_CN" gives lang\zh_CN.xaml. A load failure is
        /// shown in a message box and leaves the current dictionaries untouched.
        /// </summary>
        public void init_Lang() //加载语言文件
        {
            string lang = Config.getItem("currentLang");
            if (lang == null || "".Equals(lang.Trim()))
            {
                lang = "ja_JP";
            }
            ResourceDictionary langRd = null;
            try
            {
                langRd = Application.LoadComponent(new Uri(@"lang\" + lang + ".xaml", UriKind.Relative)) as ResourceDictionary;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            if (langRd != null)
            {
                // Existing merged dictionaries are removed first so only the newly loaded language
                // dictionary stays merged.
                if (this.Resources.MergedDictionaries.Count > 0)
                {
                    this.Resources.MergedDictionaries.Clear();
                }
                this.Resources.MergedDictionaries.Add(langRd);
            }
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Copies field by field, so later edits to the shared record do not reach this
            // snapshot.
            this.temp = new GroupContactsData();
            this.temp.Attr = EditGroupContact.groupContactsData.Attr;
            this.temp.Id = EditGroupContact.groupContactsData.Id;
            this.temp.Name = EditGroupContact.groupContactsData.Name;
            this.temp.Nop = EditGroupContact.groupContactsData.Nop;
            this.temp.Nop1 = EditGroupContact.groupContactsData.Nop1;
            this.temp.Nop2 = EditGroupContact.groupContactsData.Nop2;
            this.temp.Note = EditGroupContact.groupContactsData.Note;
            this.temp.UcCode = EditGroupContact.groupContactsData.UcCode;
            // The grid is bound to the shared record, not to temp, so edits in the form land on
            // the shared object.
            this.grid.DataContext = EditGroupContact.groupContactsData;
            comboBox1.ItemsSource = Globals.AttrSource;
            Globals.all_Window[5].state = 1;
            comboBox1.Focus();
            // An empty Id is treated as a new entry: the attribute defaults to index 1 and
            // textBox2 to "0".
            if ("".Equals(temp.Id))
            {
                comboBox1.SelectedIndex = 1;
                textBox2.Text = "0";
            }
        }

        /// <summary>
        /// 窗口关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Globals.all_Window[5].state = 0;
        }

        /// <summary>
        /// 确定按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // The window is closed before createValidGroupContact runs, so Window_Closing has
            // already reset the window state by then.
            Close();
            Globals.createValidGroupContact();
        }

        /// <summary>
        /// 放弃按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            // Only Attr, Id, UcCode (null shown as empty) and Name are put back; Nop, Nop1, Nop2
            // and Note are not touched.
            comboBox1.SelectedIndex = temp.Attr;
            textBox1.Text = temp.Id;
            textBox2.Text = temp.UcCode ?? "";
            textBox3.Text = temp.Name;
            Close();
        }

        /// <summary>
        /// Typing "65535" selects attribute index 2. Empty or non-numeric text makes int.Parse
        /// throw, and the handler returns without changing anything.
        /// </summary>
        private void textBox1_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (65535 == int.Parse(textBox1.Text))
                    comboBox1.SelectedIndex = 2;
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// 属性选择改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Writing "65535" fires textBox1_TextChanged, which sets index 2 again; the index does
            // not change, so no further SelectionChanged is raised and the two handlers stop.
            if (comboBox1.SelectedIndex == 2)
                textBox1.Text = "65535";
        }

        private void textBox1_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Clears the form by selecting attribute index 3 and emptying all three text boxes.
        /// </summary>
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            comboBox1.SelectedIndex = 3;
            textBox1.Text = "";
            textBox2.Text = "";
            textBox3.Text = "";
        }
    }
}
