/*
 * Lets the user edit one channel record in a WPF dialog, then optionally spread the public
 * channel's settings to other channels. Callers set the static channelDataExtend before showing
 * the window. Window_Loaded snapshots that record into temp, finds its position fid in
 * Globals.channelDataExtends, binds the grid to the live object and fills the combo sources. It
 * then enables or hides controls based on channel type, the shared encryption switch and fid. The
 * OK button pushes public-channel settings into Globals.publicChannelData and to every channel
 * whose com flag is 1, and the restore button writes temp back. Globals.all_Window[2].state is 1
 * while the window is loaded and 0 once it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using WindowsFormsApplication1;
using Button = System.Windows.Controls.Button;
using Label = System.Windows.Controls.Label;
using MessageBox = System.Windows.MessageBox;
using DcrWpf.domain;
using DcrWpf.tools;
using WindowsFormsApplication1.domain;

using Config = DcrWpf.tools.Config;

namespace DcrWpf {
    /// <summary>
    /// Interaction logic for EditChannelInfo.xaml
    /// </summary>
    public partial class EditChannelInfo : Window {
        //编辑对象--频道
        public static ChannelDataExtend channelDataExtend;

        /// <summary>
        /// Four power levels with values 0 to 3, labelled from the language resources and rebuilt
        /// on every load.
        /// </summary>
        public static List<PowerDisplay> powerDisplaySource;

        /// <summary>
        /// Off/On pairs with values 0 and 1, shared by comboBox2, comboBox3, comboBox4 and
        /// comboBox8.
        /// </summary>
        public static List<YesOrNo> yesOrNoSource;
        /// <summary>
        /// Value 0 shows the channel's RxFreq text and value 1 shows Off. ovieSource1 keeps only
        /// the frequency entry and replaces ovieSource for the channel at index 14.
        /// </summary>
        public static List<YesOrNo> ovieSource;
        public static List<YesOrNo> ovieSource1;

        /// <summary>
        /// Encryption choices whose values are strings, so they can match U8_emgCode. These lists
        /// are static, so they are cleared on each load rather than recreated.
        /// </summary>
        public static List<StringYesOrNo> totalEnctyDataSource = new List<StringYesOrNo>();
        public static List<StringYesOrNo> totalEnctyDataSource1 = new List<StringYesOrNo>();
        /// <summary>
        /// Set in Window_Loaded. textBox1_LostFocus checks it to skip frequency padding for public
        /// channels.
        /// </summary>
        public static bool isPublic = false;
        //原 修改的 channelInfo
        private ChannelDataExtend temp;

        //主要窗口
        private MainWindow mainWindow;

        /// <summary>
        /// Index of the edited record in Globals.channelDataExtends. It stays 0 when no element is
        /// equal to it.
        /// </summary>
        private int fid = 0;

        /// <summary>
        /// Holds 512 entries: value 0 is Off and values 1 to 511 are labelled by their own number.
        /// Used by comboBox6 and comboBox7.
        /// </summary>
        public static List<YesOrNo> UcCode = new List<YesOrNo>();

        //构造函数
        public EditChannelInfo(MainWindow mainWindow)
        {
            InitializeComponent();
            this.mainWindow = mainWindow;

        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            Globals.all_Window[2].state = 1;
            // Must run before the FindResource calls below, so labels and the public-type
            // comparisons use the current language.
            init_Lang();
            // The deep copy is taken before binding, so later edits to the live object leave the
            // values that button2_Click restores untouched.
            temp = DeepCopyHelper<ChannelDataExtend, ChannelDataExtend>.Trans(channelDataExtend);
            isPublic = false;
            // A channel counts as public if its type is either the literal "public" or the
            // localized public label.
            if ( "public".Equals(temp.ChannelType) || temp.ChannelType.Equals(this.FindResource("editchannelInfo_Channel_type_1")) ) {
                isPublic = true;
            }
            for ( int i = 0 ; i < Globals.channelDataExtends.Length ; i++ ) {
                if ( channelDataExtend.Equals(Globals.channelDataExtends[i]) ) {
                    fid = i;
                    break;
                }
            }

            // Binds to the shared instance itself, so edits in the controls change the record in
            // Globals directly.
            grid.DataContext = channelDataExtend;

            // The list is static, so clearing it prevents duplicate entries when the window is
            // opened again.
            UcCode.Clear();
            YesOrNo yo = new YesOrNo(0, (string)this.FindResource("common_Off"));
             UcCode.Add(yo);
            for (int i = 1;i<512;i++)
            {
                 YesOrNo on = new YesOrNo(i, i+"");
                UcCode.Add(on);
            }


            powerDisplaySource = new List<PowerDisplay> {
                new PowerDisplay(0,(string)this.FindResource("common_LoPower")),
                new PowerDisplay(1,(string)this.FindResource("common_MiPower")),
                new PowerDisplay(2,(string)this.FindResource("common_HiPower")),
                new PowerDisplay(3,(string)this.FindResource("common_SuperPower"))

            };



            yesOrNoSource = new List<YesOrNo> {
                new YesOrNo(0,(string)this.FindResource("common_Off")),
                new YesOrNo(1,(string)this.FindResource("common_On"))
            };
            ovieSource = new List<YesOrNo>
            {
                new YesOrNo(0,(channelDataExtend.RxFreq??"")+""),
                new YesOrNo(1,(string)this.FindResource("common_Off"))
            };
             ovieSource1 = new List<YesOrNo>
            {
                new YesOrNo(0,(channelDataExtend.RxFreq??"")+"")
            };

            comboBox9.ItemsSource = ovieSource;
            comboBox1.ItemsSource = powerDisplaySource;
            comboBox2.ItemsSource = yesOrNoSource;
            comboBox3.ItemsSource = yesOrNoSource;
            comboBox4.ItemsSource = yesOrNoSource;
            comboBox6.ItemsSource = UcCode;
            comboBox7.ItemsSource = UcCode;
            comboBox8.ItemsSource = yesOrNoSource;


             totalEnctyDataSource.Clear();
            for (byte num = 0;num<32;num++)
            {
                // Scans 32 slots and skips those whose EmgData is empty, keeping the slot index as
                // the value. For example, if only slots 0 and 3 are filled, the values are "0",
                // "3" and then "255" for none.
                if (!Globals.enctyDatas1[num].EmgData.Equals(""))
                {
                    StringYesOrNo ys = new StringYesOrNo(num + "", Globals.enctyDatas1[num].Name);
                    totalEnctyDataSource.Add(ys);
                }
            }


          
                StringYesOrNo y0 = new StringYesOrNo("255", (string)this.FindResource("common_None"));

            totalEnctyDataSource.Add(y0);
            
            // When shared encryption is on, the code is forced to "0" and comboBox5 offers only
            // the public key entry.
            if (Globals.publicEncty.ComEncryptOn == 1)
            {
                channelDataExtend.U8_emgCode = "0";
                totalEnctyDataSource1.Clear();
                StringYesOrNo y1 = new StringYesOrNo("0",  Globals.publicEncty.ComEncryptKey + "");
                totalEnctyDataSource1.Add(y1);
                comboBox5.ItemsSource = totalEnctyDataSource1;
                comboBox5.SelectedIndex = 0;

            }
            else
            {
                comboBox5.ItemsSource = totalEnctyDataSource;
                if ("public".Equals(channelDataExtend.ChannelType) || channelDataExtend.ChannelType.Equals(this.FindResource("editchannelInfo_Channel_type_1")))
                {
                    comboBox8.IsEnabled = false;
                }
           }

            // For public channels, hides the frequency, ovie, comboBox7, name, scan and encryption
            // controls.
            if ("public".Equals(channelDataExtend.ChannelType) || channelDataExtend.ChannelType.Equals(this.FindResource("editchannelInfo_Channel_type_1")))
            {
                textBox1.Visibility = Visibility.Hidden;
                comboBox9.Visibility = Visibility.Hidden;
                comboBox7.Visibility = Visibility.Hidden;
                textBox5.Visibility = Visibility.Hidden;
                comboBox2.Visibility = Visibility.Hidden;
                comboBox5.Visibility = Visibility.Hidden;
            }
            textBox1.Focus();
            // Resets comboBox5's enabled state after the earlier branches. The fid rules below run
            // last, so they can still disable it.
            if (Globals.publicEncty.ComEncryptOn == 1)
                comboBox5.IsEnabled = false;
            else
                comboBox5.IsEnabled = true;
            // The record at index 14 gets only the frequency option and has comboBox3 through
            // comboBox8 locked.
            if (fid == 14)
            {
                comboBox9.ItemsSource = ovieSource1;

                comboBox3.IsEnabled = false;
                comboBox4.IsEnabled = false;
                comboBox5.IsEnabled = false;
                comboBox6.IsEnabled = false;
                comboBox7.IsEnabled = false;
                comboBox8.IsEnabled = false;

            }
            // Indices 30 to 34 lock the ovie and comboBox7 choices and hide the power box.
            if (fid >= 30 && fid < 35)
            {
                comboBox9.IsEnabled = false;
                comboBox7.IsEnabled = false;
                comboBox1.Visibility = Visibility.Hidden;
            }

            if (fid == 35)
            {
                if (Globals.publicEncty.ComEncryptOn == 0)
                {
                    comboBox8.IsEnabled = false;
                }
                
            }

             // Indices 82 to 96 inclusive lock comboBox7 and the ovie choice.
             if (fid>=82 && fid<=96)
            {
                comboBox7.IsEnabled = false;
                comboBox9.IsEnabled = false;
            }


        }

        /// <summary>
        /// Shows the selected encryption value, then the bound U8_emgCode, in two message boxes.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e) {
            System.Windows.MessageBox.Show(comboBox5.SelectedValue+"");
            System.Windows.MessageBox.Show(channelDataExtend.U8_emgCode + "");
        }

        private void comboBox5_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Reads currentLang, falls back to ja_JP when it is empty, and loads
        /// lang\&lt;code&gt;.xaml. If loading fails, the error is shown and the existing
        /// dictionaries stay in place; otherwise they are replaced by the loaded one.
        /// </summary>
        public void init_Lang() {
            string path = Config.getItem("currentLang");
            if ( path == null || "".Equals(path.Trim()) )
                path = "ja_JP";

            ResourceDictionary langRd = null;

            try {
                langRd = Application.LoadComponent(new Uri(@"lang\" + path + ".xaml", UriKind.Relative)) as ResourceDictionary;
            } catch ( Exception e ) {
                MessageBox.Show(e.Message);
            }

            if ( langRd != null ) {
                if ( this.Resources.MergedDictionaries.Count > 0 ) {
                    this.Resources.MergedDictionaries.Clear();
                }

                this.Resources.MergedDictionaries.Add(langRd);
            }

        }

        private void Window_Closing(object sender, CancelEventArgs e) {
            Globals.all_Window[2].state = 0;

        }

        //OK按钮
        private void button1_Click_1(object sender, RoutedEventArgs e)
        {
            // Propagation only starts when the type equals the localized public label; the literal
            // "public" is not checked here.
            if (channelDataExtend.ChannelType.Equals(this.FindResource("editchannelInfo_Channel_type_1")))
            {
                Globals.publicChannelData.Power = channelDataExtend.Power;
                Globals.publicChannelData.U16_rxUcCode = channelDataExtend.U16_rxUcCode;
              Globals.publicChannelData.Sel_cal = channelDataExtend.Sel_cal;
              // byte.Parse throws if U8_emgCode is not a number from 0 to 255.
              Globals.publicChannelData.ComEmgCode = byte.Parse(channelDataExtend.U8_emgCode);
                Globals.publicChannelData.ComEncypt = channelDataExtend.encypt;
                // a is a 1-based position, so the 15th element (index 14) keeps its own com flag
                // while every other channel takes the edited one.
                int a = 1;
                foreach (ChannelDataExtend channelDataExtend1 in Globals.channelDataExtends)
                    {
                        if(a!=15)
                        channelDataExtend1.com = channelDataExtend.com;
                        a++;
                        // Non-public channels with com 1 receive the power, encryption, code and
                        // Sel_cal values. The receive UC code is copied into both their receive
                        // and transmit codes.
                        if (channelDataExtend1.com == 1 && !channelDataExtend1.ChannelType.Equals(this.FindResource("editchannelInfo_Channel_type_1")))
                        {
                            channelDataExtend1.Power = channelDataExtend.Power;
                            channelDataExtend1.U16_rxUcCode = channelDataExtend.U16_rxUcCode;
                            channelDataExtend1.U16_TxUcCode = channelDataExtend.U16_rxUcCode;
                            channelDataExtend1.encypt = channelDataExtend.encypt;
                            channelDataExtend1.U8_emgCode = Globals.publicChannelData.ComEmgCode+"";
                            channelDataExtend1.Sel_cal = channelDataExtend.Sel_cal;
                        }
                    }

                    // Setting ItemsSource to null first forces the main grid to re-read the array,
                    // since the same array is assigned again.
                    mainWindow.grid1.ItemsSource = null;
                    mainWindow.grid1.ItemsSource =Globals.channelDataExtends;

                

            }
            // For non-public channels, textBox2 shows Off when U8_ovie is 1 and the frequency when
            // it is 0.
            if (channelDataExtend.U8_ovie == 1 && !channelDataExtend.ChannelType.Equals(this.FindResource("editchannelInfo_Channel_type_1")))
                textBox2.Text = "Off";
            if (channelDataExtend.U8_ovie == 0 && !channelDataExtend.ChannelType.Equals(this.FindResource("editchannelInfo_Channel_type_1")))
                textBox2.Text = (channelDataExtend.RxFreq??"")+"";
            Close();
        }

      

        //原值
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            // Bound fields are restored through their controls; the remaining fields are written
            // straight to the live object before closing.
            comboBox1.SelectedIndex = temp.Power;
            textBox1.Text = temp.RxFreq;
            textBox5.Text = temp.U_16Name;
            comboBox2.SelectedIndex = temp.ScanVailid;
             comboBox3.SelectedIndex = temp.Sel_cal;

            comboBox4.SelectedIndex = temp.com;

            // Matches by value, so the restored code string must equal one of the comboBox5 item
            // values.
            comboBox5.SelectedValue = temp.U8_emgCode;
            channelDataExtend.encypt = temp.encypt;
            channelDataExtend.U16_rxUcCode = temp.U16_rxUcCode;
            channelDataExtend.U16_TxUcCode = temp.U16_TxUcCode;
            channelDataExtend.U8_ovie = temp.U8_ovie;
            channelDataExtend.U8_emgCode = temp.U8_emgCode;
            Close();
        }

        /// <summary>
        /// Pads or trims a non-public frequency to exactly five decimals. For example, "435"
        /// becomes "435." and then "435.00000", "435.1" becomes "435.10000", and "435.1234567" is
        /// cut at the dot plus six characters, giving "435.12345".
        /// </summary>
        private void textBox1_LostFocus(object sender, RoutedEventArgs e)
        {
            String s1 = textBox1.Text;
            if (!isPublic && s1.IndexOf(".") < 0)
                s1 = s1 + ".";
            int len = s1.Length - s1.IndexOf(".") - 1;
            if (isPublic)
                return;
            if (len < 5)
            {
                for (int i = len; i < 5; i++)
                    s1 = s1 + "0";
            }
            else
            {
                s1 = s1.Substring(0, s1.IndexOf(".")) + s1.Substring(s1.IndexOf("."), 6);
            }
            textBox1.Text = s1;
        }

        private void textBox2_LostFocus(object sender, RoutedEventArgs e)
        {
        }


        /// <summary>
        /// A name containing "15", other than exactly "CH-S15", locks the encryption boxes. For
        /// example, "CH-15" is locked but "CH-S15" is not.
        /// </summary>
        private void comboBox4_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
         
            if (channelDataExtend.U_16Name.Contains("15") && !channelDataExtend.U_16Name.Equals("CH-S15"))
            {
                comboBox5.IsEnabled = false;
                comboBox8.IsEnabled = false;
            }
            else
            {
                comboBox5.IsEnabled = true;
                // Otherwise, comboBox8 stays locked only for a public channel while shared
                // encryption is off.
                if (Globals.publicEncty.ComEncryptOn == 0 &&
                    ("public".Equals(channelDataExtend.ChannelType) || channelDataExtend.ChannelType.Equals(this.FindResource("editchannelInfo_Channel_type_1"))))
                    comboBox8.IsEnabled = false;
                else
                    comboBox8.IsEnabled = true;
            }
        }

        private void comboBox8_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 0 is Off in yesOrNoSource, so choosing Off disables the encryption choice.
            if (comboBox8.SelectedIndex == 0)
                comboBox5.IsEnabled = false;
            else
                comboBox5.IsEnabled = true;
        }

        private void comboBox6_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {

        }

    
    }
}
