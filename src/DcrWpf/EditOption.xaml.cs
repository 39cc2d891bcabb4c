/*
 * Edits a deep copy of the global function data in a tabbed window and writes it back only when
 * the save button is pressed. The constructor copies the data and loads the language dictionary
 * named in the config. data_init then rebuilds every option list from that dictionary, fills the
 * two menu list boxes from the eighteen MENU_ slot fields, and binds the panel to the copy last.
 * Moving entries between the list boxes does not touch the slot fields; the save handler rewrites
 * all eighteen slots from the enabled list's order and stamps the PC clock. A global window table
 * entry is set to 1 during setup and back to 0 when the window closes.
 */
using System;
using System.Windows.Controls;
using DcrWpf.domain;
using WindowsFormsApplication1;
using System.Collections.Generic;
using System.Windows;
using WindowsFormsApplication1.domain;
using DcrWpf.tools;

namespace DcrWpf {
    /// <summary>
    /// EditOption.xaml の相互作用ロジック
    /// </summary>
    public partial class EditOption : Window {
        /// <summary>
        /// The option lists from here down to PriorMode are all rebuilt by data_init from the
        /// loaded language dictionary, so their text follows the current language. Each is a list
        /// of value/label pairs given to one or more combo boxes as ItemsSource, and several combo
        /// boxes share one list instance.
        /// </summary>
        private List<StartDspSet> startDspSetSource;
        private List<YesOrNo> radioSource;
        private List<YesOrNo> startVoice;
        private List<YesOrNo> batSave;
        private List<YesOrNo> Beep;
        private List<YesOrNo> ownNameTx;
        private List<YesOrNo> pcTimeCheck;
        private List<YesOrNo> tab2SelectYesOrNo;
        private List<YesOrNo> tab3SelectYesOrNo;
        private List<YesOrNo> tab4SelectYesOrNo;
        private List<YesOrNo> AudioCon;
        private List<YesOrNo> HoldSwitch;
        private List<YesOrNo> SecPttBeep;
        /// <summary>
        /// Full key assignment list with values 0 to 21, used by the key combo boxes that may take
        /// every function; the other two key lists leave some values out.
        /// </summary>
        private List<ByteYesOrNo> key_Select_Item;
        private List<ByteYesOrNo> key_Select_Item1;
        private List<ByteYesOrNo> key_Select_Item2;
        private List<YesOrNo> key_Select_VoiceEulize;
        private List<YesOrNo> RxAgc;
        /// <summary>
        /// The four channel lists differ in two ways: whether they start with a "none" entry at
        /// value 0, and whether they stop at CH 82 or go on to CHS15 (97 channels).
        /// </summary>
        private List<YesOrNo> channelNameList;
        private List<YesOrNo> channelNameListAll;
        private List<YesOrNo> channelNameList1;
        private List<YesOrNo> channelNameListAll1;
        private List<YesOrNo> Alerm;
        private List<YesOrNo> PriorMode;
        // ------編集データ------
        private FunctionData curData;
        /// <summary>
        /// ondata holds the menu entries that will be written into the slot fields on save, in list
        /// order; offdata holds every remaining entry from 1 to 18. The two lists are bound to
        /// listBox1 and listBox2, and an entry lives in exactly one of them after data_init.
        /// </summary>
        private List<SelectData> ondata = new List<SelectData>();
        private List<SelectData> offdata = new List<SelectData>();
        private List<YesOrNo> VoxMic;
        private List<YesOrNo> SecPttCh;
        private List<YesOrNo> DirectChan;
        /// <summary>
        /// Static, so every instance shares it, and each data_init run replaces it with labels in
        /// the language just loaded.
        /// </summary>
        public static List<Language> languageSource;
        /// <summary>
        /// Built once per instance with fixed text, unlike the lists above, so these labels do not
        /// change with the language dictionary.
        /// </summary>
        private List<YesOrNo> SecPttTime = new List<YesOrNo> {
                    new YesOrNo(0, "2S"),
                    new YesOrNo(1, "5S"),
                    new YesOrNo(2, "10S")
            };
        //--ボックスディレイ--
        private List<YesOrNo> VoxDelay = new List<YesOrNo> {
                    new YesOrNo(0, "0.3S"),
                    new YesOrNo(1, "0.5S"),
                    new YesOrNo(2, "1S"),
                    new YesOrNo(3, "1.5S"),
                    new YesOrNo(4, "2S"),
                    new YesOrNo(5, "3S")
            };
        //--マイク入力--
        private List<YesOrNo> InMic = new List<YesOrNo> {
                    new YesOrNo(0, "-20DB"),
                    new YesOrNo(1, "-18DB"),
                    new YesOrNo(2, "-16DB"),
                    new YesOrNo(3, "-14DB"),
                    new YesOrNo(4, "-12DB"),
                    new YesOrNo(5, "-10DB"),
                    new YesOrNo(6, "-8DB"),
                    new YesOrNo(7, "-6DB"),
                    new YesOrNo(8, "-4DB"),
                    new YesOrNo(9, "-2DB"),
                    new YesOrNo(10, "0DB"),
                    new YesOrNo(11, "2DB"),
                    new YesOrNo(12, "4DB"),
                    new YesOrNo(13, "6DB")
            };
        /// <summary>
        /// Index of the tab whose first combo box was last given focus; it starts at 0 because
        /// data_init focuses comboBox71 on the first tab.
        /// </summary>
        private int oldValue = 0;

        /// <summary>
        /// InitializeComponent must run first because data_init, reached through init_Lang, touches
        /// the named controls. The deep copy must come before init_Lang because data_init reads the
        /// working copy, and edits made on it reach the global data only through the save handler.
        /// </summary>
        public EditOption() {
            InitializeComponent();
            curData = DcrWpf.tools.DeepCopyHelper<FunctionData, FunctionData>.Trans(Globals.functionData);
            init_Lang();
        }
        /// <summary>
        /// Public and able to run again. A rerun clears and rebuilds every list from curData, so
        /// values already edited through bindings survive, but menu moves between the list boxes
        /// are lost, because those moves are held only in ondata and offdata until save.
        /// </summary>
        public void init_Lang() {
            // A missing or blank config entry falls back to the ja_JP dictionary.
            string langFileName = Config.getItem("currentLang");
            if (langFileName == null || "".Equals(langFileName.Trim())) {
                langFileName = "ja_JP";
            }
            ResourceDictionary rd = null;
            try {
                // The path is relative, for example "lang\ja_JP.xaml". If loading throws, the
                // message is shown and rd stays null, so the dictionaries already merged stay in
                // place.
                rd = System.Windows.Application.LoadComponent(new System.Uri("lang\\"+ langFileName + ".xaml", System.UriKind.Relative))
                        as ResourceDictionary;
            } catch (Exception e) {
                MessageBox.Show(e.Message);
            }
            if (rd != null) {
                // Clearing before adding keeps one language dictionary merged, so lookups cannot
                // fall back to text from the previous language.
                if (this.Resources.MergedDictionaries.Count > 0) {
                    //清除资源对象集合
                    this.Resources.MergedDictionaries.Clear();
                }
                //加载资源对象集合到当前资源中
                this.Resources.MergedDictionaries.Add(rd);
            }
            // Runs even when the load failed. FindResource throws when a key is found nowhere up
            // the resource chain, so a missing dictionary with no other source for the keys makes
            // data_init fail.
            data_init();
        }
  
        // ------削除されたメニューセット------
        private void local1() {
            // Adds to offdata every menu id from 1 to 18 that no slot field holds. For example, if
            // the slots hold 1, 2 and 3 and the rest are 0, ids 4 to 18 end up here. Must run
            // after the local calls have read the same fields, so that together they split the
            // eighteen ids between the two lists.
            for (int j = 1; j < 19; j++) {
                if (curData.MENU_ALERM != j &&
            curData.MENU_AUTO_DIM != j &&
            curData.MENU_COM_UC != j &&
            curData.MENU_ENCRY != j &&
            curData.MENU_GROUP != j &&
            curData.MENU_GROUP_D != j &&
            curData.MENU_MAIN_STATE != j &&
            curData.MENU_MONITOR != j &&
            curData.MENU_PRIORY != j &&
            curData.MENU_RECORD != j &&
            curData.MENU_RX_HISTORY != j &&
            curData.MENU_SCAN != j &&
            curData.MENU_SCAN_ADD != j &&
            curData.MENU_SEL_CALL != j &&
            curData.MENU_SEL_D != j &&
            curData.MENU_SKY_CH != j &&
            curData.MENU_TX_PWR != j &&
            curData.MENU_VOX_SEN != j) {
                    // Fid is set from the loop counter before the switch, so every added entry
                    // carries its id.
                    SelectData data = new SelectData();
                    data.Fid = (byte)j;
                    switch (j) {
                        case 1:
                            data.Name = (String)FindResource("editOption_MENU_COM_UC");
                            data.Fid = 1;
                            break;
                        case 2:
                            data.Name = (String)FindResource("editOption_MENU_ENCRY");
                            data.Fid = 2;
                            break;
                        case 3:
                            data.Name = (String)FindResource("editOption_MENU_SKY_CH");
                            data.Fid = 3;
                            break;
                        case 4:
                            data.Name = (String)FindResource("editOption_MENU_GROUP");
                            data.Fid = 4;
                            break;
                        case 5:
                            data.Name = (String)FindResource("editOption_MENU_GROUP_D");
                            data.Fid = 5;
                            break;
                        case 6:
                            data.Name = (String)FindResource("editOption_MENU_SEL_CALL");
                            data.Fid = 6;
                            break;
                        case 7:
                            data.Name = (String)FindResource("editOption_MENU_SEL_D");
                            data.Fid = 7;
                            break;
                        case 8:
                            data.Name = (String)FindResource("editOption_MENU_TX_PWR");
                            data.Fid = 8;
                            break;
                        case 9:
                            data.Name = (String)FindResource("editOption_MENU_MAIN_STATE");
                            data.Fid = 9;
                            break;
                        case 10:
                            data.Name = (String)FindResource("editOption_MENU_MONITOR");
                            data.Fid = 10;
                            break;
                        case 11:
                            data.Name = (String)FindResource("editOption_MENU_PRIORY");
                            data.Fid = 11;
                            break;
                        case 12:
                            data.Name = (String)FindResource("editOption_MENU_SCAN");
                            data.Fid = 12;
                            break;
                        case 13:
                            data.Name = (String)FindResource("editOption_MENU_SCAN_ADD");
                            data.Fid = 13;
                            break;
                        case 14:
                            data.Name = (String)FindResource("editOption_MENU_ALERM");
                            data.Fid = 14;
                            break;
                        case 15:
                            data.Name = (String)FindResource("editOption_MENU_RX_HISTORY");
                            data.Fid = 15;
                            break;
                        case 16:
                            data.Name = (String)FindResource("editOption_MENU_VOX_SEN");
                            data.Fid = 16;
                            break;
                        case 17:
                            data.Name = (String)FindResource("editOption_MENU_AUTO_DIM");
                            data.Fid = 17;
                            break;
                        case 18:
                            data.Name = (String)FindResource("editOption_MENU_RECORD");
                            data.Fid = 18;
                            break;
                    }
                    this.offdata.Add(data);
                    data = null;
                }
            }
        }
        // ------使用されたメニューセット------
        private void local(byte value) {
            // Adds to ondata the entry whose id equals the value read from one slot. The slot
            // field that supplied the value does not matter, only the value. A value of 0 or above
            // 18 adds nothing, and two slots holding the same id add that entry twice.
            if (value == 1) {
                SelectData data = new SelectData();
                data.Name = (String)FindResource("editOption_MENU_COM_UC");
                data.Fid = 1;
                this.ondata.Add(data);
                data = null;
            }
            if (value == 2) {
                SelectData data = new SelectData();
                data.Name = (String)FindResource("editOption_MENU_ENCRY");
                data.Fid = 2;
                this.ondata.Add(data);
                data = null;
            }
            if (value == 3) {
                SelectData data = new SelectData();
                data.Name = (String)FindResource("editOption_MENU_SKY_CH");
                data.Fid = 3;
                this.ondata.Add(data);
                data = null;
            }
            if (value == 4) {
                SelectData data = new SelectData();
                data.Name = (String)FindResource("editOption_MENU_GROUP");
                data.Fid = 4;
                this.ondata.Add(data);
                data = null;
            }
            if (value == 5) {
                SelectData data = new SelectData();
                data.Name = (String)FindResource("editOption_MENU_GROUP_D");
                data.Fid = 5;
                this.ondata.Add(data);
                data = null;
            }
            if (value == 6) {
                SelectData data = new SelectData();
                data.Name = (String)FindResource("editOption_MENU_SEL_CALL");
                data.Fid = 6;
                this.ondata.Add(data);
                data = null;
            }
            if (value == 7) {
                SelectData data = new SelectData();
                data.Name = (String)FindResource("editOption_MENU_SEL_D");
                data.Fid = 7;
                this.ondata.Add(data);
                data = null;
            }
            if (value == 8) {
                SelectData data = new SelectData();
                data.Name = (String)FindResource("editOption_MENU_TX_PWR");
                data.Fid = 8;
                this.ondata.Add(data);
                data = null;
            }
            if (value == 9) {
                SelectData data = new SelectData();
                data.Name = (String)FindResource("editOption_MENU_MAIN_STATE");
                data.Fid = 9;
                this.ondata.Add(data);
                data = null;
            }
            if (value == 10) {
                SelectData data = new SelectData();
                data.Name = (String)FindResource("editOption_MENU_MONITOR");
                data.Fid = 10;
                this.ondata.Add(data);
                data = null;
            }
            if (value == 11) {
                SelectData data = new SelectData();
                data.Name = (String)FindResource("editOption_MENU_PRIORY");
                data.Fid = 11;
                this.ondata.Add(data);
                data = null;
            }
            if (value == 12) {
                SelectData data = new SelectData();
                data.Name = (String)FindResource("editOption_MENU_SCAN");
                data.Fid = 12;
                this.ondata.Add(data);
                data = null;
            }
            if (value == 13) {
                SelectData data = new SelectData();
                data.Name = (String)FindResource("editOption_MENU_SCAN_ADD");
                data.Fid = 13;
                this.ondata.Add(data);
                data = null;
            }
            if (value == 14) {
                SelectData data = new SelectData();
                data.Name = (String)FindResource("editOption_MENU_ALERM");
                data.Fid = 14;
                this.ondata.Add(data);
                data = null;
            }
            if (value == 15) {
                SelectData data = new SelectData();
                data.Name = (String)FindResource("editOption_MENU_RX_HISTORY");
                data.Fid = 15;
                this.ondata.Add(data);
                data = null;
            }
            if (value == 16) {
                SelectData data = new SelectData();
                data.Name = (String)FindResource("editOption_MENU_VOX_SEN");
                data.Fid = 16;
                this.ondata.Add(data);
                data = null;
            }
            if (value == 17) {
                SelectData data = new SelectData();
                data.Name = (String)FindResource("editOption_MENU_AUTO_DIM");
                data.Fid = 17;
                this.ondata.Add(data);
                data = null;
            }
            if (value == 18) {
                SelectData data = new SelectData();
                data.Name = (String)FindResource("editOption_MENU_RECORD");
                data.Fid = 18;
                this.ondata.Add(data);
                data = null;
            }
        }

        /// <summary>
        /// Setup runs from the constructor through init_Lang, so nothing is done on Loaded.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e) {
        }

        /// <summary>
        /// Resets and refills the whole window from curData. The order is detach the data context,
        /// clear the lists and sources, rebuild the menu lists, build the option lists, assign the
        /// sources, and attach the context last.
        /// </summary>
        private void data_init() {
            // Detaching the context first keeps any bindings from acting on the combo boxes while
            // their item sources are nulled and replaced below.
            this.dockPanel1.DataContext = null;
            ondata.Clear();
            offdata.Clear();
            listBox1.ItemsSource = null;
            listBox2.ItemsSource = null;
            listBox1.DisplayMemberPath = null;
            listBox2.DisplayMemberPath = null;
            comboBox1.ItemsSource = null;
            comboBox2.ItemsSource = null;
            comboBox3.ItemsSource = null;
            comboBox4.ItemsSource = null;
            comboBox5.ItemsSource = null;
            comboBox6.ItemsSource = null;
            comboBox7.ItemsSource = null;
            comboBox8.ItemsSource = null;
            comboBox10.ItemsSource = null;
            comboBox28.ItemsSource = null;
            comboBox29.ItemsSource = null;
            comboBox30.ItemsSource = null;
            comboBox31.ItemsSource = null;
            comboBox32.ItemsSource = null;
            comboBox33.ItemsSource = null;
            comboBox34.ItemsSource = null;
            comboBox35.ItemsSource = null;
            comboBox36.ItemsSource = null;
            comboBox37.ItemsSource = null;
            comboBox38.ItemsSource = null;
            comboBox39.ItemsSource = null;
            comboBox40.ItemsSource = null;
            comboBox41.ItemsSource = null;
            comboBox42.ItemsSource = null;
            comboBox43.ItemsSource = null;
            comboBox44.ItemsSource = null;
            comboBox45.ItemsSource = null;
            comboBox46.ItemsSource = null;
            comboBox47.ItemsSource = null;
            comboBox48.ItemsSource = null;
            comboBox49.ItemsSource = null;
            comboBox50.ItemsSource = null;
            comboBox51.ItemsSource = null;
            comboBox52.ItemsSource = null;
            comboBox53.ItemsSource = null;
            comboBox54.ItemsSource = null;
            comboBox55.ItemsSource = null;
            comboBox56.ItemsSource = null;
            comboBox57.ItemsSource = null;
            comboBox58.ItemsSource = null;
            comboBox59.ItemsSource = null;
            comboBox60.ItemsSource = null;
            comboBox61.ItemsSource = null;
            comboBox63.ItemsSource = null;
            comboBox62.ItemsSource = null;
            comboBox64.ItemsSource = null;
            comboBox66.ItemsSource = null;
            comboBox67.ItemsSource = null;
            comboBox68.ItemsSource = null;
            comboBox65.ItemsSource = null;
            comboBox69.ItemsSource = null;
            comboBox70.ItemsSource = null;
            comboBox71.ItemsSource = null;
            comboBox72.ItemsSource = null;
            comboBox73.ItemsSource = null;
            comboBox74.ItemsSource = null;
            comboBox9.ItemsSource = null;
            comboBox11.ItemsSource = null;

            // One call per slot field, each adding the entry named by the id stored in that slot.
            local(curData.MENU_ALERM);
            local(curData.MENU_AUTO_DIM);
            local(curData.MENU_COM_UC);
            local(curData.MENU_ENCRY);
            local(curData.MENU_GROUP);
            local(curData.MENU_GROUP_D);
            local(curData.MENU_MAIN_STATE);
            local(curData.MENU_MONITOR);
            local(curData.MENU_PRIORY);
            local(curData.MENU_RECORD);
            local(curData.MENU_RX_HISTORY);
            local(curData.MENU_SCAN);
            local(curData.MENU_SCAN_ADD);
            local(curData.MENU_SEL_CALL);
            local(curData.MENU_SEL_D);
            local(curData.MENU_SKY_CH);
            local(curData.MENU_TX_PWR);
            local(curData.MENU_VOX_SEN);

            // Must follow the local calls, since it reads the same slot fields to decide which ids
            // are not yet used.
            local1();
            // Both lists are ordered by SelectData's own comparison, and the save handler writes
            // ondata's order into the slots.
            ondata.Sort();
            offdata.Sort();
            // List<T> raises no change notifications, so the list boxes show new contents only
            // when ItemsSource is assigned again, as the move buttons do.
            listBox1.ItemsSource = ondata;
            listBox1.DisplayMemberPath = "Name";
            listBox2.ItemsSource = offdata;
            listBox2.DisplayMemberPath = "Name";
            // Values 0, 1 and 2 take their labels from the keys ending in 0, 2 and 3, so value 1
            // shows the text stored under StartDspSetValue2.
            startDspSetSource = new List<StartDspSet> {
                new StartDspSet(0,(String)FindResource("editOption_StartDspSetValue0")),
                new StartDspSet(1,(String)FindResource("editOption_StartDspSetValue2")),
                new StartDspSet(2,(String)FindResource("editOption_StartDspSetValue3"))
            };
            // Values 20 and 21 take the labels under Memu_21 and Memu_22; no entry uses a Memu_20
            // key, so label numbers run one ahead of the value from 20 on.
            key_Select_Item = new List<ByteYesOrNo> {
                new ByteYesOrNo(0,(String)FindResource("editOption_Key_Memu_0")),
                new ByteYesOrNo(1,(String)FindResource("editOption_Key_Memu_1")),
                new ByteYesOrNo(2,(String)FindResource("editOption_Key_Memu_2")),
                new ByteYesOrNo(3,(String)FindResource("editOption_Key_Memu_3")),
                new ByteYesOrNo(4,(String)FindResource("editOption_Key_Memu_4")),
                new ByteYesOrNo(5,(String)FindResource("editOption_Key_Memu_5")),
                new ByteYesOrNo(6,(String)FindResource("editOption_Key_Memu_6")),
                new ByteYesOrNo(7,(String)FindResource("editOption_Key_Memu_7")),
                new ByteYesOrNo(8,(String)FindResource("editOption_Key_Memu_8")),
                new ByteYesOrNo(9,(String)FindResource("editOption_Key_Memu_9")),
                new ByteYesOrNo(10,(String)FindResource("editOption_Key_Memu_10")),
                new ByteYesOrNo(11,(String)FindResource("editOption_Key_Memu_11")),
                new ByteYesOrNo(12,(String)FindResource("editOption_Key_Memu_12")),
                new ByteYesOrNo(13,(String)FindResource("editOption_Key_Memu_13")),
                new ByteYesOrNo(14,(String)FindResource("editOption_Key_Memu_14")),
                new ByteYesOrNo(15,(String)FindResource("editOption_Key_Memu_15")),
                new ByteYesOrNo(16,(String)FindResource("editOption_Key_Memu_16")),
                new ByteYesOrNo(17,(String)FindResource("editOption_Key_Memu_17")),
                new ByteYesOrNo(18,(String)FindResource("editOption_Key_Memu_18")),
                new ByteYesOrNo(19,(String)FindResource("editOption_Key_Memu_19")),
                new ByteYesOrNo(20,(String)FindResource("editOption_Key_Memu_21")),
                new ByteYesOrNo(21,(String)FindResource("editOption_Key_Memu_22"))
            };
            // Same as the full key list except that values 10 and 18 are absent, so combo boxes
            // using it cannot offer those two functions. The list has 20 entries, and from value
            // 11 on the list position is one less than the value.
            key_Select_Item1 = new List<ByteYesOrNo> {
                new ByteYesOrNo(0,(String)FindResource("editOption_Key_Memu_0")),
                new ByteYesOrNo(1,(String)FindResource("editOption_Key_Memu_1")),
                new ByteYesOrNo(2,(String)FindResource("editOption_Key_Memu_2")),
                new ByteYesOrNo(3,(String)FindResource("editOption_Key_Memu_3")),
                new ByteYesOrNo(4,(String)FindResource("editOption_Key_Memu_4")),
                new ByteYesOrNo(5,(String)FindResource("editOption_Key_Memu_5")),
                new ByteYesOrNo(6,(String)FindResource("editOption_Key_Memu_6")),
                new ByteYesOrNo(7,(String)FindResource("editOption_Key_Memu_7")),
                new ByteYesOrNo(8,(String)FindResource("editOption_Key_Memu_8")),
                new ByteYesOrNo(9,(String)FindResource("editOption_Key_Memu_9")),
                new ByteYesOrNo(11,(String)FindResource("editOption_Key_Memu_11")),
                new ByteYesOrNo(12,(String)FindResource("editOption_Key_Memu_12")),
                new ByteYesOrNo(13,(String)FindResource("editOption_Key_Memu_13")),
                new ByteYesOrNo(14,(String)FindResource("editOption_Key_Memu_14")),
                new ByteYesOrNo(15,(String)FindResource("editOption_Key_Memu_15")),
                new ByteYesOrNo(16,(String)FindResource("editOption_Key_Memu_16")),
                new ByteYesOrNo(17,(String)FindResource("editOption_Key_Memu_17")),
                new ByteYesOrNo(19,(String)FindResource("editOption_Key_Memu_19")),
                new ByteYesOrNo(20,(String)FindResource("editOption_Key_Memu_21")),
                new ByteYesOrNo(21,(String)FindResource("editOption_Key_Memu_22"))
            };
            // Same entries as key_Select_Item1 but a separate list instance, used by comboBox36 to
            // comboBox39.
            key_Select_Item2 = new List<ByteYesOrNo> {
                new ByteYesOrNo(0,(String)FindResource("editOption_Key_Memu_0")),
                new ByteYesOrNo(1,(String)FindResource("editOption_Key_Memu_1")),
                new ByteYesOrNo(2,(String)FindResource("editOption_Key_Memu_2")),
                new ByteYesOrNo(3,(String)FindResource("editOption_Key_Memu_3")),
                new ByteYesOrNo(4,(String)FindResource("editOption_Key_Memu_4")),
                new ByteYesOrNo(5,(String)FindResource("editOption_Key_Memu_5")),
                new ByteYesOrNo(6,(String)FindResource("editOption_Key_Memu_6")),
                new ByteYesOrNo(7,(String)FindResource("editOption_Key_Memu_7")),
                new ByteYesOrNo(8,(String)FindResource("editOption_Key_Memu_8")),
                new ByteYesOrNo(9,(String)FindResource("editOption_Key_Memu_9")),
                new ByteYesOrNo(11,(String)FindResource("editOption_Key_Memu_11")),
                new ByteYesOrNo(12,(String)FindResource("editOption_Key_Memu_12")),
                new ByteYesOrNo(13,(String)FindResource("editOption_Key_Memu_13")),
                new ByteYesOrNo(14,(String)FindResource("editOption_Key_Memu_14")),
                new ByteYesOrNo(15,(String)FindResource("editOption_Key_Memu_15")),
                new ByteYesOrNo(16,(String)FindResource("editOption_Key_Memu_16")),
                new ByteYesOrNo(17,(String)FindResource("editOption_Key_Memu_17")),
                new ByteYesOrNo(19,(String)FindResource("editOption_Key_Memu_19")),
                new ByteYesOrNo(20,(String)FindResource("editOption_Key_Memu_21")),
                new ByteYesOrNo(21,(String)FindResource("editOption_Key_Memu_22"))
            };
            // Three states, where value 2 uses a label specific to the hold switch.
            HoldSwitch = new List<YesOrNo> {
                new YesOrNo(0,(String)FindResource("common_Off")),
                new YesOrNo(1,(String)FindResource("common_On")),
                new YesOrNo(2,(String)FindResource("editOption_Key_option_HoldSwitch")),
            };
            SecPttBeep = new List<YesOrNo> {
                new YesOrNo(0,(String)FindResource("common_Off")),
                new YesOrNo(1,(String)FindResource("common_On")),
            };
            // Values 0 to 2, shared by comboBox61 and comboBox62.
            key_Select_VoiceEulize = new List<YesOrNo> {
                new YesOrNo(0,(String)FindResource("editOption_Key_option_VoiceEulize0")),
                new YesOrNo(1,(String)FindResource("editOption_Key_option_VoiceEulize1")),
                new YesOrNo(2,(String)FindResource("editOption_Key_option_VoiceEulize2"))
            };
            // The 98-channel layout: CH 1 to CH 82 take values 0 to 81 and CHS1 to CHS15 values 82
            // to 96. comboBox65 gets all of them when SkyChOn is 1, and CH 1 to CH 82 otherwise.
            channelNameList1 = new List<YesOrNo>();
            channelNameListAll1 = new List<YesOrNo>();
            for (int i = 0; i < 82; i++) {
                channelNameList1.Add(new YesOrNo(i, "CH " + (i + 1)));
                channelNameListAll1.Add(new YesOrNo(i, "CH " + (i + 1)));
            }
            for (int i = 0; i < 15; i++) {
                channelNameList1.Add(new YesOrNo(i + 82, "CHS" + (i + 1)));
            }
            // "None" at value 0, then the 97 channels at values 1 to 97: named CH 1 to CH 97 in
            // channelNameList, and CH 1 to CH 82 and CHS1 to CHS15 in channelNameListAll (comboBox70).
            channelNameList = new List<YesOrNo> { new YesOrNo(0, (String)FindResource("common_None")) };
            channelNameListAll = new List<YesOrNo> { new YesOrNo(0, (String)FindResource("common_None")) };
            for (int i = 1; i < 98; i++) {
                channelNameList.Add(new YesOrNo(i, "CH " + i));
                channelNameListAll.Add(new YesOrNo(i, i <= 82 ? "CH " + i : "CHS" + (i - 82)));
            }
            // Replaces the shared static list each time this runs, with labels from the current
            // dictionary.
            languageSource = new List<Language> {
                new Language(0,(String)FindResource("main_menu_English")),
                new Language(1, (String)FindResource("main_menu_Japanese"))
            };
            radioSource = new List<YesOrNo> {
                new YesOrNo(0,(String)FindResource("common_Off")),
                new YesOrNo(1,(String)FindResource("common_On"))
            };
            startVoice = new List<YesOrNo> {
                new YesOrNo(0,(String)FindResource("common_Off")),
                new YesOrNo(1,(String)FindResource("common_On"))
            };
            batSave = new List<YesOrNo> {
                new YesOrNo(0,(String)FindResource("common_Off")),
                new YesOrNo(1,(String)FindResource("common_On"))
            };
            ownNameTx = new List<YesOrNo> {
                new YesOrNo(0,(String)FindResource("common_Off")),
                new YesOrNo(1,(String)FindResource("common_On"))
            };
            pcTimeCheck = new List<YesOrNo> {
                new YesOrNo(0,(String)FindResource("common_Off")),
                new YesOrNo(1,(String)FindResource("common_On"))
            };
            tab2SelectYesOrNo = new List<YesOrNo> {
                new YesOrNo(0,(String)FindResource("common_Off")),
                new YesOrNo(1,(String)FindResource("common_On"))
            };
            // The PTT entry and the voice entry both carry value 1, so only their position in the
            // list tells them apart.
            tab3SelectYesOrNo = new List<YesOrNo> {
                new YesOrNo(0,(String)FindResource("common_Off")),
                new YesOrNo(1, (String)FindResource("editoption_PTT")),
                new YesOrNo(1, (String)FindResource("editoption_Voice"))
            };
            // Each timed entry joins a number with the localized suffix, for example "10" plus the
            // suffix text. All four timed entries carry value 1, so only position separates them.
            tab4SelectYesOrNo = new List<YesOrNo> {
                new YesOrNo(0,(String)FindResource("common_Off")),
                new YesOrNo(1, "10"+(String)FindResource("editOption_AutoDim_Option")),
                new YesOrNo(1, "20"+(String)FindResource("editOption_AutoDim_Option")),
                new YesOrNo(1, "30"+(String)FindResource("editOption_AutoDim_Option")),
                new YesOrNo(1, "60"+(String)FindResource("editOption_AutoDim_Option"))
             };
            AudioCon = new List<YesOrNo> {
                new YesOrNo(0,(String)FindResource("common_UC")),
                new YesOrNo(1,(String)FindResource("common_UCID"))
            };
            RxAgc = new List<YesOrNo> {
                new YesOrNo(0,(String)FindResource("common_Off")),
                new YesOrNo(1,(String)FindResource("common_On"))
            };
            // Values 0 to 2: off, tone off, and tone on.
            Alerm = new List<YesOrNo> {
                new YesOrNo(0,(String)FindResource("common_Off")),
                new YesOrNo(1, (String)FindResource("common_TONE_OFF")),
                new YesOrNo(2, (String)FindResource("common_TONE_ON"))
            };
            // Values 0 to 2. comboBox69_SelectionChanged enables the priority channel box only for
            // mode 1, the fixed mode.
            PriorMode = new List<YesOrNo> {
                new YesOrNo(0,(String)FindResource("common_Off")),
                new YesOrNo(1, (String)FindResource("common_FIXED")),
                new YesOrNo(2, (String)FindResource("common_SELECT"))
            };
            // Value 0 is off, values 1 to 16 show their own number, and value 17 uses the label
            // under the bepp_flow key.
            Beep = new List<YesOrNo> {
                new YesOrNo(0,(String)FindResource("common_Off")),
                new YesOrNo(1, "1"),
                new YesOrNo(2, "2"),
                new YesOrNo(3, "3"),
                new YesOrNo(4, "4"),
                new YesOrNo(5, "5"),
                new YesOrNo(6, "6"),
                new YesOrNo(7, "7"),
                new YesOrNo(8, "8"),
                new YesOrNo(9, "9"),
                new YesOrNo(10,"10"),
                new YesOrNo(11,"11"),
                new YesOrNo(12,"12"),
                new YesOrNo(13,"13"),
                new YesOrNo(14,"14"),
                new YesOrNo(15,"15"),
                new YesOrNo(16,"16"),
                new YesOrNo(17,(String)FindResource("bepp_flow"))
            };
            // Every entry carries value 0; the ten levels differ only in their label and position.
            VoxMic = new List<YesOrNo> {
                new YesOrNo(0,(String)FindResource("common_level")+" 1"),
                new YesOrNo(0,(String)FindResource("common_level")+" 2"),
                new YesOrNo(0,(String)FindResource("common_level")+" 3"),
                new YesOrNo(0,(String)FindResource("common_level")+" 4"),
                new YesOrNo(0,(String)FindResource("common_level")+" 5"),
                new YesOrNo(0,(String)FindResource("common_level")+" 6"),
                new YesOrNo(0,(String)FindResource("common_level")+" 7"),
                new YesOrNo(0,(String)FindResource("common_level")+" 8"),
                new YesOrNo(0,(String)FindResource("common_level")+" 9"),
                new YesOrNo(0,(String)FindResource("common_level")+" 10")
            };
            // Value 0 is "none" and values 1 to 30 show their own number.
            SecPttCh = new List<YesOrNo> {
                new YesOrNo(0,(String)FindResource("common_None")),
                new YesOrNo(1, "1"),
                new YesOrNo(2, "2"),
                new YesOrNo(3, "3"),
                new YesOrNo(4, "4"),
                new YesOrNo(5, "5"),
                new YesOrNo(6, "6"),
                new YesOrNo(7, "7"),
                new YesOrNo(8, "8"),
                new YesOrNo(9, "9"),
                new YesOrNo(10,"10"),
                new YesOrNo(11,"11"),
                new YesOrNo(12,"12"),
                new YesOrNo(13,"13"),
                new YesOrNo(14,"14"),
                new YesOrNo(15,"15"),
                new YesOrNo(16,"16"),
                new YesOrNo(17,"17"),
                new YesOrNo(18,"18"),
                new YesOrNo(19,"19"),
                new YesOrNo(20,"20"),
                new YesOrNo(21,"21"),
                new YesOrNo(22,"22"),
                new YesOrNo(23,"23"),
                new YesOrNo(24,"24"),
                new YesOrNo(25,"25"),
                new YesOrNo(26,"26"),
                new YesOrNo(27,"27"),
                new YesOrNo(28,"28"),
                new YesOrNo(29,"29"),
                new YesOrNo(30,"30")
            };
            // Values run one below their labels: 0 to 81 show 1 to 82, and 82 to 96 show S1 to S15.
            DirectChan = new List<YesOrNo>();
            for (int i = 1; i < 83; i++) {
                DirectChan.Add(new YesOrNo(i - 1, i + ""));
            }
            for (int i = 1; i < 16; i++) {
                DirectChan.Add(new YesOrNo(81 + i, "S" + i));
            }
            // Item sources are assigned while DataContext is still null, so any selection bound to
            // curData resolves only at the end, once every list is in place.
            comboBox1.ItemsSource = languageSource;
            comboBox2.ItemsSource = startDspSetSource;
            comboBox3.ItemsSource = radioSource;
            comboBox4.ItemsSource = startVoice;
            comboBox5.ItemsSource = batSave;
            comboBox6.ItemsSource = ownNameTx;
            comboBox7.ItemsSource = pcTimeCheck;
            comboBox8.ItemsSource = VoxDelay;
            // comboBox5 and comboBox10 share the same batSave list instance.
            comboBox10.ItemsSource = batSave;
            comboBox28.ItemsSource = key_Select_Item;
            comboBox29.ItemsSource = key_Select_Item;
            comboBox30.ItemsSource = key_Select_Item;
            comboBox31.ItemsSource = key_Select_Item;
            comboBox32.ItemsSource = key_Select_Item;
            comboBox33.ItemsSource = key_Select_Item;
            // Which key list each key combo box gets decides which functions it can offer:
            // comboBox34, 35, 40 and 41 use key_Select_Item1, comboBox36 to 39 use
            // key_Select_Item2, and the rest use the full list.
            comboBox34.ItemsSource = key_Select_Item1;
            comboBox35.ItemsSource = key_Select_Item1;
            comboBox36.ItemsSource = key_Select_Item2;
            comboBox37.ItemsSource = key_Select_Item2;
            comboBox38.ItemsSource = key_Select_Item2;
            comboBox39.ItemsSource = key_Select_Item2;
            comboBox40.ItemsSource = key_Select_Item1;
            comboBox41.ItemsSource = key_Select_Item1;
            comboBox42.ItemsSource = key_Select_Item;
            comboBox43.ItemsSource = key_Select_Item;
            comboBox44.ItemsSource = key_Select_Item;
            comboBox45.ItemsSource = key_Select_Item;
            comboBox46.ItemsSource = AudioCon;
            comboBox47.ItemsSource = tab2SelectYesOrNo;
            comboBox48.ItemsSource = tab2SelectYesOrNo;

            comboBox49.ItemsSource = tab2SelectYesOrNo;
            comboBox50.ItemsSource = tab3SelectYesOrNo;
            comboBox51.ItemsSource = HoldSwitch;
            comboBox52.ItemsSource = tab2SelectYesOrNo;
            comboBox53.ItemsSource = SecPttBeep;
            comboBox54.ItemsSource = SecPttTime;
            comboBox55.ItemsSource = tab2SelectYesOrNo;
            comboBox56.ItemsSource = tab4SelectYesOrNo;
            comboBox57.ItemsSource = InMic;
            comboBox58.ItemsSource = InMic;
            comboBox59.ItemsSource = tab2SelectYesOrNo;
            comboBox60.ItemsSource = tab2SelectYesOrNo;
            comboBox61.ItemsSource = key_Select_VoiceEulize;
            comboBox63.ItemsSource = tab2SelectYesOrNo;
            comboBox62.ItemsSource = key_Select_VoiceEulize;
            comboBox64.ItemsSource = RxAgc;
            comboBox66.ItemsSource = tab2SelectYesOrNo;
            comboBox67.ItemsSource = tab2SelectYesOrNo;
            comboBox68.ItemsSource = Alerm;
            // The first choice of the channel list follows SkyChOn, where 1 gives 97 channels and
            // any other value gives 82. If comboBox66's selection changes when the context is
            // attached, its handler replaces this choice.
            if (curData.SkyChOn == 1) comboBox65.ItemsSource = channelNameList1;
            else comboBox65.ItemsSource = channelNameListAll1;
            comboBox69.ItemsSource = PriorMode;
            comboBox70.ItemsSource = channelNameListAll;
            comboBox71.ItemsSource = Beep;
            comboBox72.ItemsSource = VoxMic;
            comboBox73.ItemsSource = SecPttCh;
            comboBox74.ItemsSource = DirectChan;
            // Marks this window as open in the global window table; Window_Closing sets the same
            // entry back to 0. Runs again whenever init_Lang reruns.
            Globals.all_Window[(int)WindowListEnum.EditOption].state = 1;
            // Starts focus on the first tab's first combo box, which matches oldValue starting at
            // 0.
            comboBox71.Focus();
            comboBox9.ItemsSource = tab2SelectYesOrNo;
            comboBox11.ItemsSource = SecPttBeep;

            // Attached last so that the data-bound controls under the panel see the working copy
            // only after all item sources are set.
            this.dockPanel1.DataContext = this.curData;
        }

        private void comboBox64_SelectionChanged(object sender, SelectionChangedEventArgs e) {

        }

        /// <summary>
        /// Swaps comboBox65 between the 97-channel list (selected index 1) and the 82-channel list
        /// (any other index). The selection is then set from CurWorkChan, because replacing
        /// ItemsSource leaves the combo box without a meaningful selection.
        /// </summary>
        private void comboBox66_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (this.comboBox66.SelectedIndex == 1) comboBox65.ItemsSource = channelNameList1;
            else comboBox65.ItemsSource = channelNameListAll1;
            // CurWorkChan is used as a list index, for example 4 selects the fifth channel name in
            // either list.
            comboBox65.SelectedIndex = curData.CurWorkChan;
        }

        private void Window_Closed(object sender, EventArgs e) {
        }

        /// <summary>
        /// Saves by making the working copy the global function data, then stamps the PC clock and
        /// rebuilds the eighteen menu slots from ondata before closing.
        /// </summary>
        private void button2_Click(object sender, RoutedEventArgs e) {
            // This is a reference assignment, so the clock stamp and every slot write that
            // follows, including the writes through curData, land in the global data.
            Globals.functionData = curData;
            // The year goes into a short field and the other parts into byte fields, all from one
            // DateTime.Now read.
            DateTime now = DateTime.Now;
            Globals.functionData.PcYear = (short)now.Year;
            Globals.functionData.PcMonth = (byte)now.Month;
            Globals.functionData.PcDay = (byte)now.Day;
            Globals.functionData.PcHour = (byte)now.Hour;
            Globals.functionData.PcMin = (byte)now.Minute;
            Globals.functionData.PcSec = (byte)now.Second;
            // Every slot is cleared first, so slots past the number of enabled entries stay 0. For
            // example, with five entries in ondata, slots 1 to 5 get their ids and slots 6 to 18
            // stay 0.
            curData.MENU_ALERM = 0;
            curData.MENU_AUTO_DIM = 0;
            curData.MENU_COM_UC = 0;
            curData.MENU_ENCRY = 0;
            curData.MENU_GROUP = 0;
            curData.MENU_GROUP_D = 0;
            curData.MENU_MAIN_STATE = 0;
            curData.MENU_MONITOR = 0;
            curData.MENU_PRIORY = 0;
            curData.MENU_RECORD = 0;
            curData.MENU_RX_HISTORY = 0;
            curData.MENU_SCAN = 0;
            curData.MENU_SCAN_ADD = 0;
            curData.MENU_SEL_CALL = 0;
            curData.MENU_SEL_D = 0;
            curData.MENU_SKY_CH = 0;
            curData.MENU_TX_PWR = 0;
            curData.MENU_VOX_SEN = 0;
            // j is the 1-based position in ondata, and each position has a fixed slot field: 1 is
            // MENU_COM_UC, 2 is MENU_ENCRY, and so on up to 18 for MENU_RECORD, the same order
            // local uses for ids. Entries past position 18 are not written.
            int j = 1;
            foreach (SelectData data in ondata) {
                if (j == 1) curData.MENU_COM_UC = data.Fid;
                if (j == 2) curData.MENU_ENCRY = data.Fid;
                if (j == 3) curData.MENU_SKY_CH = data.Fid;
                if (j == 4) curData.MENU_GROUP = data.Fid;
                if (j == 5) curData.MENU_GROUP_D = data.Fid;
                if (j == 6) curData.MENU_SEL_CALL = data.Fid;
                if (j == 7) curData.MENU_SEL_D = data.Fid;
                if (j == 8) curData.MENU_TX_PWR = data.Fid;
                if (j == 9) curData.MENU_MAIN_STATE = data.Fid;
                if (j == 10) curData.MENU_MONITOR = data.Fid;
                if (j == 11) curData.MENU_PRIORY = data.Fid;
                if (j == 12) curData.MENU_SCAN = data.Fid;
                if (j == 13) curData.MENU_SCAN_ADD = data.Fid;
                if (j == 14) curData.MENU_ALERM = data.Fid;
                if (j == 15) curData.MENU_RX_HISTORY = data.Fid;
                if (j == 16) curData.MENU_VOX_SEN = data.Fid;
                if (j == 17) curData.MENU_AUTO_DIM = data.Fid;
                if (j == 18) curData.MENU_RECORD = data.Fid;
                j++;
            }
            // Closing runs Window_Closing, which clears the window's entry in the global table.
            this.Close();
        }

        /// <summary>
        /// Cancel closes without touching the global data, so the deep copy and every edit made on
        /// it are dropped.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Reads the mode from curData, not from the combo box, so it relies on curData already
        /// holding the new mode. Modes 0, 2 and 3 disable the priority channel box, and any other
        /// value enables it.
        /// </summary>
        private void comboBox69_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // ------プライオリティチャンネルの設定------
            if (curData.PriorMode == 0 || curData.PriorMode == 2 ||
                curData.PriorMode == 3) comboBox70.IsEnabled = false;
            else comboBox70.IsEnabled = true;
        }

        /// <summary>
        /// Sets the priority channel box's initial state when the first tab's grid loads, by the
        /// same modes as comboBox69's selection handler: 0, 2 and 3 disable it. Loaded can fire
        /// again when the first tab is shown again, so this check reruns then.
        /// </summary>
        private void Grid_Loaded(object sender, RoutedEventArgs e) {
            if (curData.PriorMode == 0 || curData.PriorMode == 2 ||
                curData.PriorMode == 3) comboBox70.IsEnabled = false;
            else comboBox70.IsEnabled = true;
        }

        /// <summary>
        /// Resets the window table entry that data_init set to 1, whether the window was closed by
        /// save, cancel or the title bar.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            Globals.all_Window[(int)WindowListEnum.EditOption].state = 0;
        }

        /// <summary>
        /// SelectionChanged is a bubbling routed event, so this handler also runs when a combo box
        /// or list box inside a tab changes selection. The oldValue guard focuses a tab's first
        /// control only when the tab index differs from the one last handled, so a nested selection
        /// change does not pull focus back.
        /// </summary>
        private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            switch (this.tabControl1.SelectedIndex) {
                case 0:
                    // Focus moves to comboBox71 only when arriving from another tab.
                    if (oldValue != 0) comboBox71.Focus();
                    oldValue = 0;
                    break;
                case 1:
                    if (oldValue != 1) comboBox46.Focus();
                    oldValue = 1;
                    break;
                // The menu order tab leaves oldValue as it was. Going from tab 0 to this tab and
                // back keeps oldValue at 0, so focus is not moved again on return.
                case 2:
                    break;
                case 3:
                    if (oldValue != 3) comboBox28.Focus();
                    oldValue = 3;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes one slot field chosen by slot number, using the same slot order as the save
        /// handler: 1 is MENU_COM_UC through 18 for MENU_RECORD. Any number outside 1 to 18 writes
        /// nothing.
        /// </summary>
        private void setData(int fid, byte value) {
            switch (fid) {
                case 1:
                    curData.MENU_COM_UC = value;
                    break;
                case 2:
                    curData.MENU_ENCRY = value;
                    break;
                case 3:
                    curData.MENU_SKY_CH = value;
                    break;
                case 4:
                    curData.MENU_GROUP = value;
                    break;
                case 5:
                    curData.MENU_GROUP_D = value;
                    break;
                case 6:
                    curData.MENU_SEL_CALL = value;
                    break;
                case 7:
                    curData.MENU_SEL_D = value;
                    break;
                case 8:
                    curData.MENU_TX_PWR = value;
                    break;
                case 9:
                    curData.MENU_MAIN_STATE = value;
                    break;
                case 10:
                    curData.MENU_MONITOR = value;
                    break;
                case 11:
                    curData.MENU_PRIORY = value;
                    break;
                case 12:
                    curData.MENU_SCAN = value;
                    break;
                case 13:
                    curData.MENU_SCAN_ADD = value;
                    break;
                case 14:
                    curData.MENU_ALERM = value;
                    break;
                case 15:
                    curData.MENU_RX_HISTORY = value;
                    break;
                case 16:
                    curData.MENU_VOX_SEN = value;
                    break;
                case 17:
                    curData.MENU_AUTO_DIM = value;
                    break;
                case 18:
                    curData.MENU_RECORD = value;
                    break;
            }
        }

        // ------左ボタン------
        private void button3_Click(object sender, RoutedEventArgs e) {
            // Moves the selected enabled menu entry into the unused list; nothing happens while no
            // entry is selected. The slot fields are not updated here and change only on save.
            if (!(listBox1.SelectedIndex < 0)) {
                int index = listBox1.SelectedIndex;
                SelectData data;
                data = (SelectData)listBox1.SelectedItem;
                // The same object moves between the lists, so its name and id are kept.
                offdata.Add(data);
                ondata.Remove(data);
                offdata.Sort();
                ondata.Sort();
                // Setting null before assigning the same List again makes the list boxes rebuild
                // their items, since List<T> raises no change notifications.
                listBox1.ItemsSource = null;
                listBox2.ItemsSource = null;
                listBox1.ItemsSource = ondata;
                listBox2.ItemsSource = offdata;
                // Selection jumps to the first enabled entry so that repeated clicks keep removing
                // entries from the top.
                listBox1.SelectedIndex = 0;
            }
        }

        // ------右ボタン------
        private void button4_Click(object sender, RoutedEventArgs e) {
            // Moves the selected unused entry into the enabled list; nothing happens while no
            // entry is selected.
            if (!(listBox2.SelectedIndex < 0)) {
                int index = listBox2.SelectedIndex;
                SelectData data;
                data = (SelectData)listBox2.SelectedItem;
                // Add appends, and only offdata is sorted below, so the new entry shows last in
                // the enabled list and takes the last filled slot on save. A later move with the
                // left button sorts ondata again.
                ondata.Add(data);
                offdata.Remove(data);
                offdata.Sort();
                listBox1.ItemsSource = null;
                listBox2.ItemsSource = null;
                listBox1.ItemsSource = ondata;
                listBox2.ItemsSource = offdata;
                // Selection jumps to the first unused entry after the rebind.
                listBox2.SelectedIndex = 0;
            }
        }

        // ------時間選択肢ボックス------
        private void comboBox8_SelectionChanged(object sender, SelectionChangedEventArgs e) {

        }

        private void comboBox65_SelectionChanged(object sender, SelectionChangedEventArgs e) {

        }

        private void comboBox34_SelectionChanged(object sender, SelectionChangedEventArgs e) {

        }

        private void comboBox70_SelectionChanged(object sender, SelectionChangedEventArgs e) {

        }
    }
}
