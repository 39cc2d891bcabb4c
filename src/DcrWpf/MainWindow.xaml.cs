/*
 * Main window of a WPF configuration tool. It keeps channel, contact, group-contact, message and
 * encryption data in the shared Globals collections, shows them in grid1 and grid2, and saves or
 * loads them as .dat files through AllFileSerial. It also moves the same data to or from a device
 * over a 9600-baud serial port. A read or write handler calls initComm, which does a blocking
 * handshake through sendCommand and then sends a title frame with writeData_byTimer. From then on,
 * serialPort1_DataReceived passes each reply to readRadio or writeRadio. Each reply's first byte
 * and the current value of startAddress choose the next 16-byte request, and timerSend resends an
 * unanswered frame up to three times. The fields buffer, startAddress, index, minindex,
 * readChannelCount and channelByte, and the flags isWork, Closing1, isEnd, ReceiveEventFlag,
 * Listening and found, carry state between these calls.
 */
using DcrWpf.domain;
using DcrWpf.tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using System.IO;
using WindowsFormsApplication1;
using WindowsFormsApplication1.domain;
using WindowsFormsApplication1.tools;
using System.Windows.Interop;
using WpfApplication2;
using System.IO.Ports;
using Microsoft.Win32;
using System.Windows.Controls.Primitives;
using System.Timers;


namespace DcrWpf
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// InitializeComponent creates the XAML elements (grid1, grid2, gp1, treeView1) that every
        /// other method uses. Nothing else is set up until Window_Loaded runs.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// initComm creates the serial port on demand, and every path that ends a session sets it
        /// back to null. Code that may reach it after a session has ended wraps the access in
        /// try/catch.
        /// </summary>
        private SerialPort SpCom;
        /// <summary>
        /// 频道列表
        /// </summary>
        private List<Node> ep;

        /// <summary>
        /// Each of these editor-window fields holds the last child window opened. The open handlers
        /// create a new window when the field is null or the window is hidden, and otherwise
        /// activate the existing one. The language handlers call init_Lang on the ones whose
        /// Globals.all_Window entry has state 1.
        /// </summary>
        private EditOption editOption = null;
        private CommSetting settingComm = null;
        private EditChannelInfo editChannelInfo = null;
        private EditRadio editRadio = null;
        private EditContact contactRadio = null;
        private EditGroupContact editGroupContact = null;
        private EditEncty editEncty = null;
        /// <summary>
        /// readRadio or writeRadio creates the progress window when the title reply arrives. Each
        /// protocol stage calls updateProgressBar with a value between 1 and 100, and
        /// closeProgressBar is called on success or on any failure path.
        /// </summary>
        private process pro = null;
        private About about = null;

        /// <summary>
        /// Wraps ep. The language handlers rebuild it from GetNodeList so that the tree labels pick
        /// up the newly merged resource strings.
        /// </summary>
        public List<Node> nodeList
        {
            get { return this.ep; }
            set { this.ep = value; }
        }

        /// <summary>
        /// 从串口接受数据
        /// </summary>
        List<byte> buffer = new List<byte>();
        /// <summary>
        /// 频道未读取的地址
        /// </summary>
        uint startAddress = 0x80000000;

        /// <summary>
        /// 频道保存数据
        /// </summary>
        List<byte> channelByte = new List<byte>();

        /// <summary>
        /// 已经读取的频道数
        /// </summary>
        int readChannelCount = 0;

        /// <summary>
        /// 通讯的类型,默认0表示读，1表示写
        /// </summary>
        int commType = 0;


        /// <summary>
        /// Block counter inside the current record. Channel, contact, group-contact and encryption
        /// records go in 16-byte steps, four steps (64 bytes) per record. Messages use sixteen
        /// steps (256 bytes).
        /// </summary>
        int minindex = 0;

        /// <summary>
        /// Number of the record being read or written in the current section. It picks entries from
        /// the *_AR address tables while reading and from the Globals lists while writing, and it
        /// is reset to 0 whenever one section hands over to the next.
        /// </summary>
        int index = 0;
        /// <summary>
        /// 是否处于监听中
        /// </summary>
        bool Listening = false;

        /// <summary>
        /// True while a close path is shutting the port. This makes serialPort1_DataReceived return
        /// at once, and each close path sets it back to false after SpCom is set to null.
        /// </summary>
        bool Closing1 = false;
        /// <summary>
        /// 判断界面类型
        /// </summary>
        int currentGrid = 0;

        /// <summary>
        /// 错误计数器
        /// </summary>
        int errorCount = 0;

        /// <summary>
        /// 写频道时，记录下当前的
        /// </summary>
        int currentChannel = 0;

        /// <summary>
        /// 定时器使用的数据
        /// </summary>
        DateTime iSeed;
       
        /// <summary>
        ///串口接受数据的信号
        /// </summary>
        bool ReceiveEventFlag = false;

        /// <summary>
        /// 连接等界面
        /// </summary>
        startImage ss = null;
        /// <summary>
        /// Guard on the read and write entry points, so a second transfer cannot start while one is
        /// running. Every success, failure and timeout path clears it.
        /// </summary>
        bool isWork = false;
        /// <summary>
        /// Stays false until initComm's handshake succeeds and the title frame has been sent.
        /// timerSend_Elapsed1 reports a failure only while it is still false.
        /// </summary>
        bool isProgram;

        /// <summary>
        /// Four power levels with keys 0 to 3 and localized text, built in Window_Loaded.
        /// chan_display uses it as the combo source for the Power column.
        /// </summary>
        public static List<PowerDisplay> powerDisplaySource;

        private List<YesOrNo> ovie1;
        /// <summary>
        /// 通讯错误，计数
        /// </summary>
        bool ret = false;
        /// <summary>
        /// 是否结束当前系统功能
        /// </summary>
        bool isEnd = false;
        /// <summary>
        /// Off/On list with keys 0 and 1, built in Window_Loaded. It is shared by the scan, Sel_cal
        /// and com columns and by the radio grid.
        /// </summary>
        public static List<YesOrNo> yesOrNoSource;


        /// <summary>
        /// chan_display rebuilds this list each time. Keys are the string indices "0" to "31" of
        /// encryption entries with non-empty EmgData (only when EncryptKind is 0), plus "255" for
        /// Off. The list is bound to U8_emgCode.
        /// </summary>
        public static List<StringYesOrNo> totalEnctyDataSource=new List<StringYesOrNo>();

        private byte[] curCheckData;
        /// <summary>
        /// Last frame passed to writeData_byTimer. timerSend_Elapsed sends it again while no reply
        /// ending in 0x06 has arrived.
        /// </summary>
        private byte[] reSendData;

        /// <summary>
        /// Number of resends of reSendData since it was first sent. It is reset to 0 by a new send
        /// and whenever a reply ending in 0x06 arrives.
        /// </summary>
        int times = 0;
        /// <summary>
        /// 500 ms resend timer. As a System.Timers.Timer, its Elapsed handler runs on a thread-pool
        /// thread, so grid work inside it goes through Dispatcher.Invoke.
        /// </summary>
        System.Timers.Timer timerSend = new System.Timers.Timer();
        /// <summary>
        /// This timer is never started in this class. initComm calls timerSend_Elapsed1 directly
        /// with it as sender after a failed handshake.
        /// </summary>
        System.Timers.Timer timerSend1 = new System.Timers.Timer();

        private void Button_Click(object sender, RoutedEventArgs e)
        {
          
        }

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// 英文语言切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void main_menu_English_Click(object sender, RoutedEventArgs e)
        {
            // Everything is wrapped so that any failure while switching is only written to the log
            // through WriteLog and is not shown to the user.
            try
            {
                // Saves first because showChannelView further down reloads the data from storage
                // through loadData. Saving makes that reload read the edits that are currently in
                // memory.
                saveData();
                // The code becomes the resource file name, so this loads
                // lang\DefaultLanguage.xaml.
                String languageCode = "DefaultLanguage"; // 切換為英文的code
                ResourceDictionary languageFile = null;
                try
                {
                    // If the dictionary cannot be loaded, LoadComponent throws. The message is
                    // shown and languageFile stays null, so the window keeps its old strings, but
                    // the config value below is still changed.
                    languageFile = Application.LoadComponent(new Uri("lang\\" + languageCode + ".xaml", UriKind.Relative)) as ResourceDictionary;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                if (languageFile != null)
                {
                    // Clearing before adding leaves exactly one language dictionary merged.
                    // Otherwise every switch would pile another dictionary onto the window's
                    // resources.
                    if (this.Resources.MergedDictionaries.Count > 0)
                    {
                        this.Resources.MergedDictionaries.Clear();
                    }
                    this.Resources.MergedDictionaries.Add(languageFile);
                }
                // Persisting the code lets init_Lang and init_LangGlobals pick the same language
                // on the next start.
                Config.SetConfigValue("currentLang", languageCode);
                // Also swaps the application-level dictionary, so child windows and
                // application-scope lookups see the new strings.
                init_LangGlobals();
                // Setting ItemsSource to null first makes the tree drop its old nodes before it is
                // bound to the newly built list.
                treeView1.ItemsSource = null;
                nodeList = GetNodeList();
                treeView1.ItemsSource = nodeList;
                if (treeView1.Items != null && treeView1.Items.Count > 0)
                {
                    //展开所有节点
                    foreach (object item in treeView1.Items)
                    {
                        // ContainerFromItem returns null for items whose containers have not been
                        // generated yet. Those items are skipped and stay collapsed.
                        DependencyObject container = treeView1.ItemContainerGenerator.ContainerFromItem(item);
                        if (container != null)
                        {
                            (container as TreeViewItem).ExpandSubtree();
                        }
                    }
                    // Rebuilds the channel grid so its column headers use the new strings. This
                    // also reloads the data from storage.
                    showChannelView();
                }
                // An all_Window entry with state 1 marks a child window as open, and its key picks
                // which field receives init_Lang. main_menu_COMPort_Click sets the entry with key
                // 1.
                foreach (DcrWpf.domain.Windows win in Globals.all_Window)
                {
                    if (win.state == 1)
                    {
                        switch (win.key)
                        {
                            // Key mapping used here: 0 About, 1 COM settings, 2 channel editor, 3
                            // contact editor, 4 encryption editor, 5 group editor, 6 options, 7
                            // radio editor.
                            case 0:
                                about.init_Lang();
                                break;
                            case 1:
                                settingComm.init_Lang();
                                break;
                            case 2:
                                editChannelInfo.init_Lang();
                                break;
                            case 3:
                                contactRadio.init_Lang();
                                break;
                            case 4:
                                editEncty.init_Lang();
                                break;
                            case 5:
                                editGroupContact.init_Lang();
                                break;
                            case 6:
                                editOption.init_Lang();
                                break;
                            case 7:
                                editRadio.init_Lang();
                                break;

                        }
                    }
                }

            }
            catch (Exception ex)
            {
                WriteLog.CreateLog(ex);
            }

        }

        /// <summary>
        /// 串口父窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void main_menu_COMPort_Click(object sender, RoutedEventArgs e)
        {

            // Only one COM settings window is kept. A hidden or never-opened window is replaced by
            // a new one, and a visible one is brought forward and restored.
            if (settingComm == null || !settingComm.IsVisible)
            {
                settingComm = new CommSetting();
                settingComm.Show();
                WindowInteropHelper p = new WindowInteropHelper(this);
                WindowInteropHelper fc = new WindowInteropHelper(settingComm);
                // Passes both window handles to Win32Native.SetParent, so the settings window is
                // attached to the main window's handle.
                Win32Native.SetParent(fc.Handle, p.Handle);
                // Marks entry 1 as open, so the language handlers will call settingComm.init_Lang.
                Globals.all_Window[1].state = 1;
            }
            else
            {
                settingComm.Activate();
                settingComm.WindowState = WindowState.Normal;
            }
        }
        /// <summary>
        /// 初始化全局变量的语言
        /// </summary>
        public void init_LangGlobals()
        {
            // Falls back to ja_JP when no language is saved. The null test runs first, so Trim is
            // never called on a null value.
            String languageCode = Config.getItem("currentLang");
            if (languageCode == null || "".Equals(languageCode.Trim()))
                languageCode = "ja_JP";
            ResourceDictionary languageFile = null;
            try
            {
                languageFile = Application.LoadComponent(new Uri("lang\\" + languageCode + ".xaml", UriKind.Relative)) as ResourceDictionary;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            if (languageFile != null)
            {
                // Replaces the application-wide merged dictionaries, unlike init_Lang, which only
                // touches this window's own Resources.
                if (Application.Current.Resources.MergedDictionaries.Count > 0)
                {
                    Application.Current.Resources.MergedDictionaries.Clear();
                }
                Application.Current.Resources.MergedDictionaries.Add(languageFile);

            }
        }
        /// <summary>
        /// 日文改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void main_menu_Japanese_Click(object sender, RoutedEventArgs e)
        {
            // Works like the English handler with a fixed code of ja_JP. Any exception, including
            // one from loading the dictionary, goes to the outer catch and is only logged.
            try
            {
                saveData();
                String languageCode = "ja_JP";
                // The code is written to config before the dictionary is loaded, so a failed load
                // still leaves ja_JP saved for the next start.
                Config.SetConfigValue("currentLang", languageCode);
                ResourceDictionary languageFile = null;
                languageFile = Application.LoadComponent(new Uri("lang\\" + languageCode + ".xaml", UriKind.Relative)) as ResourceDictionary;

                if (languageFile != null)
                {
                    if (this.Resources.MergedDictionaries.Count > 0)
                    {
                        this.Resources.MergedDictionaries.Clear();
                    }
                    this.Resources.MergedDictionaries.Add(languageFile);
                }

                // Swaps the application-level dictionary as well, so windows outside this one also
                // switch.
                init_LangGlobals();

                treeView1.ItemsSource = null;
                nodeList = GetNodeList();
                treeView1.ItemsSource = nodeList;
                if (treeView1.Items != null && treeView1.Items.Count > 0)
                {
                    //展开所有节点
                    foreach (object item in treeView1.Items)
                    {
                        DependencyObject container = treeView1.ItemContainerGenerator.ContainerFromItem(item);
                        if (container != null)
                        {
                            (container as TreeViewItem).ExpandSubtree();
                        }
                    }
                    // Rebuilds and reloads the channel grid with the new header text.
                    showChannelView();
                }

                // Refreshes the text of every child window whose all_Window entry is marked open
                // (state 1), using the same key mapping as the English handler.
                foreach (DcrWpf.domain.Windows win in Globals.all_Window)
                {
                    if (win.state == 1)
                    {
                        switch (win.key)
                        {
                            case 0:
                                about.init_Lang();
                                break;
                            case 1:
                                settingComm.init_Lang();
                                break;
                            case 2:
                                editChannelInfo.init_Lang();
                                break;
                            case 3:
                                contactRadio.init_Lang();
                                break;
                            case 4:
                                editEncty.init_Lang();
                                break;
                            case 5:
                                editGroupContact.init_Lang();
                                break;
                            case 6:
                                editOption.init_Lang();
                                break;
                            case 7:
                                editRadio.init_Lang();
                                break;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog.CreateLog(ex);
            }
        }

        public void init_Lang()
        {
            // Reads the saved language and defaults to ja_JP. Window_Loaded calls this before any
            // FindResource, because those lookups need the keys from this dictionary.
            String languageCode = Config.getItem("currentLang");
            if (languageCode == null || "".Equals(languageCode.Trim()))
                languageCode = "ja_JP";
            ResourceDictionary languageFile = null;
            try
            {
                languageFile = Application.LoadComponent(new Uri("lang\\" + languageCode + ".xaml", UriKind.Relative)) as ResourceDictionary;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            if (languageFile != null)
            {
                if (this.Resources.MergedDictionaries.Count > 0)
                {
                    this.Resources.MergedDictionaries.Clear();
                }
                // Only this window's Resources is changed. The application dictionary is handled
                // by init_LangGlobals.
                this.Resources.MergedDictionaries.Add(languageFile);
            }
        }



        /// <summary>
        /// 生成频道借点里设置国际化
        /// </summary>
        /// <returns></returns>
        private List<Node> GetNodeList()
        {

            // Builds a single root with six leaves tagged 1, 2, 4, 5, 6 and 7.
            // treeView1_PreviewMouseUp switches on MyTag, so these tags decide which view a click
            // opens. FindResource throws if a key is missing from the merged dictionaries.
            domain.Node n1 = new domain.Node();
            n1.NodeName = (string)this.FindResource("main_tree_node1");
            n1.NodeContent = (string)this.FindResource("main_tree_node1");
            n1.NodeType = NodeType.LeafNode;
            n1.MyTag = 1;
            n1.Nodes = new List<Node>();
            domain.Node n2 = new domain.Node();
            n2.NodeName = (string)this.FindResource("main_tree_node2");
            n2.NodeContent = (string)this.FindResource("main_tree_node2");
            n2.NodeType = NodeType.LeafNode;
            n2.Nodes = new List<Node>();
            n2.MyTag = 2;
            domain.Node n4 = new domain.Node();
            n4.NodeName = (string)this.FindResource("main_tree_node4");
            n4.NodeContent = (string)this.FindResource("main_tree_node4");
            n4.NodeType = NodeType.LeafNode;
            n4.Nodes = new List<Node>();
            n4.MyTag = 4;
            domain.Node n5 = new domain.Node();
            n5.NodeName = (string)this.FindResource("main_tree_node5");
            n5.NodeContent = (string)this.FindResource("main_tree_node5");
            n5.NodeType = NodeType.LeafNode;
            n5.Nodes = new List<Node>();
            n5.MyTag = 5;
            domain.Node n6 = new domain.Node();
            n6.NodeName = (string)this.FindResource("main_tree_node6");
            n6.NodeContent = (string)this.FindResource("main_tree_node6");
            n6.NodeType = NodeType.LeafNode;
            n6.Nodes = new List<Node>();
            n6.MyTag = 6;
            domain.Node n7 = new domain.Node();
            n7.NodeName = (string)this.FindResource("main_tree_node7");
            n7.NodeContent = (string)this.FindResource("main_tree_node7");
            n7.NodeType = NodeType.LeafNode;
            n7.Nodes = new List<Node>();
            n7.MyTag = 7;
            // The root node gets no MyTag here, so clicking it selects no view in
            // treeView1_PreviewMouseUp.
            List<domain.Node> l = new List<Node>() { new domain.Node() { NodeName = (string)this.FindResource("main_tree_root"),
                NodeContent=(string)this.FindResource("main_tree_root"), NodeType=NodeType.RootNode,
                Nodes=new List<Node>(){n1,n2,n4,n5,n6,n7} } };
            return l;
        }
        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The window dictionary and the application dictionary both have to be merged before
            // the FindResource calls below, or those calls throw.
            init_Lang();
            init_LangGlobals();
            // Power keys 0 to 3 are the values that the channel grid's Power column matches
            // against.
            powerDisplaySource = new List<PowerDisplay>() {
                new PowerDisplay(0,(string)this.FindResource("common_LoPower")),
             new PowerDisplay(1,(string)this.FindResource("common_MiPower")),
             new PowerDisplay(2,(string)this.FindResource("common_HiPower")),
             new PowerDisplay(3,(string)this.FindResource("common_SuperPower"))
            };



            // Keys 0 and 1 are what the ScanVailid, Sel_cal and com properties are compared with
            // in the combo columns.
            yesOrNoSource = new List<YesOrNo>() {
               new YesOrNo(0,(string)this.FindResource("common_Off")),
               new YesOrNo(1,(string)this.FindResource("common_On")) };
            // Builds the tree before the first grid setup. The block below runs only when the tree
            // has items, which GetNodeList's single root always gives.
            nodeList = GetNodeList();

            treeView1.ItemsSource = this.nodeList;
            if (treeView1.Items != null && treeView1.Items.Count > 0)
            {
                //展开所有节点
                foreach (object item in treeView1.Items)
                {
                    DependencyObject container = treeView1.ItemContainerGenerator.ContainerFromItem(item);
                    if (container != null)
                    {
                        (container as TreeViewItem).ExpandSubtree();
                    }
                }
                // Sorting is turned off on both grids, so a row's position always matches its
                // index in the Globals array. DataGridSoftware_LoadingRow numbers rows by that
                // index, and the encryption editor looks entries up by it.
                grid1.CanUserSortColumns = false;
                grid2.CanUserSortColumns = false;
                showChannelView();
                // Runs after the first channel view is built and before any group-contact view,
                // which binds a combo to Globals.validGroupContacts.
                WindowsFormsApplication1.Globals.createValidGroupContact();
            }

        }
        /// <summary>
        /// 初始化频道界面
        /// </summary>
        void showReadChannelView()
        {
            // readRadio calls this from the serial port's worker thread. Dispatcher.Invoke runs
            // the block synchronously on the UI thread, so the read handler waits until the grid
            // has been rebuilt.
            grid1.Dispatcher.Invoke(new Action(() =>
                    {
                        gp1.Visibility = Visibility.Collapsed;
                        grid2.Visibility = Visibility.Hidden;
                        try
                        {
                            // Removes columns from the last one down to index 1 and then index 0.
                            // On a grid with no columns, RemoveAt(0) throws and the empty catch
                            // swallows it, which is how the empty-grid case is handled.
                            int i = grid2.Columns.Count;
                            for (; i > 1; i--)
                            {
                                grid2.Columns.RemoveAt(i - 1);
                            }
                            grid2.Columns.RemoveAt(0);
                        }
                        catch (Exception ex){
                        }

                        //        单频	双频
                        WindowsFormsApplication1.Globals.convert((string)this.FindResource("main_encty_type1"),
                            (string)this.FindResource("editchannelInfo_Channel_type_1"),
                                (string)this.FindResource("editchannelInfo_Channel_type_1"), (string)this.FindResource("main_encty_type2"),
                                (string)this.FindResource("editchannelInfo_Channel_type_1"));
                        // The old ItemsSource is dropped before the columns are removed, so the
                        // grid does not try to lay out rows against columns that are disappearing.
                        grid1.ItemsSource = null;
                        try
                        {
                            int i = grid1.Columns.Count;
                            for (; i > 1; i--)
                            {
                                grid1.Columns.RemoveAt(i - 1);
                            }
                            grid1.Columns.RemoveAt(0);
                        }
                        catch (Exception ex)
                        {
                            WriteLog.CreateLog(ex);
                        }

                        // Adds the channel columns again and binds grid1 to
                        // Globals.channelDataExtends.
                        chan_display();
                    }));
        }
        /// <summary>
        /// 加载通讯录界面
        /// </summary>
        void contactDataDisplay()
        {

            // Marshalled through the dispatcher like the other view builders, so it works even
            // when called from a non-UI thread.
            grid1.Dispatcher.Invoke(new Action(() =>
                    {
                        grid2.Visibility = Visibility.Hidden;
                        gp1.Visibility = Visibility.Collapsed;
                        try
                        {
                            int i = grid2.Columns.Count;
                            for (; i > 1; i--)
                            {
                                grid2.Columns.RemoveAt(i - 1);
                            }
                            grid2.Columns.RemoveAt(0);
                        }
                        catch (Exception ex){
                        }
                        grid1.ItemsSource = null;


                        try
                        {
                            int i = grid1.Columns.Count;
                            for (; i > 1; i--)
                            {
                                grid1.Columns.RemoveAt(i - 1);
                            }
                            grid1.Columns.RemoveAt(0);
                        }
                        catch (Exception ex){
                            
                        }
                        // 呼叫属性
                        DataGridComboBoxColumn gml = new DataGridComboBoxColumn();
                        gml.DisplayMemberPath = "value";
                        gml.SelectedValuePath = "key";
                        // Attribute list for the contact grid. It has an extra key 33 with empty
                        // text, so a contact whose Attr is 33 shows a blank cell rather than one
                        // of the three named attributes.
                        WindowsFormsApplication1.Globals.AttrSource = new List<YesOrNo>() {
                              new YesOrNo(0,(string)this.FindResource("editcontact_Key_Attr1")),
                            new YesOrNo(1,(string)this.FindResource("editcontact_Key_Attr2")),
                            new YesOrNo(2,(string)this.FindResource("editcontact_Key_Attr3")),
                            new YesOrNo(33,"")
                        };
                        gml.ItemsSource = WindowsFormsApplication1.Globals.AttrSource;
                        // The combo shows the text of the AttrSource item whose key equals the
                        // row's Attr value.
                        gml.SelectedValueBinding = new Binding("Attr");
                        gml.Width = 150;
                        gml.Header = (string)this.FindResource("main_contactgrid_head0");
                        gml.IsReadOnly = true;
                        try
                        {
                            // Adding the column is wrapped like the other combo columns. A failure
                            // is swallowed, and the grid shows only the text columns.
                            grid1.Columns.Add(gml);
                        }
                        catch (Exception ex)
                        {
                           
                        }

                        // 音频识别码
                        DataGridTextColumn testDataGd = new DataGridTextColumn()
                        {
                            Header = (string)this.FindResource("main_contactgrid_head1"),
                            Binding = new Binding("Id"),
                            IsReadOnly = true,
                            Width = 150
                        };
                        grid1.Columns.Add(testDataGd);
                        DataGridTextColumn testDataGd1 = new DataGridTextColumn()
                        {
                            Header = (string)this.FindResource("main_contactgrid_head3"),
                            Binding = new Binding("Name"),
                            IsReadOnly = true,
                            Width = 150

                        };
                        grid1.Columns.Add(testDataGd1);
                        // Removing the handler before adding it keeps exactly one subscription
                        // however often the view is rebuilt. Removing a handler that is not
                        // attached does nothing.
                        grid1.LoadingRow -= new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
                        grid1.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
                        // init_testData1 pads contactsDatas to 1000 entries, so the grid also
                        // shows empty rows for unused slots.
                        grid1.ItemsSource = Globals.contactsDatas;
                    }));
        }


        /// <summary>
        /// 群组通讯录
        /// </summary>
        void groupContactDataDisplay()
        {

            grid1.Dispatcher.Invoke(new Action(() =>
            {
                // Only this view makes grid2 and gp1 visible. Every other view hides or collapses
                // them.
                grid2.Visibility = Visibility.Visible;
                gp1.Visibility = Visibility.Visible;
                grid1.ItemsSource = null;
                try
                {
                    int i = grid1.Columns.Count;
                    for (; i > 1; i--)
                    {
                        grid1.Columns.RemoveAt(i - 1);
                    }
                    grid1.Columns.RemoveAt(0);
                }
                catch (Exception ex)
                {
                }
                grid2.ItemsSource = null;
                try
                {
                    int i = grid2.Columns.Count;
                    for (; i > 1; i--)
                    {
                        grid2.Columns.RemoveAt(i - 1);
                    }
                    grid2.Columns.RemoveAt(0);
                }
                catch (Exception ex)
                {
                }

                // 呼叫属性
                DataGridComboBoxColumn gml = new DataGridComboBoxColumn();
                gml.DisplayMemberPath = "value";
                gml.SelectedValuePath = "key";
                // Same attribute list as the contact view but without the key-33 entry, so group
                // rows with that value show blank.
                WindowsFormsApplication1.Globals.AttrSource = new List<YesOrNo>() {
                              new YesOrNo(0,(string)this.FindResource("editcontact_Key_Attr1")),
                            new YesOrNo(1,(string)this.FindResource("editcontact_Key_Attr2")),
                            new YesOrNo(2,(string)this.FindResource("editcontact_Key_Attr3"))
                        };
                gml.ItemsSource = WindowsFormsApplication1.Globals.AttrSource;
                gml.SelectedValueBinding = new Binding("Attr");
                gml.Width = 150;
                gml.Header = (string)this.FindResource("main_contactgrid_head0");
                gml.IsReadOnly = true;
                try
                {
                    grid1.Columns.Add(gml);
                }
                catch (Exception ex)
                {

                }

                // 音频识别码
                DataGridTextColumn testDataGd = new DataGridTextColumn()
                {
                    Header = (string)this.FindResource("main_contactgrid_head1"),
                    Binding = new Binding("Id"),
                    IsReadOnly = true,
                    Width = 150
                };
                grid1.Columns.Add(testDataGd);
                DataGridTextColumn testDataGd1 = new DataGridTextColumn()
                {
                    Header = (string)this.FindResource("main_contactgrid_head3"),
                    Binding = new Binding("Name"),
                    IsReadOnly = true,
                    Width = 150

                };
                grid1.Columns.Add(testDataGd1);
                grid1.LoadingRow -= new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
                grid1.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
                // init_testData1 pads groupContactsDatas to 250 entries.
                grid1.ItemsSource = Globals.groupContactsDatas;


                // grid2 edits the receive groups. Each row's groupId is chosen from
                // validGroupContacts by Id and shown by Name.
                DataGridComboBoxColumn gcb1 = new DataGridComboBoxColumn();
                gcb1.DisplayMemberPath = "Name";
                gcb1.SelectedValuePath = "Id";
                gcb1.ItemsSource = Globals.validGroupContacts;
                gcb1.SelectedValueBinding = new Binding("groupId");
                gcb1.Width = 180;
                gcb1.Header = (string)this.FindResource("main_contactgrid_head3");
                try
                {
                    grid2.Columns.Add(gcb1);
                }
                catch (Exception ex)
                {

                }
                grid2.LoadingRow -= new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
                grid2.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
                // init_testData1 pads receGroups to eight rows, each with its own fid.
                grid2.ItemsSource = WindowsFormsApplication1.Globals.receGroups;
            }));
        }

        /// <summary>
        /// 加载加密
        /// </summary>
        void enctyDataDisplay()
        {
            // The outer try covers hiding grid2 and clearing both grids. An exception while
            // clearing grid1 (for example on an empty grid) skips only the rest of the clearing,
            // and the columns are still added below.
            grid1.Dispatcher.Invoke(new Action(() =>
                    {
                        try
                        {
                            grid2.Visibility = Visibility.Hidden;
                            gp1.Visibility = Visibility.Collapsed;



                            try
                            {
                                int i = grid2.Columns.Count;
                                for (; i > 1; i--)
                                {
                                    grid2.Columns.RemoveAt(i - 1);
                                }
                                grid2.Columns.RemoveAt(0);
                            }
                            catch (Exception ex)
                            {
                            }

                            grid1.ItemsSource = null;
                            int iis = grid1.Columns.Count;
                            for (; iis > 1; iis--)
                            {
                                grid1.Columns.RemoveAt(iis - 1);
                            }
                            grid1.Columns.RemoveAt(0);
                        }
                        catch (Exception ex)
                        {
                        }
                        // 加密种类
                        DataGridTextColumn lx = new DataGridTextColumn()
                        {
                            Header = (string)this.FindResource("main_enctygrid_head1"),
                            Binding = new Binding("enctyType"),
                            IsReadOnly = true,
                            Width = 150,
                            Visibility = Visibility.Collapsed
                        };
                        grid1.Columns.Add(lx);

                        // 名称
                        DataGridTextColumn testDataGd1 = new DataGridTextColumn()
                        {
                            Header = (string)this.FindResource("main_enctygrid_head3"),
                            Binding = new Binding("Name"),
                            IsReadOnly = true,
                            Width = 150

                        };
                        grid1.Columns.Add(testDataGd1);

                        DataGridTextColumn testDataGd2 = new DataGridTextColumn()
                        {
                            Header = (string)this.FindResource("main_channelgrid_head11"),
                            Binding = new Binding("EmgData"),
                            IsReadOnly = true,
                            Width = 100

                        };
                        grid1.Columns.Add(testDataGd2);
                        grid1.LoadingRow -= new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
                        grid1.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
                        // enctyDatas1 holds at least 33 entries after init_testData1.
                        // grid1_MouseDoubleClick uses the grid's SelectedIndex straight into this
                        // list.
                        grid1.ItemsSource = WindowsFormsApplication1.Globals.enctyDatas1;
                    }));
        }


        void radioDisplay()
        {
            // Radio view with three columns bound to Globals.radioDataExtends. currentGrid 1, set
            // by the caller, sends double-clicks to EditRadio.
            grid1.Dispatcher.Invoke(new Action(() =>
            {
                grid2.Visibility = Visibility.Hidden;
                gp1.Visibility = Visibility.Collapsed;

                try
                {
                    int i = grid2.Columns.Count;
                    for (; i > 1; i--)
                    {
                        grid2.Columns.RemoveAt(i - 1);
                    }
                    grid2.Columns.RemoveAt(0);
                }
                catch (Exception ex)
                {

                }

                try
                {
                    grid1.ItemsSource = null;
                    int i = grid1.Columns.Count;
                    for (; i > 1; i--)
                    {
                        grid1.Columns.RemoveAt(i - 1);
                    }
                    grid1.Columns.RemoveAt(0);
                }
                catch (Exception ex)
                {

                }


                DataGridTextColumn testDataGd = new DataGridTextColumn()
                {
                    Header = (string)this.FindResource("main_radiogrid_head0"),
                    Binding = new Binding("Freq"),
                    IsReadOnly = true,
                    Width = 200
                };
                grid1.Columns.Add(testDataGd);


                DataGridTextColumn testDataGd2 = new DataGridTextColumn()
                {
                    Header = (string)this.FindResource("main_radiogrid_head1"),
                    Binding = new Binding("Name"),
                    IsReadOnly = true,
                    Width = 300

                };
                grid1.Columns.Add(testDataGd2);

                // ScanVailid
                DataGridComboBoxColumn gcb = new DataGridComboBoxColumn();
                gcb.DisplayMemberPath = "value";
                gcb.SelectedValuePath = "key";
                // Scan flag shown as Off/On through yesOrNoSource, matching the row's ScanVailid
                // value 0 or 1.
                gcb.ItemsSource = yesOrNoSource;
                gcb.SelectedValueBinding = new Binding("ScanVailid");
                gcb.Width = 300;
                gcb.Header = (string)this.FindResource("main_radiogrid_head2");
                gcb.IsReadOnly = true;
                try
                {
                    grid1.Columns.Add(gcb);
                }
                catch (Exception ex)
                {
                }

                grid1.LoadingRow -= new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
                grid1.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);

                // Binding happens after the columns have been added, so rows are generated against
                // the complete column set.
                grid1.ItemsSource = Globals.radioDataExtends;
            }));
        }

        /// <summary>
        /// 消息信息
        /// </summary>
        void messageDisplay()
        {

            // Message view. The text column is the only one in this class not marked IsReadOnly,
            // so message text can be edited in place if the grid allows editing.
            grid1.Dispatcher.Invoke(new Action(() =>
                    {
                        grid2.Visibility = Visibility.Hidden;
                        gp1.Visibility = Visibility.Collapsed;

                        try
                        {
                            int i = grid2.Columns.Count;
                            for (; i > 1; i--)
                            {
                                grid2.Columns.RemoveAt(i - 1);
                            }
                            grid2.Columns.RemoveAt(0);
                        }
                        catch (Exception ex)
                        {

                        }
                        grid1.ItemsSource = null;



                        try
                        {
                            int i = grid1.Columns.Count;
                            for (; i > 1; i--)
                            {
                                grid1.Columns.RemoveAt(i - 1);
                            }
                            grid1.Columns.RemoveAt(0);
                        }
                        catch (Exception ex)
                        {

                        }


                        // 自定义消息
                        DataGridTextColumn testDataGd1 = new DataGridTextColumn()
                        {
                            Header = (string)this.FindResource("main_messagegrid_head0"),
                            Binding = new Binding("Test"),
                            Width = 500

                        };
                        grid1.Columns.Add(testDataGd1);

                        grid1.LoadingRow -= new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
                        grid1.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
                        // init_testData1 pads msgDatas to 100 entries, one row per slot.
                        grid1.ItemsSource = Globals.msgDatas;
                    }));
        }

        /// <summary>
        /// 频道界面
        /// </summary>
        private void showChannelView()
        {



            // Unlike the other builders, this runs on the calling thread without the dispatcher.
            // It is called from Window_Loaded and the language handlers, which are on the UI
            // thread.
            grid2.Visibility = Visibility.Hidden;

            gp1.Visibility = Visibility.Collapsed;
            try
            {
                int i = grid2.Columns.Count;
                for (; i > 1; i--)
                {
                    grid2.Columns.RemoveAt(i - 1);
                }
                grid2.Columns.RemoveAt(0);
            }
            catch (Exception ex)
            {
            }
            grid1.ItemsSource = null;

            try
            {
                int i = grid1.Columns.Count;
                for (; i > 1; i--)
                {
                    grid1.Columns.RemoveAt(i - 1);
                }
                grid1.Columns.RemoveAt(0);
            }
            catch (Exception ex)
            {
            }

            // Reloads the data from the stored .dat file before the grid is rebuilt, so any
            // in-memory edits that have not been saved are replaced.
            loadData();

            chan_display();

        }

        /// <summary>
        /// 加载频道数
        /// </summary>
        private static void loadData1()
        {
            // Restores defaults by copying init\init-data.dat over Dcr-data.dat in the program
            // folder, overwriting it. A missing template makes File.Copy throw out of this method.
            string OldFilePath = AppDomain.CurrentDomain.BaseDirectory + "init\\" + "init-data.dat";
            string FilePath = AppDomain.CurrentDomain.BaseDirectory + "\\" + "Dcr-data.dat";
            File.Copy(OldFilePath, FilePath, true);

            int storageFlag = 0;
            // Clears the stored path, so later loadData and saveData calls use the program folder
            // with an empty file name (storageFlag 0).
            Config.SetConfigValue("storagepath", "");
            AllFileSerial.loadFromFile(AppDomain.CurrentDomain.BaseDirectory, "", storageFlag);
        }

        /// <summary>
        /// 加载配置数据
        /// </summary>
        private void loadData()
        {
            // Works out where to load from. With no storagepath setting it uses the program folder
            // with flag 0. Otherwise it splits the full path at its last backslash and uses flag
            // 1.
            string storagepath;
            String storageFilePath = "";
            string fileName = "";
            try
            {
                int storageFlag = 0;
                // "".Equals(null) is false, so a null setting falls through to the second test and
                // still takes the default branch.
                if ("".Equals(Config.getItem("storagepath")) || Config.getItem("storagepath") == null)
                {
                    storagepath = AppDomain.CurrentDomain.BaseDirectory;
                    storageFlag = 0;
                }
                else
                {
                    storageFilePath = Config.getItem("storagepath");
                    // Example: "C:\cfg\radio.dat" gives the folder "C:\cfg" and, on the next line,
                    // the file name "radio.dat". A path with no backslash makes Substring(0, -1)
                    // throw, which sends control to chooseDataFile.
                    storagepath = storageFilePath.Substring(0, storageFilePath.LastIndexOf("\\"));
                    fileName = storageFilePath.Substring(storageFilePath.LastIndexOf("\\") + 1, storageFilePath.Length - storageFilePath.LastIndexOf("\\") - 1);
                    storageFlag = 1;

                }
                // A false result or any exception lets the user pick a file instead, so a bad
                // stored path does not leave the grids empty without a prompt.
                bool b = AllFileSerial.loadFromFile(storagepath, fileName, storageFlag);
                if (!b)
                {
                    chooseDataFile();
                }
            }
            catch (Exception ex)
            {
                chooseDataFile();
            }

        }

        /// <summary>
        /// 重新读取数据线
        /// </summary>
        private void chooseDataFile()
        {
            string storagepath;
            String storageFilePath;
            string fileName;
            // Asks the user for a .dat file, starting in D:\, and makes the chosen path the stored
            // path.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = "D:\\";
            ofd.Filter = "data files|*.dat";
            if (ofd.ShowDialog() == true)
            {
                // The path is saved before the load is tried, so even a file that fails to load
                // becomes the stored path for later loads and saves.
                Config.SetConfigValue("storagepath", ofd.FileName);
                storageFilePath = ofd.FileName;
                storagepath = storageFilePath.Substring(0, storageFilePath.LastIndexOf("\\"));
                fileName = storageFilePath.Substring(storageFilePath.LastIndexOf("\\") + 1, storageFilePath.Length - storageFilePath.LastIndexOf("\\") - 1);
                bool opened = false;
                try
                {
                    // Exceptions from loading are swallowed, and opened stays false, which selects
                    // the failure message.
                    opened = AllFileSerial.loadFromFile(storagepath, fileName, 1);
                }
                catch (Exception ex)
                {

                }
                MessageBox.Show((string)this.FindResource(opened ? "diadog_open_success" : "diadog_open_fail"));
            }
            else
            {
                MessageBox.Show((string)this.FindResource("diadog_open_fail"));
            }
        }

        /// <summary>
        /// 频道显示界面
        /// </summary>
        void channelDisplay()
        {


            // Rebuilds the channel view from the in-memory data without reloading from storage,
            // unlike showChannelView.
            gp1.Visibility = Visibility.Collapsed;
            grid2.Visibility = Visibility.Collapsed;
            // Clears DataContext rather than ItemsSource. chan_display sets ItemsSource again at
            // its end.
            grid1.DataContext = null;

            try
            {
                int i = grid1.Columns.Count;
                for (; i > 1; i--)
                {
                    grid1.Columns.RemoveAt(i - 1);
                }
                grid1.Columns.RemoveAt(0);
            }
            catch (Exception ex)
            {
            }
            chan_display();




        }

        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are 1-based positions, so the first row shows 1. Rows generated again
            // after scrolling get their number again from GetIndex.
            e.Row.Header = e.Row.GetIndex() + 1;
        }
        private void treeView1_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            
        }

        /// <summary>
        /// 读取电台菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Start of a device read. A click while a transfer is running is ignored, and isWork
            // stays set until a success or failure path clears it.
            if (isWork) return;
            isWork = true;
            errorCount = 0;
            // The init_*Add calls get 0 on the read path. The write handlers pass 1.
            WindowsFormsApplication1.Globals.init_ChannelAdd(0);
            WindowsFormsApplication1.Globals.init_GroupContactAdd(0);
            WindowsFormsApplication1.Globals.init_ContactAdd(0);
            WindowsFormsApplication1.Globals.init_MsgAdd(0);
            WindowsFormsApplication1.Globals.init_EnctyAdd1(0);
            // commType 0 makes serialPort1_DataReceived pass every reply to readRadio.
            commType = 0;
            buffer.Clear();
            // Opens the port, does the handshake and sends the title frame. Everything after that
            // is driven by serial replies and the resend timer.
            initComm();
        }
        /// <summary>
        /// 烧写电台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click_1(object sender, RoutedEventArgs e)
        {
            // Start of a device write. Re-entry is blocked the same way as for the read.
            if (isWork) return;
            isWork = true;
            buffer.Clear();
            // Saves before converting, so the stored file matches the data about to be written.
            saveData();
            // Prepares the Globals data and address tables (convert1, init_*Add(1), the *DataFind
            // and public-encryption setup) that writeRadio then walks through.
            WindowsFormsApplication1.Globals.convert1();
            WindowsFormsApplication1.Globals.init_ChannelAdd(1);
            WindowsFormsApplication1.Globals.init_ContactAdd(1);
            WindowsFormsApplication1.Globals.init_contactsDataFind();
            WindowsFormsApplication1.Globals.init_GroupContactAdd(1);
            WindowsFormsApplication1.Globals.init_groupContactsDataFind();
            WindowsFormsApplication1.Globals.init_MsgAdd(1);
            WindowsFormsApplication1.Globals.init_EnctyAdd1(1);
            WindowsFormsApplication1.Globals.init_publicEncty();
            // commType 1 makes serialPort1_DataReceived pass every reply to writeRadio.
            commType = 1;
            errorCount = 0;
            initComm();
        }
        /// <summary>
        /// 初始化串口并发送启动命令
        /// </summary>
        private void initComm()
        {
            // Reuses a port object that is still around, otherwise creates one. Every close path
            // sets SpCom to null, so a new session normally gets a fresh object.
            if (SpCom == null)
                SpCom = new SerialPort();
            // With no port configured, it asks for one, reloads the stored data into the channel
            // grid and releases the port. Closing an unopened SerialPort does nothing.
            if (Config.getItem("comm").Equals(""))
            {
                MessageBox.Show("Please set the Com port");
                loadData();
                grid1.ItemsSource = null;
                grid1.ItemsSource = Globals.channelDataExtends;
                try
                {
                    isWork = false;
                    SpCom.Close();
                    SpCom = null;
                }
                catch (Exception ex)
                {
                }
                // Closing1 is left false, so the next session's replies are not ignored.
                Closing1 = false;
            }
            else if (!Globals.hasComm(Config.getItem("comm")))
            {
                MessageBox.Show("Please set the Com port");
                loadData();
                grid1.ItemsSource = null;
                grid1.ItemsSource = Globals.channelDataExtends;


                try
                {
                    isWork = false;
                    SpCom.Close();
                    SpCom = null;
                }
                catch (Exception ex)
                {

                }
                Closing1 = false;
            }
            else
            {
                try
                {
                    // isProgram is false until the handshake and title send succeed.
                    // timerSend_Elapsed1 uses it to decide whether to report a failure.
                    isProgram = false;
                    buffer.Clear();
                    SpCom.PortName = Config.getItem("comm");
                    // Fixed line settings: 9600 baud, 8 data bits, one stop bit, no parity, with
                    // 300 ms read and write timeouts.
                    SpCom.BaudRate = 9600;
                    SpCom.DataBits = 8;
                    SpCom.StopBits = StopBits.One;
                    SpCom.Parity = Parity.None;
                    SpCom.ReadTimeout = 300;
                    SpCom.WriteTimeout = 300;
                    // Handlers are removed before being added, so reusing the same SerialPort
                    // object never attaches them twice.
                    SpCom.DataReceived -= serialPort1_DataReceived;
                    SpCom.ErrorReceived -= new SerialErrorReceivedEventHandler(serialPort1_ErrorReceived);
                    SpCom.DataReceived += serialPort1_DataReceived;
                    SpCom.ErrorReceived += new SerialErrorReceivedEventHandler(serialPort1_ErrorReceived);

                    SpCom.Open();
                    // Blocking handshake: up to 3 tries of 300 polls each. The reply must have the
                    // length of commReceProm and match it except in its last byte.
                    if (sendCommand(WindowsFormsApplication1.Globals.commSendProm, ref WindowsFormsApplication1.Globals.commReceProm, 3, 300))
                    {
                        // Reset before the title frame goes out: isEnd and Closing1 so replies are
                        // no longer dropped, and ReceiveEventFlag so serialPort1_DataReceived
                        // handles them instead of returning.
                        isEnd = false;
                        Closing1 = false;
                        ReceiveEventFlag = false;
                        // The device's answer to this frame starts with 0x49. readRadio and
                        // writeRadio take that as the start of their sequence.
                        writeData_byTimer(WindowsFormsApplication1.Globals.commSendTitle);
                        isProgram = true;

                    }
                    else
                    {
                        // Failed handshake: the port is closed and released, the stored data is
                        // reloaded, and the failure message is shown through timerSend_Elapsed1,
                        // because isProgram is still false.
                        try
                        {
                            Listening = false;
                            Closing1 = true;
                            isWork = false;
                            isWork = false;
                            SpCom.Close();
                            SpCom = null;
                            Closing1 = false;
                        }
                        catch (Exception ex)
                        {
                        }
                        loadData();
                        grid1.ItemsSource = null;
                        grid1.ItemsSource = Globals.channelDataExtends;
                        timerSend_Elapsed1(timerSend1, EventArgs.Empty);
                    }

                }
                catch (Exception ex)
                {
                    // Any exception while opening or during the handshake is logged. The port is
                    // released, the stored data is reloaded into grid1 and the comm_error message
                    // is shown.
                    WriteLog.CreateLog(ex);
                    try
                    {
                        Listening = false;
                        Closing1 = true;
                        isWork = false;
                        isWork = false;
                        SpCom.Close();
                        SpCom = null;
                        Closing1 = false;
                    }
                    catch (Exception exs)
                    {
                    }
                    loadData();
                    grid1.ItemsSource = null;
                    grid1.ItemsSource = Globals.channelDataExtends;
                    MessageBox.Show((string)this.FindResource("comm_error"));
                }
            }
        }
        /// <param name="times">接收超时</param>
        public bool sendCommand(byte[] sendData, ref byte[] receiveData, int tries, int times)
        {
            //不接受串口数据中断
            ReceiveEventFlag = true;
            // With ReceiveEventFlag already set, serialPort1_DataReceived ignores incoming data,
            // so this method reads the reply itself by polling. Discarding both buffers drops
            // stale bytes first.
            SpCom.DiscardInBuffer();
            SpCom.DiscardOutBuffer();
            SpCom.Write(sendData, 0, sendData.Length);
            // receiveData is used only for its length and its bytes to compare. buff collects the
            // reply.
            byte[] buff = new byte[receiveData.Length];
            int timeout = 0;
            int length = 0;
            bool OK = false;
            // Each try polls up to `times` times, sleeping 1 ms and pumping the UI between polls.
            // With times set to 300 that is about 300 polls per try.
            for (int i = 0; i < tries; i++)
            {
                //开始读取返回数据	
                ReceiveEventFlag = true;
                while (timeout++ < times)
                {
                    // 累加分段到达的应答
                    length += SpCom.Read(buff, length, Math.Min(SpCom.BytesToRead, buff.Length - length));

                    if (length == receiveData.Length)
                        break;

                    System.Threading.Thread.Sleep(1);

                    // The caller runs on the UI thread, so pumping messages here keeps the window
                    // responsive during the blocking wait.
                    WpfApplication.DoEvents();
                }
                // Resetting the poll counter gives every try its full number of polls.
                timeout = 0;
                if (length == receiveData.Length)
                {
                    OK = true;
                    // Compares all bytes except the last. Example: expected {A,B,C} and received
                    // {A,B,X} count as a match.
                    for (int j = 0; j < length - 1; j++)
                        if (buff[j] != receiveData[j])
                            OK = false;
                    if (OK)
                        break;
                }

                // On a mismatch or a short reply, the command is written again, input is discarded
                // and the byte count starts over for the next try.
                SpCom.Write(sendData, 0, sendData.Length);
                SpCom.DiscardInBuffer();
                length = 0;
            }
            // Lets serialPort1_DataReceived handle replies again, whatever the result.
            ReceiveEventFlag = false;
            return OK;
        }

        public void writeData_byTimer(byte[] msg)
        {
            // Does nothing once the port has been released, so a late call after a close path does
            // not restart the timer.
            if (SpCom == null) return;
            // The handler is removed before it is added, because this method runs once per frame.
            // Without that, the handler would be attached again on every call.
            timerSend.Elapsed -= new System.Timers.ElapsedEventHandler(timerSend_Elapsed);
            timerSend.Elapsed += new System.Timers.ElapsedEventHandler(timerSend_Elapsed);
            // Resend interval of 500 ms. timerSend_Elapsed turns the timer off on each tick and on
            // again only after a resend.
            timerSend.Interval = 500;//执行间隔时间,单位为毫秒
            timerSend.Enabled = true;
            timerSend.Start();
            // Kept for timerSend_Elapsed, and found is cleared until readRadio or writeRadio sees
            // a reply ending in 0x06.
            reSendData = msg;
            found = false;
            try
            {
                SpCom.DiscardInBuffer();
                SpCom.DiscardOutBuffer();
                // Write errors are swallowed. The running timer then resends the frame.
                SpCom.Write(msg, 0, msg.Length);

            }
            catch (Exception ex)
            {
            }
            // A new frame starts with no resends counted.
            times = 0;


        }
        private void timerSend_Elapsed1(object sender, EventArgs e)
        {

            // Called directly by initComm after a failed handshake. When isProgram is false it
            // reloads the stored data into the grid, closes any progress window, clears the
            // transfer flags and shows the read or write failure message chosen by commType. It
            // does not close the port, which initComm has already released.
            timerSend1.Enabled = false;
            if (!isProgram)
            {
                // Grid work is sent to the UI thread, because this handler shares its cleanup
                // pattern with the timer callbacks.
                grid1.Dispatcher.Invoke(new Action(() =>
                {
                    loadData();
                    grid1.ItemsSource = null;
                    grid1.ItemsSource = Globals.channelDataExtends;
                }));
                if (pro != null)
                    pro.closeProgressBar();
                Listening = false;
                Closing1 = true;

                try
                {
                    isWork = false;

                }
                catch (Exception exp1)
                {
                }
                Closing1 = false;
                if (commType == 0) MessageBox.Show((string)this.FindResource("diadog_read_fail"));
                if (commType == 1) MessageBox.Show((string)this.FindResource("diadog_write_fail"));
            }

        }
        private void timerSend_Elapsed(object sender, EventArgs e)
        {
            // The timer is turned off on every tick and turned on again only after a resend, so
            // there is never more than one pending tick.
            timerSend.Enabled = false;
            // Resends while fewer than three resends have been made and no reply ending in 0x06
            // has arrived. Example: times 0, 1 and 2 each cause a resend, so a frame is sent four
            // times in about 2 seconds before it is given up.
            if (times < 3 && (!found))
            {
                try
                {
                    SpCom.DiscardInBuffer();
                    SpCom.DiscardOutBuffer();
                    SpCom.Write(reSendData, 0, reSendData.Length);
                    times++;
                    timerSend.Enabled = true;
                }
                catch (Exception ex1)
                {
                }
            }
            else
            {
                // A reply ending in 0x06 arrived, so the resend cycle just stops. The protocol
                // handlers have already sent the next frame.
                if (found)
                {

                    timerSend.Enabled = false;
                    times = 0;

                }
                else
                {
                    // Gives up. isEnd makes serialPort1_DataReceived ignore any late replies until
                    // initComm resets it after the next handshake.
                    timerSend.Enabled = false;
                    isEnd = true;
                    times = 0;

                    // Stored data is reloaded into grid1 on the UI thread, because this handler
                    // runs on a thread-pool thread.
                    grid1.Dispatcher.Invoke(new Action(() =>
                    {
                        loadData();
                        grid1.ItemsSource = null;
                        grid1.ItemsSource = Globals.channelDataExtends;
                    }));
                    if (pro != null)
                        pro.closeProgressBar();
                    Listening = false;
                    Closing1 = true;

                    try
                    {
                        isWork = false;
                        // Closing and releasing the port ends the session. A new transfer has to
                        // start from initComm again.
                        SpCom.Close();
                        SpCom = null;
                    }
                    catch (Exception exp1)
                    {
                    }
                    Closing1 = false;
                    if (commType == 0) MessageBox.Show((string)this.FindResource("diadog_read_fail"));
                    if (commType == 1) MessageBox.Show((string)this.FindResource("diadog_write_fail"));
                }
            }

        }

        /// <summary>
        /// 串口错误
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPort1_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            // Line errors are only logged and do not stop or change the transfer.
            WriteLog.CreateLog(e.ToString());
        }
        /// <summary>
        /// 接受到数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on the port's worker thread. Returns without reading while the port is closing,
            // after a timeout has ended the session (isEnd), or while sendCommand is polling
            // (ReceiveEventFlag).
            if (Closing1) return;
            if (isEnd) return;
            if (ReceiveEventFlag)
            {
                return;
            }
            try
            {
                // Listening is true while a reply is being handled. The close paths wait in a
                // DoEvents loop until it is false again.
                this.Listening = true;
                if (commType == 0)
                    readRadio();
                if (commType == 1)
                    writeRadio();
                this.Listening = false;
            }
            catch (Exception ex)
            {
                // A failure inside the protocol handlers ends the session. It closes the progress
                // window, reloads the stored data on the UI thread, closes the port and shows the
                // read or write failure message.
                this.Listening = false;
                WriteLog.CreateLog(ex);
                try
                {
                    if (pro != null)
                        pro.closeProgressBar();
                    // 重载以前数据
                    grid1.Dispatcher.Invoke(new Action(() =>
                    {
                        loadData();
                        grid1.ItemsSource = null;
                        grid1.ItemsSource = Globals.channelDataExtends;
                    }));

                    if (SpCom.IsOpen)
                    {
                        // Listening was already set to false just above, so the wait loop does not
                        // spin on this same handler.
                        Closing1 = true;
                        while (Listening) WpfApplication.DoEvents();
                        isWork = false;
                        SpCom.Close();
                        SpCom = null;
                        Closing1 = false;
                    }
                    if (commType == 0) MessageBox.Show((string)this.FindResource("diadog_read_fail"));
                    if (commType == 1) MessageBox.Show((string)this.FindResource("diadog_write_fail"));
                }
                catch (Exception ex1)
                {

                }
            }
            finally
            {
                // Clears Listening on every path, so a close path never waits forever on this
                // handler.
                this.Listening = false;
            }
        }


        /// <summary>
        /// 读取电台
        /// </summary>
        private void readRadio()
        {
            if (SpCom.IsOpen)
            {
                // Appends every byte that has arrived. A reply can come in several DataReceived
                // events, so each branch below waits until the buffer's last byte is 0x06 before
                // it parses anything.
                int n = SpCom.BytesToRead;
                byte[] bytedata = new byte[n];
                SpCom.Read(bytedata, 0, n);
                buffer.AddRange(bytedata);
                if (ReceiveEventFlag)
                    return;
                if (buffer.Count == 0) return;
                byte[] cc = buffer.ToArray();
                // A reply ending in 0x06 sets found and clears the resend count, so
                // timerSend_Elapsed stops resending the last frame.
                if (cc[cc.Length - 1] == 6)
                {
                    found = true;
                    times = 0;
                }
                // A buffer starting with 0x49 is the answer to the title frame. The progress
                // window is created on the UI thread before the full reply is checked.
                if (0x49 == buffer[0])
                {
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        if (pro == null || !pro.IsVisible)
                        {
                            pro = new process();
                            pro.Show();
                            WindowInteropHelper p = new WindowInteropHelper(this);
                            WindowInteropHelper fc = new WindowInteropHelper(pro);
                            Win32Native.SetParent(fc.Handle, p.Handle);
                        }
                    }));

                    if (0x06 != buffer[buffer.Count - 1])
                        return;
                    cc = buffer.ToArray();
                    // The full title reply becomes Globals.titleData. Reading then starts at
                    // 0x802000 with one-byte requests, and each branch below is chosen by the
                    // first byte 0x57 and the address range that startAddress is in.
                    MyStrute.Title_Struct title_data = (MyStrute.Title_Struct)BytesConverter.BytesToStruct(cc, typeof(MyStrute.Title_Struct));
                    Globals.titleData = TitleStrus2Domain.convert(title_data);
                    startAddress = 0x802000;
                    readChannelCount = 0;
                    channelByte.Clear();
                    buffer.Clear();
                    writeData_byTimer(SendCmd(0x52, 1, startAddress));
                }
                else if (0x57 == buffer[0] && startAddress >= 0x802000 && startAddress < 0x802010)
                {
                    if (0x06 != buffer[buffer.Count - 1])
                        return;
                    cc = buffer.ToArray();
                    MyStrute.bodyChannelInfo1 _bodychannelInfo = (MyStrute.bodyChannelInfo1)BytesConverter.BytesToStruct(cc, typeof(MyStrute.bodyChannelInfo1));
                    List<byte> bs = new List<byte>();
                    bs.AddRange(_bodychannelInfo.newAddress);
                    bs.Add(_bodychannelInfo.dataLength);
                    bs.AddRange(_bodychannelInfo.data);
                    // The check value is SumCheck over the address, length and data fields. If it
                    // does not match, the counters do not advance, so the same address is
                    // requested again.
                    if (_bodychannelInfo.crc == BytesConverter.SumCheck(bs.ToArray()))
                    {
                        for (int i = readChannelCount * 8; i < readChannelCount * 8 + 8; i++)
                        {
                            int b = _bodychannelInfo.data[0] & (int)Math.Pow(2, i - readChannelCount * 8);
                            if (b > 0) b = 1;
                            // Only entries 0 to 97 exist. Bits for entries 98 to 111 in the last
                            // reads are dropped.
                            if (i < 98)
                                Globals.channelAddress_AR[i].isValid = b;
                        }
                        readChannelCount++;
                        startAddress++;
                    }

                    // Fourteen reads (14 × 8 = 112 bits) cover the 98 entries. The next section
                    // starts at 0x802010.
                    if (readChannelCount > 13)
                    {
                        buffer.Clear();
                        channelByte.Clear();
                        readChannelCount = 0;
                        startAddress = 0x802010;

                        pro.updateProgressBar(1);

                        writeData_byTimer(SendCmd(0x52, 1, startAddress));
                        return;
                    }
                    channelByte.Clear();
                    buffer.Clear();
                    writeData_byTimer(SendCmd(0x52, 1, startAddress));
                }
                else if (0x57 == buffer[0] && startAddress >= 0x802010 && startAddress < 0x802020)
                {
                    if (0x06 != buffer[buffer.Count - 1])
                        return;
                    cc = buffer.ToArray();
                    MyStrute.bodyChannelInfo1 _bodychannelInfo = (MyStrute.bodyChannelInfo1)BytesConverter.BytesToStruct(cc, typeof(MyStrute.bodyChannelInfo1));
                    List<byte> bs = new List<byte>();
                    bs.AddRange(_bodychannelInfo.newAddress);
                    bs.Add(_bodychannelInfo.dataLength);
                    bs.AddRange(_bodychannelInfo.data);
                    if (_bodychannelInfo.crc == BytesConverter.SumCheck(bs.ToArray()))
                    {
                        for (int i = readChannelCount * 8; i < readChannelCount * 8 + 8; i++)
                        {
                            int b = _bodychannelInfo.data[0] & (int)Math.Pow(2, i - readChannelCount * 8);
                            if (b > 0) b = 1;
                            if (i < 98)
                                Globals.channelAddress_AR[i].isScanValid = b;
                        }
                        readChannelCount++;
                        startAddress++;
                    }

                    if (readChannelCount > 13)
                    {
                        buffer.Clear();
                        channelByte.Clear();
                        readChannelCount = 0;
                        // 将结构体数组升序排列
                        Array.Sort(Globals.channelAddress_AR);

                        startAddress = Globals.channelAddress_AR[readChannelCount].startAddress;
                        currentChannel = Globals.channelAddress_AR[readChannelCount].flag;
                        writeData_byTimer(SendCmd(0x52, 0x10, startAddress));
                        pro.updateProgressBar(2);
                        return;
                    }
                    channelByte.Clear();
                    buffer.Clear();
                    index = 0;
                    minindex = 0;
                    writeData_byTimer(SendCmd(0x52, 1, startAddress));
                }
                else if (0x57 == buffer[0] && startAddress >= 0x800000 && startAddress < 0x801880)
                {
                    if (0x06 != buffer[buffer.Count - 1])
                        return;
                    cc = buffer.ToArray();
                    MyStrute.bodyChannelInfo _bodychannelInfo = (MyStrute.bodyChannelInfo)BytesConverter.BytesToStruct(cc, typeof(MyStrute.bodyChannelInfo));

                    List<byte> bs = new List<byte>();
                    bs.AddRange(_bodychannelInfo.newAddress);
                    bs.Add(_bodychannelInfo.dataLength);
                    bs.AddRange(_bodychannelInfo.data);
                    if (_bodychannelInfo.crc == BytesConverter.SumCheck(bs.ToArray()))
                    {
                        startAddress += 16;
                        minindex++;
                        channelByte.AddRange(_bodychannelInfo.data);
                    }

                    // Four blocks make one 64-byte Channel_Struct. It is stored at
                    // Globals.channelDatas[currentChannel], and the next record address comes from
                    // channelAddress_AR[index].
                    if (minindex % 4 == 0)
                    {
                        index++;
                        minindex = 0;
                        MyStrute.Channel_Struct _channelData = (MyStrute.Channel_Struct)BytesConverter.BytesToStruct(channelByte.ToArray(), typeof(MyStrute.Channel_Struct));
                        ChannelData channelData = ChannelStrus2Domain.convert(_channelData);

                        if (currentChannel == 97)
                        {
                            minindex = 0;
                        }

                        Globals.channelDatas[currentChannel] = channelData;
                        channelByte.Clear();

                        if (index < 98)
                            startAddress = Globals.channelAddress_AR[index].startAddress;
                        channelData = null;
                    }

                    // Keeps requesting 16-byte blocks while records remain. After 98 it moves to
                    // 0xE01000 and reports progress 20.
                    if (index < 98 && Globals.channelAddress_AR.Length > index)
                    {
                        buffer.Clear();
                        currentChannel = Globals.channelAddress_AR[index].flag;
                        writeData_byTimer(SendCmd(0x52, 0x10, startAddress));
                        return;
                    }
                    else
                    {
                        startAddress = 0xE01000;
                        readChannelCount = 0;
                        index = 0;
                        minindex = 0;
                        channelByte.Clear();
                        buffer.Clear();
                        pro.updateProgressBar(20);
                        writeData_byTimer(SendCmd(0x52, 0x10, startAddress));
                        return;
                    }

                }
                else if (0x57 == buffer[0] && startAddress >= 0xE01000 && startAddress < 0xE01010)
                {
                    if (0x06 != buffer[buffer.Count - 1])
                        return;
                    cc = buffer.ToArray();
                    MyStrute.bodyChannelInfo _bodychannelInfo = (MyStrute.bodyChannelInfo)BytesConverter.BytesToStruct(cc, typeof(MyStrute.bodyChannelInfo));

                    List<byte> bs = new List<byte>();
                    bs.AddRange(_bodychannelInfo.newAddress);
                    bs.Add(_bodychannelInfo.dataLength);
                    bs.AddRange(_bodychannelInfo.data);
                    if (_bodychannelInfo.crc == BytesConverter.SumCheck(bs.ToArray()))
                    {
                        MyStrute.PublicEncty_Struct m = (MyStrute.PublicEncty_Struct)BytesConverter.BytesToStruct(_bodychannelInfo.data, typeof(MyStrute.PublicEncty_Struct));
                        // 转换成domain
                        PublicEncty data1 = PublicEnctyStrus2Domain.convert(m);
                        Globals.publicEncty = data1;
                        channelByte.Clear();
                        data1 = null;


                        readChannelCount = 0;
                        //从高位向低位逐一比较
                        byte[] by = BitConverter.GetBytes(Globals.publicEncty.SelEncryptValid1);

                        // Bytes are taken in BitConverter order and bits from the least
                        // significant. Bit j of byte i sets enctyAddress1_AR[i*8+j].isValid.
                        // Example: byte 0 = 0x03 marks entries 0 and 1 as valid.
                        for (int i = 0; i < by.Length; i++)
                        {
                            for (int j = 0; j < 8; j++)
                            {
                                int b = by[i] & (int)Math.Pow(2, j);
                                if (b > 0) b = 1;
                                Globals.enctyAddress1_AR[i * 8 + j].isValid = b;
                            }
                        }
                        // 录电台加密
                        startAddress = 0xE00000;
                        readChannelCount = 0;
                        index = 0;
                        minindex = 0;
                        channelByte.Clear();
                        buffer.Clear();
                        writeData_byTimer(SendCmd(0x52, 0x10, startAddress));
                        pro.updateProgressBar(26);
                        return;
                    }
                    else
                    {
                        startAddress = 0xE01000;
                        readChannelCount = 0;
                        index = 0;
                        minindex = 0;
                        channelByte.Clear();
                        buffer.Clear();
                        writeData_byTimer(SendCmd(0x52, 0x10, startAddress));
                    }
                }
                else if (0x57 == buffer[0] && startAddress >= 0xE00000 && startAddress < 0xE00800)
                {
                    if (0x06 != buffer[buffer.Count - 1])
                        return;
                    cc = buffer.ToArray();
                    MyStrute.bodyChannelInfo _bodychannelInfo = (MyStrute.bodyChannelInfo)BytesConverter.BytesToStruct(cc, typeof(MyStrute.bodyChannelInfo));

                    List<byte> bs = new List<byte>();
                    bs.AddRange(_bodychannelInfo.newAddress);
                    bs.Add(_bodychannelInfo.dataLength);
                    bs.AddRange(_bodychannelInfo.data);
                    if (_bodychannelInfo.crc == BytesConverter.SumCheck(bs.ToArray()))
                    {
                        startAddress += 16;
                        minindex++;
                        channelByte.AddRange(_bodychannelInfo.data);
                    }

                    if (minindex % 4 == 0)
                    {
                        index++;
                        minindex = 0;
                        MyStrute.Encryption_Struct m = (MyStrute.Encryption_Struct)BytesConverter.BytesToStruct(channelByte.ToArray(), typeof(MyStrute.Encryption_Struct));
                        EnctyData enctyData = EncryptionStrus2Domain.convert(m);
                        Globals.enctyDatas1.Add(enctyData);
                        channelByte.Clear();
                        enctyData = null;
                    }

                    // Reading goes on while the next entry is flagged valid. The first invalid or
                    // missing entry ends the section, and reading moves to 0x880000.
                    if (Globals.enctyAddress1_AR.Length > index && Globals.enctyAddress1_AR[index].isValid > 0)
                    {
                        buffer.Clear();
                        writeData_byTimer(SendCmd(0x52, 0x10, startAddress));
                        return;
                    }
                    else
                    {
                        pro.updateProgressBar(30);
                        // 业务参数 8912896 
                        channelByte.Clear();
                        readChannelCount = 0;
                        index = 0;
                        minindex = 0;
                        startAddress = 0x880000;
                        readChannelCount = 0;
                        index = 0;
                        minindex = 0;
                        channelByte.Clear();
                        buffer.Clear();
                        writeData_byTimer(SendCmd(0x52, 0x10, startAddress));
                        return;
                    }
                }
                // 功能参数
                else if (0x57 == buffer[0] && startAddress >= 0x880000 && startAddress < 0x880080)
                {
                    if (0x06 != buffer[buffer.Count - 1])
                        return;
                    cc = buffer.ToArray();
                    MyStrute.bodyChannelInfo _bodychannelInfo = (MyStrute.bodyChannelInfo)BytesConverter.BytesToStruct(cc, typeof(MyStrute.bodyChannelInfo));

                    List<byte> bs = new List<byte>();
                    bs.AddRange(_bodychannelInfo.newAddress);
                    bs.Add(_bodychannelInfo.dataLength);
                    bs.AddRange(_bodychannelInfo.data);
                    if (_bodychannelInfo.crc == BytesConverter.SumCheck(bs.ToArray()))
                    {
                        startAddress += 16;
                        readChannelCount++;
                        channelByte.AddRange(_bodychannelInfo.data);
                    }

                    if (readChannelCount % 8 == 0)
                    {
                        pro.updateProgressBar(35);
                        MyStrute.Function_Struct function_Struct = (MyStrute.Function_Struct)BytesConverter.BytesToStruct(channelByte.ToArray(), typeof(MyStrute.Function_Struct));
                        Globals.functionData = FunctionStrus2Domain.convert(function_Struct);
                        startAddress = 0x880200;
                        channelByte.Clear();
                        buffer.Clear();
                        readChannelCount = 0;
                        writeData_byTimer(SendCmd(0x52, 0x10, startAddress));
                        return;
                    }
                    else
                    {
                        buffer.Clear();
                        writeData_byTimer(SendCmd(0x52, 0x10, startAddress));
                    }
                }
                // 公用频道参数
                else if (0x57 == buffer[0] && startAddress >= 0x880200 && startAddress < 0x880210)
                {
                    if (0x06 != buffer[buffer.Count - 1])
                        return;
                    cc = buffer.ToArray();
                    MyStrute.bodyChannelInfo _bodychannelInfo = (MyStrute.bodyChannelInfo)BytesConverter.BytesToStruct(cc, typeof(MyStrute.bodyChannelInfo));

                    List<byte> bs = new List<byte>();
                    bs.AddRange(_bodychannelInfo.newAddress);
                    bs.Add(_bodychannelInfo.dataLength);
                    bs.AddRange(_bodychannelInfo.data);
                    if (_bodychannelInfo.crc == BytesConverter.SumCheck(bs.ToArray()))
                    {
                        channelByte.AddRange(_bodychannelInfo.data);
                        MyStrute.PublicChannel_Struct data = (MyStrute.PublicChannel_Struct)BytesConverter.BytesToStruct(channelByte.ToArray()
                            , typeof(MyStrute.PublicChannel_Struct));
                        PublicChannelData data1 = PublicChannelStrus2Domain.convert(data);
                        Globals.publicChannelData = data1;
                        ChannelData channelData = new ChannelData();
                        channelData.Power = data1.Power;
                        channelData.Sel_cal = data1.Sel_cal;
                        channelData.U16_rxUcCode = data1.U16_rxUcCode;
                        channelData.U8_emgCode = data1.ComEmgCode + "";
                        channelData.encypt = data1.ComEncypt;
                        pro.updateProgressBar(40);
                        Globals.channelDatas[97] = channelData;
                        // Next comes the contact validity table, read one byte per request.
                        startAddress = 0x91A000;
                        readChannelCount = 0;
                        channelByte.Clear();
                        buffer.Clear();
                        minindex = 0;
                        index = 0;
                        writeData_byTimer(SendCmd(0x52, 0x1, startAddress));
                        return;
                    }

                }
                else if (0x57 == buffer[0] && startAddress >= 0x91A000 && startAddress < 0x91A07D)
                {
                    if (0x06 != buffer[buffer.Count - 1])
                        return;
                    cc = buffer.ToArray();
                    MyStrute.bodyChannelInfo1 _bodychannelInfo = (MyStrute.bodyChannelInfo1)BytesConverter.BytesToStruct(cc, typeof(MyStrute.bodyChannelInfo1));
                    List<byte> bs = new List<byte>();
                    bs.AddRange(_bodychannelInfo.newAddress);
                    bs.Add(_bodychannelInfo.dataLength);
                    bs.AddRange(_bodychannelInfo.data);
                    int b = 0;
                    if (_bodychannelInfo.crc == BytesConverter.SumCheck(bs.ToArray()))
                    {
                        startAddress++;
                        for (int i = readChannelCount * 8; i < readChannelCount * 8 + 8; i++)
                        {
                            b = _bodychannelInfo.data[0] & (int)Math.Pow(2, i - readChannelCount * 8);
                            if (b > 0) b = 1;
                            Globals.contactAddress_AR[i].isValid = b;
                        }
                        readChannelCount++;
                    }
                    if (readChannelCount < 125)
                    {
                        buffer.Clear();
                        writeData_byTimer(SendCmd(0x52, 1, startAddress));
                        return;
                    }
                    pro.updateProgressBar(45);
                    // 通讯录数据
                    readChannelCount = 0;
                    channelByte.Clear();
                    buffer.Clear();
                    index = 0;
                    minindex = 0;
                    Array.Sort(Globals.contactAddress_AR);
                    startAddress = Globals.contactAddress_AR[0].startAddress;


                    writeData_byTimer(SendCmd(0x52, 0x10, startAddress));
                }
                else if (0x57 == buffer[0] && startAddress >= 0x900000 && startAddress < 0x90FA00)
                {
                    if (0x06 != buffer[buffer.Count - 1])
                        return;
                    cc = buffer.ToArray();
                    MyStrute.bodyChannelInfo _bodychannelInfo = (MyStrute.bodyChannelInfo)BytesConverter.BytesToStruct(cc, typeof(MyStrute.bodyChannelInfo));

                    List<byte> bs = new List<byte>();
                    bs.AddRange(_bodychannelInfo.newAddress);
                    bs.Add(_bodychannelInfo.dataLength);
                    bs.AddRange(_bodychannelInfo.data);
                    if (_bodychannelInfo.crc == BytesConverter.SumCheck(bs.ToArray()))
                    {
                        startAddress += 16;
                        readChannelCount++;
                        channelByte.AddRange(_bodychannelInfo.data);
                    }

                    if (readChannelCount % 4 == 0)
                    {
                        index++;
                        readChannelCount = 0;
                        MyStrute.Contacts_Struct _channelData = (MyStrute.Contacts_Struct)BytesConverter.BytesToStruct(channelByte.ToArray(), typeof(MyStrute.Contacts_Struct));
                        ContactsData channelData = Contacts_Struct2Domain.convert(_channelData);
                        Globals.contactsDatas.Add(channelData);
                        channelByte.Clear();
                        channelData = null;
                        // The first entry flagged invalid ends the contacts. The section after it
                        // reads 8-byte entries from 0x940000.
                        if (Globals.contactAddress_AR[index].isValid == 0)
                        {
                            pro.updateProgressBar(50);

                            index = 0;
                            startAddress = 0x940000;
                            readChannelCount = 0;
                            minindex = 0;
                            channelByte.Clear();
                            buffer.Clear();
                            writeData_byTimer(SendCmd(0x52, 0x8, startAddress));
                            return;
                        }
                        else
                        {
                            startAddress = Globals.contactAddress_AR[index].startAddress;
                            readChannelCount = 0;
                            channelByte.Clear();
                            buffer.Clear();
                            writeData_byTimer(SendCmd(0x52, 0x10, startAddress));
                        }

                    }
                    else
                    {

                        buffer.Clear();
                        writeData_byTimer(SendCmd(0x52, 0x10, startAddress));
                    }
                }
                // 对应通讯录的抑制码
                else if (0x57 == buffer[0] && startAddress >= 0x940000 && startAddress < 0x941F40)
                {
                    if (0x06 != buffer[buffer.Count - 1])
                        return;
                    cc = buffer.ToArray();
                    MyStrute.bodyChannelInfo8 _bodychannelInfo11 = (MyStrute.bodyChannelInfo8)BytesConverter.BytesToStruct(cc, typeof(MyStrute.bodyChannelInfo8));
                    List<byte> bs = new List<byte>();
                    bs.AddRange(_bodychannelInfo11.newAddress);
                    bs.Add(_bodychannelInfo11.dataLength);
                    bs.AddRange(_bodychannelInfo11.data);
                    if (_bodychannelInfo11.crc == BytesConverter.SumCheck(bs.ToArray()))
                    {
                        readChannelCount++;
                        index++;
                        MyStrute.ContactsDataFind_Struct _channelData = (MyStrute.ContactsDataFind_Struct)BytesConverter.BytesToStruct(_bodychannelInfo11.data, typeof(MyStrute.ContactsDataFind_Struct));
                        ContactsDataFind channelData = ContactsDataFind_Struct2Domain.convert(_channelData);
                        Globals.contactsDataFinds.Add(channelData);
                        channelByte.Clear();
                        channelData = null;
                        if (Globals.contactAddress_AR[index].isValid == 0)
                        {
                            pro.updateProgressBar(60);
                            // 群组通讯录
                            index = 0;
                            startAddress = 0x99A000;
                            readChannelCount = 0;
                            minindex = 0;
                            channelByte.Clear();
                            buffer.Clear();
                            // Group-contact validity comes next, one byte per request from
                            // 0x99A000.
                            writeData_byTimer(SendCmd(0x52, 0x1, startAddress));
                            return;
                        }
                        else
                        {

                            startAddress += 8;
                            readChannelCount = 0;
                            channelByte.Clear();
                            buffer.Clear();
                            writeData_byTimer(SendCmd(0x52, 0x8, startAddress));
                        }

                    }
                    else
                    {
                        buffer.Clear();
                        writeData_byTimer(SendCmd(0x52, 0x8, startAddress));
                    }
                }
                // 群组通讯录中的是否是当前有效群组
                else if (0x57 == buffer[0] && startAddress >= 0x99A000 && startAddress < 0x99A020)
                {
                    if (0x06 != buffer[buffer.Count - 1])
                        return;
                    cc = buffer.ToArray();
                    MyStrute.bodyChannelInfo1 _bodychannelInfo = (MyStrute.bodyChannelInfo1)BytesConverter.BytesToStruct(cc, typeof(MyStrute.bodyChannelInfo1));
                    List<byte> bs = new List<byte>();
                    bs.AddRange(_bodychannelInfo.newAddress);
                    bs.Add(_bodychannelInfo.dataLength);
                    bs.AddRange(_bodychannelInfo.data);
                    int b = 0;
                    if (_bodychannelInfo.crc == BytesConverter.SumCheck(bs.ToArray()))
                    {
                        startAddress++;
                        for (int i = readChannelCount * 8; i < readChannelCount * 8 + 8; i++)
                        {
                            b = _bodychannelInfo.data[0] & (int)Math.Pow(2, i - readChannelCount * 8);
                            if (b > 0) b = 1;
                            Globals.groupContactAddress_AR[i].isValid = b;
                        }
                        readChannelCount++;
                    }
                    if (readChannelCount < 32)
                    {
                        buffer.Clear();
                        writeData_byTimer(SendCmd(0x52, 1, startAddress));
                        return;
                    }
                    pro.updateProgressBar(65);
                    // 通讯录数据
                    readChannelCount = 0;
                    channelByte.Clear();
                    buffer.Clear();
                    index = 0;
                    minindex = 0;
                    Array.Sort(Globals.groupContactAddress_AR);
                    startAddress = Globals.groupContactAddress_AR[0].startAddress;


                    writeData_byTimer(SendCmd(0x52, 0x10, startAddress));
                }
                else if (0x57 == buffer[0] && startAddress >= 0x980000 && startAddress < 0x983E80)
                {
                    if (0x06 != buffer[buffer.Count - 1])
                        return;
                    cc = buffer.ToArray();
                    MyStrute.bodyChannelInfo _bodychannelInfo = (MyStrute.bodyChannelInfo)BytesConverter.BytesToStruct(cc, typeof(MyStrute.bodyChannelInfo));

                    List<byte> bs = new List<byte>();
                    bs.AddRange(_bodychannelInfo.newAddress);
                    bs.Add(_bodychannelInfo.dataLength);
                    bs.AddRange(_bodychannelInfo.data);
                    if (_bodychannelInfo.crc == BytesConverter.SumCheck(bs.ToArray()))
                    {
                        readChannelCount++;
                        channelByte.AddRange(_bodychannelInfo.data);
                    }

                    if (readChannelCount % 4 == 0)
                    {
                        index++;
                        readChannelCount = 0;
                        MyStrute.GroupContacts_Struct _channelData = (MyStrute.GroupContacts_Struct)BytesConverter.BytesToStruct(channelByte.ToArray(), typeof(MyStrute.GroupContacts_Struct));
                        GroupContactsData channelData = GroupContacts_Struct2Domain.convert(_channelData);
                        Globals.groupContactsDatas.Add(channelData);
                        channelByte.Clear();
                        channelData = null;
                        // The first invalid group entry ends this section, and the 16-byte
                        // receive-group block at 0x99A020 is read next.
                        if (Globals.groupContactAddress_AR[index].isValid == 0)
                        {
                            pro.updateProgressBar(70);
                            index = 0;
                            buffer.Clear();
                            startAddress = 0x99A020;
                            readChannelCount = 0;
                            channelByte.Clear();
                            writeData_byTimer(SendCmd(0x52, 0x10, startAddress));
                            return;
                        }
                        else
                        {
                            startAddress = Globals.groupContactAddress_AR[index].startAddress;
                            readChannelCount = 0;
                            channelByte.Clear();
                            buffer.Clear();
                            writeData_byTimer(SendCmd(0x52, 0x10, startAddress));
                        }

                    }
                    else
                    {
                        buffer.Clear();
                        // In this section the address moves to the next 16-byte block here, not
                        // inside the check-value block.
                        startAddress += 16;
                        writeData_byTimer(SendCmd(0x52, 0x10, startAddress));
                    }
                }
                else if (0x57 == buffer[0] && startAddress >= 0x99A020 && startAddress < 0x99A030)
                {

                    if (0x06 != buffer[buffer.Count - 1])
                        return;
                    cc = buffer.ToArray();
                    MyStrute.bodyChannelInfo _bodychannelInfo = (MyStrute.bodyChannelInfo)BytesConverter.BytesToStruct(cc, typeof(MyStrute.bodyChannelInfo));

                    List<byte> bs = new List<byte>();
                    bs.AddRange(_bodychannelInfo.newAddress);
                    bs.Add(_bodychannelInfo.dataLength);
                    bs.AddRange(_bodychannelInfo.data);
                    if (_bodychannelInfo.crc == BytesConverter.SumCheck(bs.ToArray()))
                    {
                        pro.updateProgressBar(75);
                        channelByte.AddRange(_bodychannelInfo.data);
                        MyStrute.ReceGroup_Struct _channelData = (MyStrute.ReceGroup_Struct)BytesConverter.BytesToStruct(channelByte.ToArray(), typeof(MyStrute.ReceGroup_Struct));
                        Globals.receGroups = ReceGroup2Domain.convert(_channelData);
                        // 下次读取的位置
                        startAddress = 0xA00000;
                        readChannelCount = 0;
                        channelByte.Clear();
                        buffer.Clear();
                        writeData_byTimer(SendCmd(0x52, 0x1, startAddress));
                        return;
                    }
                }

                // 是否预设短讯有效
                else if (0x57 == buffer[0] && startAddress >= 0xA00000 && startAddress < 0xA0000D)
                {
                    if (0x06 != buffer[buffer.Count - 1])
                        return;
                    cc = buffer.ToArray();
                    MyStrute.bodyChannelInfo1 _bodychannelInfo = (MyStrute.bodyChannelInfo1)BytesConverter.BytesToStruct(cc, typeof(MyStrute.bodyChannelInfo1));
                    List<byte> bs = new List<byte>();
                    bs.AddRange(_bodychannelInfo.newAddress);
                    bs.Add(_bodychannelInfo.dataLength);
                    bs.AddRange(_bodychannelInfo.data);
                    int b = 0;
                    if (_bodychannelInfo.crc == BytesConverter.SumCheck(bs.ToArray()))
                    {
                        startAddress++;
                        for (int i = readChannelCount * 8; i < readChannelCount * 8 + 8; i++)
                        {
                            b = _bodychannelInfo.data[0] & (int)Math.Pow(2, i - readChannelCount * 8);
                            if (b > 0) b = 1;
                            Globals.msgAddress_AR[i].isValid = b;
                        }
                        readChannelCount++;
                    }
                    if (readChannelCount < 13)
                    {
                        buffer.Clear();
                        writeData_byTimer(SendCmd(0x52, 1, startAddress));
                        return;
                    }
                    pro.updateProgressBar(80);
                    // 通讯录数据
                    readChannelCount = 0;
                    channelByte.Clear();
                    buffer.Clear();
                    index = 0;
                    Array.Sort(Globals.msgAddress_AR);
                    startAddress = Globals.msgAddress_AR[0].startAddress;


                    writeData_byTimer(SendCmd(0x52, 0x10, startAddress));
                }
                // 短讯内容
                else if (0x57 == buffer[0] && startAddress >= 0xA00800 && startAddress < 0xA06C00)
                {
                    if (0x06 != buffer[buffer.Count - 1])
                        return;
                    cc = buffer.ToArray();
                    MyStrute.bodyChannelInfo _bodychannelInfo = (MyStrute.bodyChannelInfo)BytesConverter.BytesToStruct(cc, typeof(MyStrute.bodyChannelInfo));

                    List<byte> bs = new List<byte>();
                    bs.AddRange(_bodychannelInfo.newAddress);
                    bs.Add(_bodychannelInfo.dataLength);
                    bs.AddRange(_bodychannelInfo.data);
                    if (_bodychannelInfo.crc == BytesConverter.SumCheck(bs.ToArray()))
                    {
                        readChannelCount++;
                        channelByte.AddRange(_bodychannelInfo.data);
                    }

                    if (readChannelCount % 16 == 0)
                    {
                        index++;
                        MyStrute.Msg_Struct _channelData = (MyStrute.Msg_Struct)BytesConverter.BytesToStruct(channelByte.ToArray(), typeof(MyStrute.Msg_Struct));
                        MsgData channelData = MsgStrus2Domain.convert(_channelData);
                        Globals.msgDatas.Add(channelData);
                        channelByte.Clear();
                        channelData = null;
                        // The first invalid message entry ends the whole read. The end frame is
                        // sent, the port is closed, success is reported and the channel view is
                        // rebuilt.
                        if (Globals.msgAddress_AR[index].isValid == 0)
                        {
                            pro.updateProgressBar(100);
                            // 频道界面
                            buffer.Clear();
                            readChannelCount = 0;
                            channelByte.Clear();
                            index = 0;
                            // This code runs inside serialPort1_DataReceived, which set Listening
                            // to true. Clearing it first keeps the wait loop below from spinning
                            // forever on this same handler.
                            Listening = false;
                            SpCom.Write(Globals.commSendEnd, 0, Globals.commSendEnd.Length);
                            try
                            {
                                if (SpCom.IsOpen)
                                {
                                    Closing1 = true;
                                    while (Listening) WpfApplication.DoEvents();
                                    isWork = false;
                                    SpCom.Close();
                                    SpCom = null;
                                    Closing1 = false;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                            // MessageBox is shown from the port's worker thread and blocks that
                            // thread until it is dismissed. Only then do the progress window close
                            // and the grid rebuild.
                            MessageBox.Show((string)this.FindResource("diadog_read_success"));
                            pro.closeProgressBar();

                            showReadChannelView();
                            return;
                        }
                        else
                        {
                            startAddress = Globals.msgAddress_AR[index].startAddress;
                            readChannelCount = 0;
                            channelByte.Clear();
                            buffer.Clear();
                            writeData_byTimer(SendCmd(0x52, 0x10, startAddress));
                        }

                    }
                    else
                    {
                        buffer.Clear();
                        startAddress += 16;
                        writeData_byTimer(SendCmd(0x52, 0x10, startAddress));
                    }
                }

            }
        }
        /// <summary>
        /// 写电台
        /// </summary>
        private void writeRadio()
        {
            // Write side of the protocol. Each reply confirms or rejects the 16-byte frame just
            // sent, and the branch for the current startAddress range builds the next frame from
            // the Globals data.
            if (SpCom.IsOpen)
            {
                // While sendCommand is polling, replies belong to it, so this handler leaves them
                // in the port.
                if (ReceiveEventFlag)
                    return;
                int n = SpCom.BytesToRead;
                byte[] bytedata = new byte[n];
                SpCom.Read(bytedata, 0, n);
                buffer.AddRange(bytedata);
                MyStrute.Channel_Struct datas;
                byte[] object_Bytes;
                byte[] member_bytes;
                // The loop only repeats through the continue in the channel branch or when no
                // branch matches. Every other branch sends a frame and returns.
                while (buffer.Count > 0)
                {
                    byte[] cc = buffer.ToArray();
                    // A reply ending in 0x06 stops the resend timer for the frame that was just
                    // confirmed.
                    if (cc[cc.Length - 1] == 6)
                    {
                        found = true;
                        times = 0;
                    }
                    // The title reply (first byte 0x49) starts the write with block 0 of channel 0
                    // at channelAddress_AR[0].startAddress.
                    if (0x49 == buffer[0])
                    {
                        if (0x06 != buffer[buffer.Count - 1])
                            return;
                        cc = buffer.ToArray();
                        MyStrute.Title_Struct title_data = (MyStrute.Title_Struct)BytesConverter.BytesToStruct(cc, typeof(MyStrute.Title_Struct));
                        Globals.titleData = TitleStrus2Domain.convert(title_data);

                        //从0编码写
                        index = 0;
                        minindex = 0;
                        this.Dispatcher.Invoke(new Action(() =>
                        {
                            if (pro == null || !pro.IsVisible)
                            {
                                pro = new process();
                                pro.Show();
                                WindowInteropHelper p = new WindowInteropHelper(this);
                                WindowInteropHelper fc = new WindowInteropHelper(pro);
                                Win32Native.SetParent(fc.Handle, p.Handle);
                            }
                        }));
                        startAddress = Globals.channelAddress_AR[index].startAddress;
                        // convert1 turns the channel's domain data into its 64-byte struct.
                        // StructToBytes serializes it, and the slice at minindex*16 is the block
                        // sent.
                        datas = ChannelStrus2Domain.convert1(Globals.channelDatas[index], 0);
                        object_Bytes = BytesConverter.StructToBytes(datas);
                        member_bytes = new byte[16];
                        Array.Copy(object_Bytes, minindex * 16, member_bytes, 0, 16);
                        buffer.Clear();
                        writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                        return;
                    }
                    else if (0x06 == buffer[0] && startAddress >= 0x800000 && startAddress < 0x801880)
                    {
                        minindex++;
                        if (minindex % 4 == 0)
                        {
                            minindex = 0;
                            index++;
                        }
                        // For each channel below 98, the block address is that channel's start
                        // plus 16*minindex.
                        if (index < 98)
                        {
                            startAddress = (uint)(Globals.channelAddress_AR[index].startAddress + 16 * minindex);
                            // Channels with ValidAddressBit 0, and channel 97, are not written.
                            // continue goes round the loop again with the same buffer, and each
                            // pass moves on one block. Example: an invalid channel at minindex 0
                            // takes four passes (minindex 1, 2, 3, 0) before index moves to the
                            // next channel.
                            if (Globals.channelAddress_AR[index].ValidAddressBit > 0 && index < 97)
                            {
                                datas = ChannelStrus2Domain.convert1(Globals.channelDatas[index], 0);
                                object_Bytes = BytesConverter.StructToBytes(datas);
                                member_bytes = new byte[16];
                                Array.Copy(object_Bytes, minindex * 16, member_bytes, 0, 16);
                                buffer.Clear();
                                writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                                return;
                            }
                            continue;
                        }
                        else
                        {
                            // After all 98 channels, the 16-byte valid mask goes to 0x802000.
                            pro.updateProgressBar(10);
                            minindex = 0;
                            index = 0;
                            startAddress = 0x802000;
                            byte[] b = new byte[16];
                            // Each mask byte is the sum of eight entries' ValidAddressBit values,
                            // added as they are, without shifting. Entries 98 and above are
                            // skipped, so byte 12 covers only entries 96 and 97 and bytes 13 to 15
                            // stay 0.
                            for (int i = 0; i < 16; i++)
                            {
                                for (int j = 0; j < 8; j++)
                                    if (8 * i + j < 98)
                                        b[i] = (byte)(b[i] + Globals.channelAddress_AR[8 * i + j].ValidAddressBit);
                            }
                            buffer.Clear();
                            writeData_byTimer(writeData16(startAddress, b, 16));
                            return;

                        }

                    }
                    else if (0x0A == buffer[0] && startAddress >= 0x800000 && startAddress < 0x801880)
                    {
                        if (minindex > 0)
                            minindex--;
                        if (index > 0 && minindex == 0)
                        {
                            index--;
                            minindex = 3;
                        }

                        startAddress = (uint)(Globals.channelAddress_AR[index].startAddress + 16 * minindex);
                        datas = ChannelStrus2Domain.convert1(Globals.channelDatas[index], 0);
                        object_Bytes = BytesConverter.StructToBytes(datas);
                        member_bytes = new byte[16];
                        Array.Copy(object_Bytes, minindex * 16, member_bytes, 0, 16);
                        buffer.Clear();
                        writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                        return;
                    }
                    // 扫描开关
                    else if (0x06 == buffer[0] && startAddress >= 0x802000 && startAddress < 0x802010)
                    {

                        pro.updateProgressBar(10);
                        minindex = 0;
                        index = 0;
                        startAddress = 0x802010;
                        byte[] b = new byte[16];
                        for (int i = 0; i < 16; i++)
                        {
                            for (int j = 0; j < 8; j++)
                                if (8 * i + j < 98)
                                    b[i] = (byte)(b[i] + Globals.channelAddress_AR[8 * i + j].ScanAddressBit);

                        }
                        buffer.Clear();
                        writeData_byTimer(writeData16(startAddress, b, 16));
                        return;
                    }
                    // 业务参数
                    else if (0x06 == buffer[0] && startAddress >= 0x802010 && startAddress < 0x802020)
                    {
                        index = 0;
                        minindex = 0;

                        pro.updateProgressBar(18);
                        minindex = 0;
                        index = 0;
                        startAddress = 0x880000;
                        MyStrute.Function_Struct function_Struct = FunctionStrus2Domain.convert1(Globals.functionData);
                        object_Bytes = BytesConverter.StructToBytes(function_Struct);
                        member_bytes = new byte[16];
                        Array.Copy(object_Bytes, index * 16, member_bytes, 0, 16);
                        buffer.Clear();
                        writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                        return;
                    }
                    else if (0x0A == buffer[0] && startAddress >= 0x802000 && startAddress < 0x802020)
                    {
                        startAddress = startAddress >= 0x802010 ? 0x802010u : 0x802000u;
                        byte[] b = new byte[16];

                        if (startAddress >= 0x802010)
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                for (int j = 0; j < 8; j++)
                                    if (8 * i + j < 98)
                                        b[i] = (byte)(b[i] + Globals.channelAddress_AR[8 * i + j].ScanAddressBit);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                for (int j = 0; j < 8; j++)
                                    if (8 * i + j < 98)
                                        b[i] = (byte)(b[i] + Globals.channelAddress_AR[8 * i + j].ValidAddressBit);
                            }
                        }
                        buffer.Clear();
                        writeData_byTimer(writeData16(startAddress, b, 16));
                        return;
                    }
                    // 功能参数
                    else if (0x06 == buffer[0] && startAddress >= 0x880000 && startAddress < 0x880080)
                    {
                        index++;
                        startAddress += 16;
                        if (index < 0x8)
                        {
                            MyStrute.Function_Struct function_Struct = FunctionStrus2Domain.convert1(Globals.functionData);
                            object_Bytes = BytesConverter.StructToBytes(function_Struct);
                            member_bytes = new byte[16];
                            Array.Copy(object_Bytes, index * 16, member_bytes, 0, 16);
                            buffer.Clear();
                            writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                            return;
                        }
                        pro.updateProgressBar(25);
                        index = 0;
                        minindex = 0;
                        startAddress = 0x880200;

                        // After the eighth block, a copy of the public channel settings is
                        // converted and its first 16 bytes are written to 0x880200.
                        MyStrute.PublicChannel_Struct channelstruct = new MyStrute.PublicChannel_Struct();
                        PublicChannelData channel = new PublicChannelData();
                        channel.Power = Globals.publicChannelData.Power;
                        channel.Sel_cal = Globals.publicChannelData.Sel_cal;
                        channel.U16_rxUcCode = Globals.publicChannelData.U16_rxUcCode;
                        channel.ComEmgCode = Globals.publicChannelData.ComEmgCode;
                        channel.ComEncypt = Globals.publicChannelData.ComEncypt;
                        channelstruct = PublicChannelStrus2Domain.convert1(channel);
                        object_Bytes = BytesConverter.StructToBytes(channelstruct);
                        member_bytes = new byte[16];
                        Array.Copy(object_Bytes, 0, member_bytes, 0, 16);
                        buffer.Clear();
                        writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                        return;
                    }
                    else if (0x0A == buffer[0] && startAddress >= 0x880000 && startAddress < 0x880080)
                    {
                        if (index > 0)
                        {
                            index--;
                            startAddress -= 16;
                        }

                        MyStrute.Function_Struct function_Struct = FunctionStrus2Domain.convert1(Globals.functionData);
                        object_Bytes = BytesConverter.StructToBytes(function_Struct);
                        member_bytes = new byte[16];
                        Array.Copy(object_Bytes, index * 16, member_bytes, 0, 16);
                        buffer.Clear();
                        writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                        return;
                    }
                    else if (0x06 == buffer[0] && startAddress >= 0x880200 && startAddress < 0x880210)
                    {
                        pro.updateProgressBar(26);
                        index = 0;
                        minindex = 0;
                        startAddress = 0x900000;
                        MyStrute.Contacts_Struct C1 = Contacts_Struct2Domain.convert1(Globals.contactsDatas[0]);
                        object_Bytes = BytesConverter.StructToBytes(C1);
                        member_bytes = new byte[16];
                        Array.Copy(object_Bytes, minindex * 16, member_bytes, 0, 16);
                        buffer.Clear();
                        writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                        return;
                    }
                    else if (0x0A == buffer[0] && startAddress >= 0x880200 && startAddress < 0x880210)
                    {
                        index = 0;
                        minindex = 0;
                        startAddress = 0x880200;

                        MyStrute.PublicChannel_Struct channelstruct = new MyStrute.PublicChannel_Struct();
                        PublicChannelData channel = new PublicChannelData();
                        channel.Power = Globals.publicChannelData.Power;
                        channel.Sel_cal = Globals.publicChannelData.Sel_cal;
                        channel.U16_rxUcCode = Globals.publicChannelData.U16_rxUcCode;
                        channel.ComEmgCode = Globals.publicChannelData.ComEmgCode;
                        channel.ComEncypt = Globals.publicChannelData.ComEncypt;
                        channelstruct = PublicChannelStrus2Domain.convert1(channel);
                        object_Bytes = BytesConverter.StructToBytes(channelstruct);
                        member_bytes = new byte[16];
                        Array.Copy(object_Bytes, 0, member_bytes, 0, 16);
                        buffer.Clear();
                        writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                        return;
                    }
                    else if (0x06 == buffer[0] && startAddress >= 0x900000 && startAddress < 0x90FA00)
                    {
                        minindex++;
                        if (minindex % 4 == 0)
                        {
                            minindex = 0;
                            index++;
                        }
                        startAddress = 0x900000 + 64 * (uint)index + 16 * (uint)minindex;
                        // The first contact with an empty Name ends the contacts, so contacts
                        // after the first unnamed one are not written. The contact validity mask
                        // is then written from 0x91A000.
                        if (!Globals.contactsDatas[index].Name.Equals(""))
                        {
                            MyStrute.Contacts_Struct C1 = Contacts_Struct2Domain.convert1(Globals.contactsDatas[index]);
                            object_Bytes = BytesConverter.StructToBytes(C1);
                            member_bytes = new byte[16];
                            Array.Copy(object_Bytes, minindex * 16, member_bytes, 0, 16);
                            buffer.Clear();
                            writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                            return;
                        }
                        else
                        {
                            pro.updateProgressBar(35);
                            index = 0;
                            minindex = 0;
                            startAddress = 0x91A000;
                            member_bytes = new byte[16];
                            if (index < 8)
                            {
                                startAddress = 0x91A000 + 16 * (uint)index;
                                // Mask block n covers contactAddress_AR entries n*128 to
                                // n*128+127. Each byte is the sum of eight entries'
                                // ValidAddressBit values.
                                for (int i = 0; i < 16; i++)
                                {
                                    for (int j = 0; j < 8; j++)
                                        member_bytes[i] = (byte)(member_bytes[i] + Globals.contactAddress_AR[(uint)index * 128 + (uint)8 * i + j].ValidAddressBit);
                                }

                                buffer.Clear();
                                writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                                return;
                            }
                        }
                    }
                    else if (0x0A == buffer[0] && startAddress >= 0x900000 && startAddress < 0x90FA00)
                    {
                        if (minindex > 0)
                            minindex--;
                        if (index > 0 && minindex == 0)
                        {
                            index--;
                            minindex = 3;
                        }
                        startAddress = 0x900000 + 64 * (uint)index + 16 * (uint)minindex;
                        MyStrute.Contacts_Struct C1 = Contacts_Struct2Domain.convert1(Globals.contactsDatas[index]);
                        object_Bytes = BytesConverter.StructToBytes(C1);
                        member_bytes = new byte[16];
                        Array.Copy(object_Bytes, minindex * 16, member_bytes, 0, 16);
                        buffer.Clear();
                        writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                        return;
                    }
                    else if (0x06 == buffer[0] && startAddress >= 0x91A000 && startAddress < 0x91A07D)
                    {
                        index++;
                        if (index < 8)
                        {
                            startAddress = 0x91A000 + 16 * (uint)index;
                            member_bytes = new byte[16];
                            for (int i = 0; i < 16; i++)
                            {
                                for (int j = 0; j < 8; j++)
                                    member_bytes[i] = (byte)(member_bytes[i] + Globals.contactAddress_AR[128 * index + i * 8 + j].ValidAddressBit);
                            }

                            buffer.Clear();
                            writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                            return;
                        }
                        else
                        {
                            pro.updateProgressBar(40);
                            index = 0;
                            minindex = 0;
                            startAddress = 0x940000;


                            // With no find entries, the 0x940000 section is skipped and group
                            // contacts are written from 0x980000.
                            if (Globals.contactsDataFinds.Count == 0)
                            {
                                pro.updateProgressBar(45);
                                index = 0;
                                minindex = 0;
                                startAddress = 0x980000;
                                MyStrute.GroupContacts_Struct gm = GroupContacts_Struct2Domain.convert1(Globals.groupContactsDatas[index]);
                                object_Bytes = BytesConverter.StructToBytes(gm);
                                member_bytes = new byte[16];
                                Array.Copy(object_Bytes, index * 64 + minindex * 16, member_bytes, 0, 16);
                                buffer.Clear();
                                writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                                return;
                            }


                            // Find entries are 8 bytes each, and two are packed into every 16-byte
                            // write. If the count is odd, the second half of the last frame is
                            // zeros.
                            MyStrute.ContactsDataFind_Struct c_find = ContactsDataFind_Struct2Domain.convert1(Globals.contactsDataFinds[index]);
                            object_Bytes = BytesConverter.StructToBytes(c_find);
                            index++;
                            byte[] object_Bytes1 = new byte[8];
                            // 增量为8
                            if (Globals.contactsDataFinds.Count > index)
                            {
                                c_find = ContactsDataFind_Struct2Domain.convert1(Globals.contactsDataFinds[index]);
                                object_Bytes1 = BytesConverter.StructToBytes(c_find);
                            }

                            List<byte> data = new List<byte>();
                            data.AddRange(object_Bytes);
                            data.AddRange(object_Bytes1);
                            buffer.Clear();
                            writeData_byTimer(writeData16(startAddress, data.ToArray(), 16));
                            return;
                        }
                    }
                    else if (0x0A == buffer[0] && startAddress >= 0x91A000 && startAddress < 0x91A07D)
                    {
                        if (index > 0)
                        {
                            index--;
                            startAddress--;
                        }
                        startAddress = 0x91A000 + 16 * (uint)index;
                        member_bytes = new byte[16];
                        for (int i = 0; i < 16; i++)
                        {
                            for (int j = 0; j < 8; j++)
                                member_bytes[i] = (byte)(member_bytes[i] + Globals.contactAddress_AR[(uint)128 * index + (uint)8 * i + j].ValidAddressBit);
                        }
                        buffer.Clear();
                        writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                        return;
                    }
                    // 写通讯录的索引，在第8次添加命令时添加，每个命令8条数据
                    else if (0x06 == buffer[0] && startAddress >= 0x940000 && startAddress < 0x941F40)
                    {
                        // Trace with three find entries: the first frame held entries 0 and 1 with
                        // index 1. This ack makes index 2, and entry 2 plus zeros go to 0x940010
                        // with index 3. The next ack makes index 4, which is past the count, so
                        // group contacts follow.
                        index++;
                        if (Globals.contactsDataFinds.Count > index)
                        {
                            startAddress = 0x940000 + 8 * (uint)index;
                            MyStrute.ContactsDataFind_Struct c_find = ContactsDataFind_Struct2Domain.convert1(Globals.contactsDataFinds[index]);
                            object_Bytes = BytesConverter.StructToBytes(c_find);
                            index++;
                            byte[] object_Bytes1 = new byte[8];
                            // 增量为8
                            if (Globals.contactsDataFinds.Count > index)
                            {
                                c_find = ContactsDataFind_Struct2Domain.convert1(Globals.contactsDataFinds[index]);
                                object_Bytes1 = BytesConverter.StructToBytes(c_find);
                            }

                            List<byte> data = new List<byte>();
                            data.AddRange(object_Bytes);
                            data.AddRange(object_Bytes1);
                            buffer.Clear();
                            writeData_byTimer(writeData16(startAddress, data.ToArray(), 16));
                            return;

                        }
                        else
                        {
                            pro.updateProgressBar(45);
                            index = 0;
                            minindex = 0;
                            startAddress = 0x980000;
                            MyStrute.GroupContacts_Struct gm = GroupContacts_Struct2Domain.convert1(Globals.groupContactsDatas[index]);
                            object_Bytes = BytesConverter.StructToBytes(gm);
                            member_bytes = new byte[16];
                            Array.Copy(object_Bytes, index * 64 + minindex * 16, member_bytes, 0, 16);
                            buffer.Clear();
                            writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                            return;
                        }
                    }
                    else if (0x0A == buffer[0] && startAddress >= 0x940000 && startAddress < 0x941F40)
                    {

                        if (index > 0)
                            index -= 2;
                        startAddress = 0x940000 + 8 * (uint)index;
                        MyStrute.ContactsDataFind_Struct c_find = ContactsDataFind_Struct2Domain.convert1(Globals.contactsDataFinds[index]);
                        object_Bytes = BytesConverter.StructToBytes(c_find);
                        byte[] object_Bytes1 = new byte[8];
                        // 增量为8
                        if (Globals.contactsDataFinds.Count > index)
                        {
                            c_find = ContactsDataFind_Struct2Domain.convert1(Globals.contactsDataFinds[index]);
                            object_Bytes1 = BytesConverter.StructToBytes(c_find);
                        }

                        List<byte> data = new List<byte>();
                        data.AddRange(object_Bytes);
                        data.AddRange(object_Bytes1);
                        buffer.Clear();
                        writeData_byTimer(writeData16(startAddress, data.ToArray(), 16));
                        return;
                    }
                    else if (0x06 == buffer[0] && startAddress >= 0x980000 && startAddress < 0x983E80)
                    {
                        minindex++;
                        if (minindex % 4 == 0)
                        {
                            minindex = 0;
                            index++;
                        }
                        startAddress = 0x980000 + 64 * (uint)index + 16 * (uint)minindex;
                        // The first group record whose Attr is 0x21 ends the group records. Block
                        // 0 of the group validity mask then goes to 0x99A000.
                        if (Globals.groupContactsDatas[index].Attr != 0x21)
                        {
                            MyStrute.GroupContacts_Struct gm = GroupContacts_Struct2Domain.convert1(Globals.groupContactsDatas[index]);
                            object_Bytes = BytesConverter.StructToBytes(gm);
                            member_bytes = new byte[16];
                            Array.Copy(object_Bytes, minindex * 16, member_bytes, 0, 16);
                            buffer.Clear();
                            writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                            return;
                        }
                        else
                        {
                            pro.updateProgressBar(50);
                            index = 0;
                            minindex = 0;
                            startAddress = 0x99A000;
                            member_bytes = new byte[16];
                            for (int i = 0; i < 16; i++)
                            {
                                for (int j = 0; j < 8; j++)
                                    member_bytes[i] = (byte)(member_bytes[i] + Globals.groupContactAddress_AR[8 * i + j].ValidAddressBit);
                            }
                            buffer.Clear();
                            writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                            return;
                        }
                    }
                    else if (0x0A == buffer[0] && startAddress >= 0x980000 && startAddress < 0x983E80)
                    {
                        if (minindex > 0)
                            minindex--;
                        if (index > 0 && minindex == 0)
                        {
                            index--;
                            minindex = 3;
                        }
                        startAddress = 0x980000 + 64 * (uint)index + 16 * (uint)minindex;
                        MyStrute.GroupContacts_Struct gm = GroupContacts_Struct2Domain.convert1(Globals.groupContactsDatas[index]);
                        object_Bytes = BytesConverter.StructToBytes(gm);
                        member_bytes = new byte[16];
                        Array.Copy(object_Bytes, minindex * 16, member_bytes, 0, 16);
                        buffer.Clear();
                        writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                        return;
                    }
                    else if (0x06 == buffer[0] && startAddress >= 0x99A000 && startAddress < 0x99A020)
                    {
                        index++;
                        if (index < 2)
                        {
                            startAddress = 0x99A000 + 16 * (uint)index;
                            member_bytes = new byte[16];
                            for (int i = 0; i < 16; i++)
                            {
                                for (int j = 0; j < 8; j++)
                                    member_bytes[i] = (byte)(member_bytes[i] + Globals.groupContactAddress_AR[128 * index + 8 * i + j].ValidAddressBit);
                            }
                            buffer.Clear();
                            writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                            return;
                        }
                        else
                        {
                            pro.updateProgressBar(55);
                            index = 0;
                            minindex = 0;
                            startAddress = 0x99A020;
                            member_bytes = new byte[16];
                            MyStrute.ReceGroup_Struct r = ReceGroup2Domain.convert1(Globals.receGroups);
                            // member_bytes is replaced by the full serialized ReceGroup_Struct.
                            // writeData16 always labels the frame with length 0x10.
                            member_bytes = BytesConverter.StructToBytes(r);
                            buffer.Clear();
                            writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                            return;
                        }
                    }
                    else if (0x0A == buffer[0] && startAddress >= 0x99A000 && startAddress < 0x99A020)
                    {
                        if (index > 0)
                        {
                            index--;
                        }

                        startAddress = 0x99A000 + 16 * (uint)index;
                        member_bytes = new byte[16];
                        for (int i = 0; i < 16; i++)
                        {
                            for (int j = 0; j < 8; j++)
                                member_bytes[i] = (byte)(member_bytes[i] + Globals.groupContactAddress_AR[128 * index + 8 * i + j].ValidAddressBit);
                        }
                        buffer.Clear();
                        writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                        return;
                    }
                    else if (0x06 == buffer[0] && startAddress >= 0x99A020 && startAddress < 0x99A030)
                    {
                        buffer.Clear();
                        index = 0;
                        minindex = 0;
                        if (Globals.groupContactsDataFind.Count > 0)
                        {
                            startAddress = 0x9C0000 + 8 * (uint)index;
                            MyStrute.GroupContactsDataFind_Struct c_find = GroupContactsDataFind_Struct2Domain.convert1(Globals.groupContactsDataFind[index]);
                            object_Bytes = BytesConverter.StructToBytes(c_find);
                            index++;
                            byte[] object_Bytes1 = new byte[8];
                            // 增量为8
                            if (Globals.groupContactsDataFind.Count > index)
                            {
                                c_find = GroupContactsDataFind_Struct2Domain.convert1(Globals.groupContactsDataFind[index]);
                                object_Bytes1 = BytesConverter.StructToBytes(c_find);
                            }

                            List<byte> data = new List<byte>();
                            data.AddRange(object_Bytes);
                            data.AddRange(object_Bytes1);
                            buffer.Clear();
                            writeData_byTimer(writeData16(startAddress, data.ToArray(), 16));
                            return;
                        }
                        else
                        {
                            pro.updateProgressBar(60);
                            index = 0;
                            minindex = 0;
                            startAddress = 0xA00000;
                            member_bytes = new byte[16];
                            // The message mask uses only bytes 0 to 12 (104 entries), and bytes 13
                            // to 15 stay 0.
                            for (int i = 0; i < 13; i++)
                            {
                                for (int j = 0; j < 8; j++)
                                    member_bytes[i] = (byte)(member_bytes[i] + Globals.msgAddress_AR[8 * i + j].ValidAddressBit);
                            }
                            buffer.Clear();
                            writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                            return;
                        }
                    }
                    else if (0x0A == buffer[0] && startAddress >= 0x99A020 && startAddress < 0x99A030)
                    {
                        index = 0;
                        minindex = 0;
                        startAddress = 0x99A020;
                        member_bytes = new byte[16];
                        MyStrute.ReceGroup_Struct r = ReceGroup2Domain.convert1(Globals.receGroups);
                        member_bytes = BytesConverter.StructToBytes(r);
                        buffer.Clear();
                        writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                        return;
                    }
                    else if (0x06 == buffer[0] && startAddress >= 0x9C0000 && startAddress < 0x9C07D0)
                    {
                        index++;
                        if (Globals.groupContactsDataFind.Count > index)
                        {
                            startAddress = 0x9C0000 + 8 * (uint)index;
                            MyStrute.GroupContactsDataFind_Struct c_find = GroupContactsDataFind_Struct2Domain.convert1(Globals.groupContactsDataFind[index]);
                            object_Bytes = BytesConverter.StructToBytes(c_find);
                            byte[] object_Bytes1 = new byte[8];
                            index++;
                            // 增量为8
                            if (Globals.groupContactsDataFind.Count > index)
                            {
                                c_find = GroupContactsDataFind_Struct2Domain.convert1(Globals.groupContactsDataFind[index]);
                                object_Bytes1 = BytesConverter.StructToBytes(c_find);
                            }

                            List<byte> data = new List<byte>();
                            data.AddRange(object_Bytes);
                            data.AddRange(object_Bytes1);
                            buffer.Clear();
                            writeData_byTimer(writeData16(startAddress, data.ToArray(), 16));
                            return;

                        }
                        else
                        {
                            pro.updateProgressBar(60);
                            index = 0;
                            minindex = 0;
                            startAddress = 0xA00000;
                            member_bytes = new byte[16];
                            for (int i = 0; i < 13; i++)
                            {
                                for (int j = 0; j < 8; j++)
                                    member_bytes[i] = (byte)(member_bytes[i] + Globals.msgAddress_AR[8 * i + j].ValidAddressBit);
                            }
                            buffer.Clear();
                            writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                            return;
                        }
                    }
                    else if (0x0A == buffer[0] && startAddress >= 0x9C0000 && startAddress < 0x9C07D0)
                    {
                        if (index > 0)
                            index -= 2;

                        startAddress = 0x9C0000 + 8 * (uint)index;
                        MyStrute.GroupContactsDataFind_Struct c_find = GroupContactsDataFind_Struct2Domain.convert1(Globals.groupContactsDataFind[index]);
                        object_Bytes = BytesConverter.StructToBytes(c_find);
                        byte[] object_Bytes1 = new byte[8];
                        index++;
                        // 增量为8
                        if (Globals.groupContactsDataFind.Count > index)
                        {
                            c_find = GroupContactsDataFind_Struct2Domain.convert1(Globals.groupContactsDataFind[index]);
                            object_Bytes1 = BytesConverter.StructToBytes(c_find);
                        }

                        List<byte> data = new List<byte>();
                        data.AddRange(object_Bytes);
                        data.AddRange(object_Bytes1);
                        buffer.Clear();
                        writeData_byTimer(writeData16(startAddress, data.ToArray(), 16));
                        return;
                    }
                    else if (0x06 == buffer[0] && startAddress >= 0xA00000 && startAddress < 0xA0000D)
                    {
                        pro.updateProgressBar(70);
                        index = 0;
                        startAddress = 0xA00800;

                        MyStrute.Msg_Struct msg_struct = MsgStrus2Domain.convert1(Globals.msgDatas[index]);
                        object_Bytes = BytesConverter.StructToBytes(msg_struct);
                        member_bytes = new byte[16];
                        Array.Copy(object_Bytes, minindex * 16, member_bytes, 0, 16);
                        buffer.Clear();
                        writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                        return;
                    }
                    else if (0x0A == buffer[0] && startAddress >= 0xA00000 && startAddress < 0xA0000D)
                    {
                        index = 0;
                        minindex = 0;
                        startAddress = 0xA00000;
                        member_bytes = new byte[16];
                        for (int i = 0; i < 13; i++)
                        {
                            for (int j = 0; j < 8; j++)
                                member_bytes[i] = (byte)(member_bytes[i] + Globals.msgAddress_AR[8 * i + j].ValidAddressBit);
                        }
                        buffer.Clear();
                        writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                        return;
                    }
                    else if (0x06 == buffer[0] && startAddress >= 0xA00800 && startAddress < 0xA06C00)
                    {
                        minindex++;
                        if (minindex % 16 == 0)
                        {
                            minindex = 0;
                            index++;
                        }

                        startAddress = 0xA00800 + 256 * (uint)index + 16 * (uint)minindex;
                        // Writing stops at the end of msgDatas or at the first message whose Test
                        // text is empty. Encryption entry 0 is then written to 0xE00000.
                        if (index < Globals.msgDatas.Count && !"".Equals(Globals.msgDatas[index].Test))
                        {
                            MyStrute.Msg_Struct msg_struct = MsgStrus2Domain.convert1(Globals.msgDatas[index]);
                            object_Bytes = BytesConverter.StructToBytes(msg_struct);
                            member_bytes = new byte[16];
                            Array.Copy(object_Bytes, minindex * 16, member_bytes, 0, 16);
                            buffer.Clear();
                            writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                            return;
                        }
                        else
                        {
                            index = 0;
                            minindex = 0;
                            pro.updateProgressBar(75);

                            // 公用加密参数

                            startAddress = 0xE00000;

                            MyStrute.Encryption_Struct emm = EncryptionStrus2Domain.convert1(Globals.enctyDatas1[0]);
                            object_Bytes = BytesConverter.StructToBytes(emm);
                            member_bytes = new byte[16];
                            Array.Copy(object_Bytes, index * 16, member_bytes, 0, 16);
                            buffer.Clear();
                            writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                            return;

                        }
                    }
                    else if (0x0A == buffer[0] && startAddress >= 0xA00800 && startAddress < 0xA06C00)
                    {
                        if (minindex > 0)
                            minindex--;
                        if (index > 0 && minindex == 0)
                        {
                            index--;
                            minindex = 3;
                        }

                        startAddress = 0xA00800 + 256 * (uint)index + 16 * (uint)minindex;

                        MyStrute.Msg_Struct msg_struct1 = MsgStrus2Domain.convert1(Globals.msgDatas[index]);
                        object_Bytes = BytesConverter.StructToBytes(msg_struct1);
                        member_bytes = new byte[16];
                        Array.Copy(object_Bytes, minindex * 16, member_bytes, 0, 16);
                        buffer.Clear();
                        writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                        return;
                    }
                    else if (0x06 == buffer[0] && startAddress >= 0xE00000 && startAddress < 0xE00800)
                    {
                        minindex++;
                        if (minindex % 4 == 0)
                        {
                            minindex = 0;
                            index++;
                        }
                        startAddress = 0xE00000 + 64 * (uint)index + 16 * (uint)minindex;
                        if (!Globals.enctyDatas1[index].EmgData.Equals(""))
                        {
                            MyStrute.Encryption_Struct emm = EncryptionStrus2Domain.convert1(Globals.enctyDatas1[index]);
                            object_Bytes = BytesConverter.StructToBytes(emm);
                            member_bytes = new byte[16];
                            Array.Copy(object_Bytes, minindex * 16, member_bytes, 0, 16);
                            buffer.Clear();
                            writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                            return;
                        }
                        else
                        {
                            pro.updateProgressBar(85);
                            minindex = 0;
                            index = 0;
                            startAddress = 0xE01000;

                            MyStrute.PublicEncty_Struct publicEnctyStruct = PublicEnctyStrus2Domain.convert1(Globals.publicEncty);
                            object_Bytes = BytesConverter.StructToBytes(publicEnctyStruct);

                            buffer.Clear();
                            writeData_byTimer(writeData16(startAddress, object_Bytes, 16));
                            return;
                        }
                    }
                    else if (0x0A == buffer[0] && startAddress >= 0xE00000 && startAddress < 0xE00800)
                    {
                        if (minindex > 0)
                            minindex--;
                        if (index > 0 && minindex == 0)
                        {
                            index--;
                            minindex = 3;
                        }
                        startAddress = 0xE00000 + 64 * (uint)index + 16 * (uint)(minindex - 1);
                        MyStrute.Encryption_Struct emm = EncryptionStrus2Domain.convert1(Globals.enctyDatas1[index]);
                        object_Bytes = BytesConverter.StructToBytes(emm);
                        member_bytes = new byte[16];
                        Array.Copy(object_Bytes, minindex * 16, member_bytes, 0, 16);
                        buffer.Clear();
                        writeData_byTimer(writeData16(startAddress, member_bytes, 16));
                        return;
                    }
                    else if (0x06 == buffer[0] && startAddress >= 0xE01000 && startAddress < 0xE01010)
                    {
                        pro.updateProgressBar(100);
                        index = 0;
                        minindex = 0;
                        buffer.Clear();
                        // Cleared for the same reason as at the end of the read: this code runs
                        // inside the handler that set Listening.
                        Listening = false;
                        SpCom.Write(Globals.commSendEnd, 0, Globals.commSendEnd.Length);
                        try
                        {
                            if (SpCom.IsOpen)
                            {
                                Closing1 = true;
                                while (Listening) WpfApplication.DoEvents();
                                isWork = false;
                                SpCom.Close();
                                SpCom = null;
                                Closing1 = false;
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        MessageBox.Show((string)this.FindResource("diadog_write_success"));
                        pro.closeProgressBar();
                        return;
                    }


                    // Reached when no branch matches. The buffer is not changed, so the while loop
                    // runs again. This counter ends it: after 11 unmatched passes the buffer is
                    // cleared and the method returns.
                    if (buffer.Count > 0)
                        errorCount++;
                    else
                        errorCount = 0;

                    if (errorCount > 10)
                    {
                        errorCount = 0;
                        buffer.Clear();
                        return;
                    }
                }

            }
        }

        private void close()
        {

        }
        /// <summary>
        /// 发送读取设备相关命令
        /// </summary>
        /// <param name="cmd">Command 命令</param>
        /// <param name="dataLength">data数据长度</param>
        /// <param name="address">读取地址</param>
        /// <returns></returns>
        private byte[] SendCmd(int cmd, byte dataLength, uint address)
        {
            // BitConverter gives the address in the machine's byte order. On a little-endian
            // machine the reversal below makes it most-significant byte first. Example: 0x802000
            // becomes 00 80 20 00.
            byte[] address_bytes = BitConverter.GetBytes(address);
            byte[] addressBytes = new byte[] {address_bytes[3],address_bytes[2],address_bytes[1],address_bytes[0]};
            // The frame is the command byte, the four address bytes and the length to read,
            // serialized by StructToBytes.
            MyStrute.ReadCmd m = new MyStrute.ReadCmd(){
                command=(byte)cmd,
                address = addressBytes,
                dataLength = dataLength
            };
            return BytesConverter.StructToBytes(m);
        }
        /// <summary>
        /// 16byte写入电台命令
        /// </summary>
        /// <param name="address"></param>
        /// <param name="data"></param>
        /// <param name="dataLength"></param>
        /// <returns></returns>
        private byte[] writeData16(uint address, byte[] data, byte dataLength)
        {
            // Builds one write frame. The address is in the same byte order as in SendCmd, the
            // length field is always 0x10 whatever dataLength is passed, and 0x6 goes in comEnd.
            byte[] address_bytes = BitConverter.GetBytes(address);
            MyStrute.WriteCmd16 writeCmd16 = new MyStrute.WriteCmd16();
            writeCmd16.command = 0x57;
            writeCmd16.comEnd = 0x6;
            writeCmd16.data = data;
            writeCmd16.dataLength = 0x10;
            writeCmd16.address = new byte[] { address_bytes[3], address_bytes[2], address_bytes[1], address_bytes[0] };

            List<Byte> aa = new List<byte>();
            aa.AddRange(writeCmd16.address);
            aa.Add(writeCmd16.dataLength);
            aa.AddRange(writeCmd16.data);

            // The check value is SumCheck over the address, length and data bytes. The read side
            // checks replies the same way.
            writeCmd16.crc = BytesConverter.SumCheck(aa.ToArray());
            return BytesConverter.StructToBytes(writeCmd16);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
        /// <summary>
        /// 保存菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click_2(object sender, RoutedEventArgs e)
        {
            // Saves to the stored path, or to the program folder when none is set, and then
            // confirms.
            saveData();
            MessageBox.Show((string)this.FindResource("diadog_save_success"));

        }
        /// <summary>
        /// 保存矮封菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click_3(object sender, RoutedEventArgs e)
        {
            string storagepath;
            string fileName;
            // Save As. The data is written to the chosen file and reloaded from it with flag 1.
            // The storagepath setting is not changed, so later plain saves still go to the
            // previous location.
            SaveFileDialog ofd = new SaveFileDialog();
            ofd.InitialDirectory = "D:\\";
            ofd.Filter = "data files|*.dat";
            if (ofd.ShowDialog() == true)
            {
                storagepath = ofd.FileName.Substring(0, ofd.FileName.LastIndexOf("\\"));
                fileName = ofd.FileName.Substring(ofd.FileName.LastIndexOf("\\") + 1, ofd.FileName.Length - ofd.FileName.LastIndexOf("\\") - 1);
                DcrWpf.tools.AllFileSerial.saveToFile(storagepath, fileName);
                DcrWpf.tools.AllFileSerial.loadFromFile(storagepath, fileName, 1);
                MessageBox.Show((string)this.FindResource("diadog_save_success"));

            }
            else
            {
                MessageBox.Show((string)this.FindResource("diadog_save_fail"));
            }
            // Rebinding makes the channel grid show the data as reloaded from the saved file.
            grid1.ItemsSource = null;
            grid1.ItemsSource = Globals.channelDataExtends;
        }
        /// <summary>
        /// 打开矮封菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click_4(object sender, RoutedEventArgs e)
        {
            // Columns are removed first so that chan_display, called after the load, adds a single
            // fresh set.
            try
            {
                int i = grid1.Columns.Count;
                for (; i > 1; i--)
                {
                    grid1.Columns.RemoveAt(i - 1);
                }
                grid1.Columns.RemoveAt(0);
            }
            catch (Exception ex)
            {

            }
            grid1.ItemsSource = null;

            string storagepath;
            string fileName;
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = "D:\\";
            ofd.Filter = "data files|*.dat";
            if (ofd.ShowDialog() == true)
            {
                // The chosen file becomes the stored path before loading, so later saves and
                // reloads use it.
                Config.SetConfigValue("storagepath", ofd.FileName);
                storagepath = ofd.FileName.Substring(0, ofd.FileName.LastIndexOf("\\"));
                fileName = ofd.FileName.Substring(ofd.FileName.LastIndexOf("\\") + 1, ofd.FileName.Length - ofd.FileName.LastIndexOf("\\") - 1);
                bool opened = false;
                try
                {
                    opened = DcrWpf.tools.AllFileSerial.loadFromFile(storagepath, fileName, 1);
                }
                catch (Exception ex)
                {

                }
                // The grid is rebuilt whether or not the load worked, so a failed load shows the
                // data left in memory.
                chan_display();
                MessageBox.Show((string)this.FindResource(opened ? "diadog_open_success" : "diadog_open_fail"));
            }
            else
            {
                MessageBox.Show((string)this.FindResource("diadog_open_fail"));
            }
        }


        /// <summary>
        /// 加载默认配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click_5(object sender, RoutedEventArgs e)
        {
            // Restore defaults: both grids are cleared, the template data file is copied in and
            // loaded, and the channel view is rebuilt.
            grid2.Visibility = Visibility.Hidden;
            gp1.Visibility = Visibility.Collapsed;
            try
            {
                int i = grid2.Columns.Count;
                for (; i > 1; i--)
                {
                    grid2.Columns.RemoveAt(i - 1);
                }
                grid2.Columns.RemoveAt(0);
            }
            catch (Exception ex)
            {
            }
            grid1.ItemsSource = null;


            try
            {
                int i = grid1.Columns.Count;
                for (; i > 1; i--)
                {
                    grid1.Columns.RemoveAt(i - 1);
                }
                grid1.Columns.RemoveAt(0);
            }
            catch (Exception ex)
            { 
            }


            loadData1();
            chan_display();
            MessageBox.Show((string)this.FindResource("diadog_init_success"));
        }

        private void MenuItem_Click_6(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exit. An open port is closed first, waiting until no reply is being handled. If
                // SpCom is already null, the exception is swallowed and the window still closes.
                if (SpCom.IsOpen)
                {
                    Closing1 = true;
                    while (Listening) WpfApplication.DoEvents();
                    isWork = false;
                    SpCom.Close();
                    SpCom = null;
                    Closing1 = false;
                }
            }
            catch (Exception ex)
            {
            }
            // Closing the window raises its Closing event, where unsaved changes are checked.
            this.Close();
        }


        /// <summary>
        /// 默认文件配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Same steps as the restore-defaults menu item: clear both grids, copy in and load the
            // template data, rebuild the channel grid.
            grid2.Visibility = Visibility.Hidden;
            gp1.Visibility = Visibility.Collapsed;

            try
            {
                int i = grid2.Columns.Count;
                for (; i > 1; i--)
                {
                    grid2.Columns.RemoveAt(i - 1);
                }
                grid2.Columns.RemoveAt(0);
            }
            catch (Exception ex)
            {
            }
            grid1.ItemsSource = null;


            try
            {
                int i = grid1.Columns.Count;
                for (; i > 1; i--)
                {
                    grid1.Columns.RemoveAt(i - 1);
                }
                grid1.Columns.RemoveAt(0);
            }
            catch (Exception ex)
            {
            }

            loadData1();
            chan_display();
            MessageBox.Show((string)this.FindResource("diadog_init_success"));
        }
        /// <summary>
        /// 打开配置文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_MouseDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

            // Same steps as the open menu item: clear grid1, pick a .dat file, store its path,
            // load it and rebuild the channel grid.
            try
            {
                int i = grid1.Columns.Count;
                for (; i > 1; i--)
                {
                    grid1.Columns.RemoveAt(i - 1);
                }
                grid1.Columns.RemoveAt(0);
            }
            catch (Exception ex)
            {

            }
            grid1.ItemsSource = null;

            string storagepath;
            string fileName;
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = "D:\\";
            ofd.Filter = "data files|*.dat";
            if (ofd.ShowDialog() == true)
            {
                Config.SetConfigValue("storagepath", ofd.FileName);
                storagepath = ofd.FileName.Substring(0, ofd.FileName.LastIndexOf("\\"));
                fileName = ofd.FileName.Substring(ofd.FileName.LastIndexOf("\\") + 1, ofd.FileName.Length - ofd.FileName.LastIndexOf("\\") - 1);
                bool opened = false;
                try
                {
                    opened = DcrWpf.tools.AllFileSerial.loadFromFile(storagepath, fileName, 1);
                }
                catch (Exception ex)
                {

                }
                chan_display();
                MessageBox.Show((string)this.FindResource(opened ? "diadog_open_success" : "diadog_open_fail"));
            }
            else
            {
                MessageBox.Show((string)this.FindResource("diadog_open_fail"));
            }
        }
        /// <summary>
        /// 设置Code与加密
        /// </summary>
        private void chan_display()
        {
            // currentGrid 0 makes grid1 double-clicks open the channel editor.
            currentGrid = 0;

            try
            {
                for (int i = 0; i < Globals.channelDataExtends.Length; i++)
                {
                    // For rows that are not the public-channel type, ext shows "Off" when U8_ovie
                    // is 1 and the receive frequency when it is 0.
                    if (Globals.channelDataExtends[i].U8_ovie == 1 && !Globals.channelDataExtends[i].ChannelType.Equals((string)this.FindResource("editchannelInfo_Channel_type_1"))) Globals.channelDataExtends[i].ext = "Off";
                    if (Globals.channelDataExtends[i].U8_ovie == 0 && !Globals.channelDataExtends[i].ChannelType.Equals((string)this.FindResource("editchannelInfo_Channel_type_1"))) Globals.channelDataExtends[i].ext = Globals.channelDataExtends[i].RxFreq ?? "";
                    // Rows with com set to 1, except row 14, take the public channel's receive
                    // code as both their receive and transmit code.
                    if (Globals.channelDataExtends[i].com == 1 && i != 14)
                    {
                        Globals.channelDataExtends[i].U16_rxUcCode = Globals.publicChannelData.U16_rxUcCode;
                        Globals.channelDataExtends[i].U16_TxUcCode = Globals.publicChannelData.U16_rxUcCode;
                    }
                }
                // Runs the ext update over every row again after the code copy.
                for (int i = 0; i < Globals.channelDataExtends.Length; i++)
                {
                    if (Globals.channelDataExtends[i].U8_ovie == 1 && !Globals.channelDataExtends[i].ChannelType.Equals((string)this.FindResource("editchannelInfo_Channel_type_1"))) Globals.channelDataExtends[i].ext = "Off";
                    if (Globals.channelDataExtends[i].U8_ovie == 0 && !Globals.channelDataExtends[i].ChannelType.Equals((string)this.FindResource("editchannelInfo_Channel_type_1"))) Globals.channelDataExtends[i].ext = Globals.channelDataExtends[i].RxFreq ?? "";
                }
                // Fixed values on particular rows: Sel_cal is 0 on row 14 and the transmit code is
                // 0 on rows 30 to 34. Row 97's transmit code is 513, which the code list below
                // shows as "—".
                Globals.channelDataExtends[14].Sel_cal = 0;
                Globals.channelDataExtends[30].U16_TxUcCode = 0;
                Globals.channelDataExtends[31].U16_TxUcCode = 0;
                Globals.channelDataExtends[32].U16_TxUcCode = 0;
                Globals.channelDataExtends[33].U16_TxUcCode = 0;
                Globals.channelDataExtends[34].U16_TxUcCode = 0;
                Globals.channelDataExtends[97].U16_TxUcCode = 513;
                // 公用加密关闭
                if (Globals.publicEncty.ComEncryptOn == 0)
                    Globals.channelDataExtends[97].encypt = 0;


                // 类型
                DataGridTextColumn sbt1 = new DataGridTextColumn()
                {
                    Header = (string)this.FindResource("main_channelgrid_head0"),
                    Binding = new Binding("ChannelType"),
                    IsReadOnly = true,
                    Visibility = Visibility.Collapsed
                };
                grid1.Columns.Add(sbt1);
                // 显示频道信息
                DataGridTextColumn sbts = new DataGridTextColumn()
                {
                    Header = (string)this.FindResource("main_channelgrid_head1"),
                    Binding = new Binding("RxFreq"),
                    IsReadOnly = true,
                };
                grid1.Columns.Add(sbts);

                // 显示ovie
                DataGridTextColumn eEov = new DataGridTextColumn()
                {
                    Header = (string)this.FindResource("main_channelgrid_head2"),
                    Binding = new Binding("ext"),
                    IsReadOnly = true
                };
                grid1.Columns.Add(eEov);


                // Code list: key 0 is Off, keys 1 to 511 show their own number and 513 shows "—".
                // Key 512 is not in the list, so a cell with that value shows blank.
                List<YesOrNo> yesOrNos = new List<YesOrNo>();
                YesOrNo yesOrNo = new YesOrNo(0, (string)this.FindResource("common_Off"));
                yesOrNos.Add(yesOrNo);
                for (int i = 1; i < 512; i++)
                {
                    yesOrNo = new YesOrNo(i, i + "");
                    yesOrNos.Add(yesOrNo);
                    yesOrNo = null;
                }

                yesOrNo = new YesOrNo(513, "—");
                yesOrNos.Add(yesOrNo);

                // Rx
                DataGridComboBoxColumn gcb = new DataGridComboBoxColumn();
                gcb.DisplayMemberPath = "value";
                gcb.SelectedValuePath = "key";
                gcb.ItemsSource = yesOrNos;
                gcb.SelectedValueBinding = new Binding("U16_rxUcCode");
                gcb.Header = (string)this.FindResource("main_channelgrid_head3");
                gcb.IsReadOnly = true;
                try
                {
                    grid1.Columns.Add(gcb);
                }
                catch (Exception ex)
                {
                }

                DataGridComboBoxColumn gc1 = new DataGridComboBoxColumn();
                gc1.DisplayMemberPath = "value";
                gc1.SelectedValuePath = "key";
                gc1.ItemsSource = yesOrNos;
                gc1.SelectedValueBinding = new Binding("U16_TxUcCode");
                gc1.Header = (string)this.FindResource("main_channelgrid_head4");
                gc1.IsReadOnly = true;
                try
                {
                    grid1.Columns.Add(gc1);
                }
                catch (Exception ex)
                {
                }
                // 频道名称
                DataGridTextColumn testDataGd = new DataGridTextColumn()
                {
                    Header = (string)this.FindResource("main_channelgrid_head5"),
                    Binding = new Binding("U_16Name"),
                    IsReadOnly = true,
                    Width = 300
                };
                grid1.Columns.Add(testDataGd);
                // 功率

                DataGridComboBoxColumn gc = new DataGridComboBoxColumn();
                gc.DisplayMemberPath = "value";
                gc.SelectedValuePath = "key";
                gc.ItemsSource = powerDisplaySource;
                gc.SelectedValueBinding = new Binding("Power");
                gc.Header = (string)this.FindResource("main_channelgrid_head6");
                gc.IsReadOnly = true;
                try
                {
                    grid1.Columns.Add(gc);
                }
                catch (Exception ex)
                {
                }
                // 扫描

                DataGridComboBoxColumn gc3 = new DataGridComboBoxColumn();
                gc3.DisplayMemberPath = "value";
                gc3.SelectedValuePath = "key";
                gc3.ItemsSource = yesOrNoSource;
                gc3.SelectedValueBinding = new Binding("ScanVailid");
                gc3.Header = (string)this.FindResource("main_channelgrid_head7");
                gc3.IsReadOnly = true;
                try
                {
                    grid1.Columns.Add(gc3);
                }
                catch (Exception ex)
                {

                }
                // 增益
                DataGridComboBoxColumn gc1231 = new DataGridComboBoxColumn();
                gc1231.DisplayMemberPath = "value";
                gc1231.SelectedValuePath = "key";
                gc1231.ItemsSource = yesOrNoSource;
                gc1231.SelectedValueBinding = new Binding("Sel_cal");
                gc1231.Header = (string)this.FindResource("main_channelgrid_head8");
                gc1231.IsReadOnly = true;
                try
                {
                    grid1.Columns.Add(gc1231);
                }
                catch (Exception ex)
                {
                }


                // 呼叫
                DataGridComboBoxColumn gc2 = new DataGridComboBoxColumn();
                gc2.DisplayMemberPath = "value";
                gc2.SelectedValuePath = "key";
                gc2.ItemsSource = yesOrNoSource;
                gc2.SelectedValueBinding = new Binding("com");
                gc2.Header = (string)this.FindResource("main_channelgrid_head9");
                gc2.IsReadOnly = true;
                try
                {
                    grid1.Columns.Add(gc2);
                }
                catch (Exception ex)
                {
                }

                // Called before the encryption list is built, so enctyDatas1 has at least 33
                // entries and indices 0 to 31 below are in range.
                init_testData1();
                totalEnctyDataSource.Clear();


                // Only encryption entries with non-empty EmgData become choices, and only while
                // EncryptKind is 0.
                for (byte i = 0; i < 32; i++)
                {
                    if (!Globals.enctyDatas1[i].EmgData.Equals("") && Globals.publicEncty.EncryptKind == 0)
                    {
                        StringYesOrNo stringYesOrNo = new StringYesOrNo(i + "", Globals.enctyDatas1[i].Name);
                        totalEnctyDataSource.Add(stringYesOrNo);
                    }
                }
                // Key "255" stands for Off in the emergency-code column.
                StringYesOrNo slk = new StringYesOrNo("255", (string)this.FindResource("common_Off"));
                totalEnctyDataSource.Add(slk);
                // 紧急编码

                DataGridComboBoxColumn gcx = new DataGridComboBoxColumn();
                gcx.DisplayMemberPath = "value";
                gcx.SelectedValuePath = "key";
                List<YesOrNo> list = new List<YesOrNo>() {
                             new YesOrNo(0,(string)this.FindResource("common_Off")),
                               new YesOrNo(1,(string)this.FindResource("common_On")) };
                gcx.ItemsSource = list;
                gcx.SelectedValueBinding = new Binding("encypt");
                gcx.Header = (string)this.FindResource("main_channelgrid_head10");
                gcx.IsReadOnly = true;
                try
                {
                    grid1.Columns.Add(gcx);
                }
                catch (Exception ex)
                {
                }

                DataGridComboBoxColumn gc21 = new DataGridComboBoxColumn();
                gc21.DisplayMemberPath = "value";
                gc21.SelectedValuePath = "key";
                gc21.ItemsSource = totalEnctyDataSource;
                gc21.SelectedValueBinding = new Binding("U8_emgCode");
                gc21.Header = (string)this.FindResource("main_channelgrid_head11");
                gc21.IsReadOnly = true;
                try
                {
                    grid1.Columns.Add(gc21);
                }
                catch (Exception ex)
                {
                }

                // Keeps a single LoadingRow subscription however often the channel view is
                // rebuilt.
                grid1.LoadingRow -= new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
                grid1.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
                // The second call stamps ChannelType on all 98 rows again and fills any missing
                // entries just before binding. Any exception here goes to the outer catch, which
                // can leave grid1 with only some columns and no ItemsSource.
                init_testData1();
                grid1.ItemsSource = Globals.channelDataExtends;
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// 保存配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_MouseDown_2(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Same save as the save menu item, started from the toolbar image.
            saveData();
            MessageBox.Show((string)this.FindResource("diadog_save_success"));
        }

        /// <summary>
        /// 保存配置数据
        /// </summary>
        private static void saveData()
        {
            // Static, so it can be called without a window. It uses the same split of the stored
            // path as loadData, and the program folder with an empty file name when no path is
            // stored.
            string storagepath;
            if ("".Equals(Config.getItem("storagepath")) || Config.getItem("storagepath") == null)
            {

                storagepath = AppDomain.CurrentDomain.BaseDirectory;
                AllFileSerial.saveToFile(storagepath, "");
            }
            else
            {
                String storageFilePath = Config.getItem("storagepath");
                storagepath = storageFilePath.Substring(0, storageFilePath.LastIndexOf("\\"));
                string fileName = storageFilePath.Substring(storageFilePath.LastIndexOf("\\") + 1, storageFilePath.Length - storageFilePath.LastIndexOf("\\") - 1);
                AllFileSerial.saveToFile(storagepath, fileName);
            }

        }

        /// <summary>
        /// 读取电台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_MouseDown_3(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Toolbar version of the read entry point, with the same guard and table setup as
            // MenuItem_Click.
            if (isWork) return;
            isWork = true;
            commType = 0;
            errorCount = 0;
            WindowsFormsApplication1.Globals.init_ChannelAdd(0);
            WindowsFormsApplication1.Globals.init_GroupContactAdd(0);
            WindowsFormsApplication1.Globals.init_ContactAdd(0);
            WindowsFormsApplication1.Globals.init_MsgAdd(0);
            WindowsFormsApplication1.Globals.init_EnctyAdd1(0);
            buffer.Clear();
            initComm();
        }

        /// <summary>
        /// 烧写
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_MouseDown_4(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Toolbar version of the write entry point: it saves, prepares the data and tables
            // with 1, sets commType 1 and opens the port.
            if (isWork) return;
            isWork = true;
            saveData();
            buffer.Clear();
            WindowsFormsApplication1.Globals.convert1();
            WindowsFormsApplication1.Globals.init_ChannelAdd(1);
            WindowsFormsApplication1.Globals.init_ContactAdd(1);
            WindowsFormsApplication1.Globals.init_contactsDataFind();
            WindowsFormsApplication1.Globals.init_GroupContactAdd(1);
            WindowsFormsApplication1.Globals.init_groupContactsDataFind();
            WindowsFormsApplication1.Globals.init_MsgAdd(1);
            WindowsFormsApplication1.Globals.init_EnctyAdd1(1);
            WindowsFormsApplication1.Globals.init_publicEncty();
            commType = 1;
            errorCount = 0;
            initComm();
        }





        /// <summary>
        /// 频道信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click_7(object sender, RoutedEventArgs e)
        {
            // Shows the in-memory channel data without reloading it from storage.
            currentGrid = 0;
            channelDisplay();
        }

        /// <summary>
        /// 选项菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click_8(object sender, RoutedEventArgs e)
        {
            // Opens the options window or brings the existing one forward. Unlike COM settings,
            // its all_Window entry is not marked here.
            if (editOption == null || !editOption.IsVisible)
            {
                editOption = new EditOption();
                editOption.Show();
                WindowInteropHelper p = new WindowInteropHelper(this);
                WindowInteropHelper fc = new WindowInteropHelper(editOption);
                Win32Native.SetParent(fc.Handle, p.Handle);
            }
            else
            {
                editOption.Activate();
                editOption.WindowState = WindowState.Normal;
            }
        }
        /// <summary>
        /// 电台信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click_9(object sender, RoutedEventArgs e)
        {

            // currentGrid values 1 to 5 send grid1 double-clicks to the matching editor in
            // grid1_MouseDoubleClick. Value 4 (messages) has no editor there.
            currentGrid = 1;
            radioDisplay();

        }
        /// <summary>
        /// 通讯录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click_10(object sender, RoutedEventArgs e)
        {
            currentGrid = 2;
            contactDataDisplay();
        }
        /// <summary>
        /// 群组通讯录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click_11(object sender, RoutedEventArgs e)
        {
            currentGrid = 3;
            groupContactDataDisplay();
        }

        /// <summary>
        /// 消息界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click_12(object sender, RoutedEventArgs e)
        {
            currentGrid = 4;
            messageDisplay();
        }

        /// <summary>
        /// 加密界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click_13(object sender, RoutedEventArgs e)
        {
            currentGrid = 5;
            enctyDataDisplay();
        }
        /// <summary>
        /// 关于我们
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click_14(object sender, RoutedEventArgs e)
        {         
               // A new About window each time, shown modally, so this handler waits until it
               // closes. The field keeps it for the language handlers.
               about = new About();
                double a= SystemParameters.FullPrimaryScreenHeight;
                double b = SystemParameters.FullPrimaryScreenWidth;
                about.Top = (a - this.Height) / 2;
                about.Left = (b - this.Height) / 2;
                about.ShowDialog();
                
           
        }

        /// <summary>
        /// 启动界面状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click_15(object sender, RoutedEventArgs e)
        {
            

            // Only one startImage window is kept, reused while visible, like the other child
            // windows.
            if (ss == null || !ss.IsVisible)
            {
                ss = new startImage();
                ss.Show();
                WindowInteropHelper p = new WindowInteropHelper(this);
                WindowInteropHelper fc = new WindowInteropHelper(ss);
                Win32Native.SetParent(fc.Handle, p.Handle);
            }
            else
            {
                ss.Activate();
                ss.WindowState = WindowState.Normal;
            }
        }

        /// <summary>
        /// 退出是保存参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {

            // Writes eight Globals collections to separate .dat files in the program folder with
            // SerializeHelper. This happens when the image raises ImageFailed.
            string storagepath = AppDomain.CurrentDomain.BaseDirectory;
            WindowsFormsApplication1.tools.SerializeHelper.SerializeToBinary(Globals.channelDataExtends, storagepath + "\\" + "channelDataExtend.dat");
            WindowsFormsApplication1.tools.SerializeHelper.SerializeToBinary(Globals.radioDataExtends, storagepath + "\\" + "radioDataExtend.dat");
            WindowsFormsApplication1.tools.SerializeHelper.SerializeToBinary(Globals.contactsDatas, storagepath + "\\" + "contactsDatas.dat");
            WindowsFormsApplication1.tools.SerializeHelper.SerializeToBinary(Globals.groupContactsDatas, storagepath + "\\" + "groupContactsData.dat");
            WindowsFormsApplication1.tools.SerializeHelper.SerializeToBinary(Globals.msgDatas, storagepath + "\\" + "msg.dat");
            WindowsFormsApplication1.tools.SerializeHelper.SerializeToBinary(Globals.enctyDatas1, storagepath + "\\" + "enctyDatas1.dat");
            WindowsFormsApplication1.tools.SerializeHelper.SerializeToBinary(Globals.functionData, storagepath + "\\" + "functionData.dat");
            WindowsFormsApplication1.tools.SerializeHelper.SerializeToBinary(Globals.receGroups, storagepath + "\\" + "receGroups.dat");
            MessageBox.Show((string)this.FindResource("diadog_save_success"));

        }

        /// <summary>
        /// Set when a reply ends in 0x06, and cleared by writeData_byTimer for each new frame.
        /// timerSend_Elapsed stops resending once it is true.
        /// </summary>
        public bool found = false;

        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            // Opens the view for the clicked leaf's MyTag. Nothing happens on an empty selection
            // or on a node with an unmatched tag.
            Node selectedNode = this.treeView1.SelectedItem as Node;
            if (selectedNode == null)
                return;
            switch (selectedNode.MyTag)
            {
                case 1: currentGrid = 0;
                    channelDisplay();
                    break;
                case 2:
                    // The options window opened from the tree is not attached to the main window
                    // with SetParent, unlike the menu version.
                    if (editOption == null || !editOption.IsVisible)
                    {
                        editOption = new EditOption();
                        editOption.Show();
                        editOption.Focus();
                        editOption.Focus();
                    }
                    else
                    {
                        editOption.Activate();
                        editOption.WindowState = WindowState.Normal;
                        editOption.Focus();
                    }
                    break;

                case 3: currentGrid = 1;
                    radioDisplay();
                    break;

                case 4: currentGrid = 2;
                    contactDataDisplay();
                    break;

                case 5: currentGrid = 3;
                    groupContactDataDisplay();
                    break;
                case 6: currentGrid = 4;
                    messageDisplay();
                    break;
                case 7: currentGrid = 5;
                    enctyDataDisplay();
                    break;


            }


        }
        void init_testData1()
        {
            // Makes sure all 98 channel slots exist and marks each one with the type_2 label.
            // Missing entries are created as new ChannelDataExtend objects.
            for (int i = 0; i < 98; i++)
            {
                if (Globals.channelDataExtends[i] != null)
                    Globals.channelDataExtends[i].ChannelType = (string)this.FindResource("editchannelInfo_Channel_type_2");
                else
                {
                    WindowsFormsApplication1.domain.ChannelDataExtend extends = new WindowsFormsApplication1.domain.ChannelDataExtend();
                    extends.ChannelType = (string)this.FindResource("editchannelInfo_Channel_type_2");

                    Globals.channelDataExtends[i] = extends;
                    extends = null;
                }
            }

            // 加载公频，当频道为常规时

            WindowsFormsApplication1.domain.ChannelDataExtend extends1 = new WindowsFormsApplication1.domain.ChannelDataExtend();

            // With no public channel data, defaults are created and slot 97 becomes the type_1
            // public entry with com 1. Every non-public row with com 1 then copies its power,
            // codes and Sel_cal.
            if (Globals.publicChannelData == null)
            {
                Globals.publicChannelData = new WindowsFormsApplication1.domain.PublicChannelData();
                extends1.U16_rxUcCode = Globals.publicChannelData.U16_rxUcCode;
                extends1.Power = Globals.publicChannelData.Power;
                extends1.com = 1;
                extends1.Sel_cal = Globals.publicChannelData.Sel_cal;
                extends1.ChannelType = (string)this.FindResource("editchannelInfo_Channel_type_1");
                extends1.U_16Name = (string)this.FindResource("editchannelInfo_Channel_type_1");
                Globals.channelDataExtends[97] = extends1;
                foreach (WindowsFormsApplication1.domain.ChannelDataExtend extin in Globals.channelDataExtends)
                {
                    if (extin.com == 1 && !extin.ChannelType.Equals((string)this.FindResource("editchannelInfo_Channel_type_1")))
                    {
                        extin.Power = extends1.Power;
                        extin.U16_rxUcCode = extends1.U16_rxUcCode;
                        extin.U16_TxUcCode = extends1.U16_rxUcCode;
                        extin.Sel_cal = extends1.Sel_cal;
                    }
                }
            }
            // 通讯录
            for (int i = Globals.contactsDatas.Count; i < 1000; i++)
            {
                ContactsData extends2 = new ContactsData();
                Globals.contactsDatas.Add(extends2);
                extends2 = null;
            }
            // 群组通讯录
            for (int i = Globals.groupContactsDatas.Count; i < 250; i++)
            {
                GroupContactsData extends3 = new GroupContactsData();
                Globals.groupContactsDatas.Add(extends3);
                extends3 = null;
            }
            // 短讯
            for (int i = Globals.msgDatas.Count; i < 100; i++)
            {
                MsgData extends4 = new MsgData();
                Globals.msgDatas.Add(extends4);
                extends4 = null;
            }

            // 公用加密
            for (int i = 0; i < 33; i++)
            {
                if (!(Globals.enctyDatas1.Count > i))
                {
                    WindowsFormsApplication1.domain.EnctyData extends5 = new WindowsFormsApplication1.domain.EnctyData();
                    extends5.enctyType = 0;
                    extends5.Name = "";
                    extends5.Nop = "";
                    // Slot 32 is the public encryption entry. It gets enctyType 1, and its name is
                    // set to the public label on every call.
                    if (i == 32)
                    {
                        extends5.enctyType = 1;
                        extends5.Name = (string)this.FindResource("editchannelInfo_Channel_type_1");
                    }
                    Globals.enctyDatas1.Add(extends5);
                    extends5 = null;
                }
            }
            Globals.enctyDatas1[32].Name = (string)this.FindResource("editchannelInfo_Channel_type_1");
            // 接收群组
            for (int i = 0; i < 8; i++)
            {
                if (!(Globals.receGroups.Count > i))
                {
                    // Each padded receive group gets its slot number as fid and group id 0.
                    domain.ReceGroup m = new domain.ReceGroup();
                    m.groupId = 0x0;
                    m.fid = i;
                    Globals.receGroups.Add(m);
                    m = null;
                }
            }


            // Ensures chan_display can read ComEncryptOn and EncryptKind without a null check.
            if (Globals.publicEncty == null)
                Globals.publicEncty = new DcrWpf.domain.PublicEncty();

        }

        /// <summary>
        /// 鼠标双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (sender != null)
            {
                // The editor opened depends on which view was built last, as recorded in
                // currentGrid. The selected row is handed over through a static field on the
                // editor class before the window is shown.
                if (currentGrid == 0)
                {
                    DataGrid d = sender as DataGrid;
                    if (d != null && d.SelectedItems != null && d.SelectedItems.Count == 1)
                    {
                        ChannelDataExtend m = d.SelectedItem as ChannelDataExtend;
                        EditChannelInfo.channelDataExtend = m;
                        if (editChannelInfo == null || !editChannelInfo.IsVisible)
                        {
                            // Only the channel editor receives this window in its constructor.
                            editChannelInfo = new EditChannelInfo(this);
                            editChannelInfo.Show();
                            WindowInteropHelper p = new WindowInteropHelper(this);
                            WindowInteropHelper fc = new WindowInteropHelper(editChannelInfo);
                            Win32Native.SetParent(fc.Handle, p.Handle);
                        }
                        else
                        {
                            editChannelInfo.Activate();
                            editChannelInfo.WindowState = WindowState.Normal;
                        }
                    }


                }
                if (currentGrid == 1)
                {
                    DataGrid d = sender as DataGrid;
                    if (d != null && d.SelectedItems != null && d.SelectedItems.Count == 1)
                    {
                        RadioDataExtend m = d.SelectedItem as RadioDataExtend;
                        EditRadio.radioDataExtend = m;
                        if (editRadio == null || !editRadio.IsVisible)
                        {
                            editRadio = new EditRadio();
                            editRadio.Show();
                            WindowInteropHelper p = new WindowInteropHelper(this);
                            WindowInteropHelper fc = new WindowInteropHelper(editRadio);
                            Win32Native.SetParent(fc.Handle, p.Handle);
                        }
                        else
                        {
                            editRadio.Activate();
                            editRadio.WindowState = WindowState.Normal;
                        }
                    }
                }

                if (currentGrid == 2)
                {
                    DataGrid d = sender as DataGrid;
                    if (d != null && d.SelectedItems != null && d.SelectedItems.Count == 1)
                    {
                        ContactsData m = d.SelectedItem as ContactsData;
                        EditContact.contactsData = m;
                        if (contactRadio == null || !contactRadio.IsVisible)
                        {
                            contactRadio = new EditContact();
                            contactRadio.Show();
                            WindowInteropHelper p = new WindowInteropHelper(this);
                            WindowInteropHelper fc = new WindowInteropHelper(contactRadio);
                            Win32Native.SetParent(fc.Handle, p.Handle);
                        }
                        else
                        {
                            contactRadio.Activate();
                            contactRadio.WindowState = WindowState.Normal;
                        }
                    }
                }

                if (currentGrid == 3)
                {
                    DataGrid d = sender as DataGrid;
                    if (d != null && d.SelectedItems != null && d.SelectedItems.Count == 1)
                    {
                        GroupContactsData m = d.SelectedItem as GroupContactsData;
                        EditGroupContact.groupContactsData = m;
                        if (editGroupContact == null || !editGroupContact.IsVisible)
                        {
                            editGroupContact = new EditGroupContact();
                            editGroupContact.Show();
                            WindowInteropHelper p = new WindowInteropHelper(this);
                            WindowInteropHelper fc = new WindowInteropHelper(editGroupContact);
                            Win32Native.SetParent(fc.Handle, p.Handle);
                        }
                        else
                        {
                            editGroupContact.Activate();
                            editGroupContact.WindowState = WindowState.Normal;
                        }
                    }
                }

                if (currentGrid == 5)
                {
                    DataGrid d = sender as DataGrid;
                    if (d != null && d.SelectedItems != null && d.SelectedItems.Count == 1)
                    {
                        // The encryption editor gets its entry by grid1's SelectedIndex rather
                        // than the selected item. This stays correct because the grid is unsorted
                        // and bound straight to enctyDatas1.
                        EditEncty.totalEnctyData = Globals.enctyDatas1[grid1.SelectedIndex];
                        if (editEncty == null || !editEncty.IsVisible)
                        {
                            editEncty = new EditEncty();
                            editEncty.Show();
                            WindowInteropHelper p = new WindowInteropHelper(this);
                            WindowInteropHelper fc = new WindowInteropHelper(editEncty);
                            Win32Native.SetParent(fc.Handle, p.Handle);
                        }
                        else
                        {
                            editEncty.Activate();
                            editEncty.WindowState = WindowState.Normal;
                        }
                    }
                }

            }
        }

        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {

        }

        private void grid2_MouseDown(object sender, MouseButtonEventArgs e)
        {

           
        }
       
        /// <summary>
        /// 检查是否退出的操作，保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing_1(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // init_saveData refreshes the values that are compared next. When oldData and fileSave
            // differ, the user is asked whether to save, and the save follows the same path rules
            // as saveData.
            Globals.init_saveData();
            if (!Globals.oldData.Equals(Globals.fileSave))
            {
                String message =(string)this.FindResource("file_save_title");
                String message1 = (string)this.FindResource("file_save_content");
                // Both answers let the window close. The close is never cancelled here.
                MessageBoxResult result = MessageBox.Show(message1, message, MessageBoxButton.YesNo, MessageBoxImage.Warning);
                if (result == MessageBoxResult.Yes)
                {
                    // 不存在
                    string storagepath;
                    if ("".Equals(Config.getItem("storagepath")) || Config.getItem("storagepath") == null)
                    {
                        storagepath = AppDomain.CurrentDomain.BaseDirectory;
                        AllFileSerial.saveToFile(storagepath, "");
                    }
                    else
                    {
                        String storageFilePath = Config.getItem("storagepath");
                        storagepath = storageFilePath.Substring(0, storageFilePath.LastIndexOf("\\"));
                        string fileName = storageFilePath.Substring(storageFilePath.LastIndexOf("\\") + 1, storageFilePath.Length - storageFilePath.LastIndexOf("\\") - 1);
                        AllFileSerial.saveToFile(storagepath, fileName);
                    }
                    MessageBox.Show((string)this.FindResource("diadog_save_success"));
                }
            }
            try
            {
                // An open port is closed after waiting until no reply is being handled. A null
                // SpCom throws into the empty catch.
                if (SpCom.IsOpen)
                {
                    Closing1 = true;
                    while (Listening) WpfApplication.DoEvents();
                    isWork = false;
                    SpCom.Close();
                    SpCom = null;
                    Closing1 = false;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void Image_ImageFailed_1(object sender, ExceptionRoutedEventArgs e)
        {

        }
        /// <summary>
        /// 加载图像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_ImageFailed_2(object sender, ExceptionRoutedEventArgs e)
        {

        }
    }
}
