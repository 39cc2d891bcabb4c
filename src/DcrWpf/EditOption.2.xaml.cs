using DcrWpf.domain;
using DcrWpf.tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using WindowsFormsApplication1;
using WindowsFormsApplication1.domain;
namespace DcrWpf
{
	public partial class EditOption : Window, IComponentConnector
	{
		private List<StartDspSet> startDspSetSource;
		private List<YesOrNo> radioSoruce;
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
		private List<ByteYesOrNo> key_Select_Item;
		private List<ByteYesOrNo> key_Select_Item1;
		private List<ByteYesOrNo> key_Select_Item2;
		private List<YesOrNo> key_Select_VoiceEulize;
		private List<YesOrNo> RxAgc;
		private List<YesOrNo> Alerm;
		private List<YesOrNo> PriorMode;
		private FunctionData curData;
		private List<YesOrNo> VoxMic;
		private List<YesOrNo> SecPttCh;
		private List<YesOrNo> DirectChan;
		private List<SelectData> ondata = new List<SelectData>();
		private List<SelectData> offdata = new List<SelectData>();
		public static List<Language> languageSource;
		private List<YesOrNo> SecPttTime = new List<YesOrNo>
		{
			new YesOrNo(0, "2S"),
			new YesOrNo(1, "5S"),
			new YesOrNo(2, "10S")
		};
		private List<YesOrNo> VoxDelay = new List<YesOrNo>
		{
			new YesOrNo(0, "0.3S"),
			new YesOrNo(1, "0.5S"),
			new YesOrNo(2, "1S"),
			new YesOrNo(3, "1.5S"),
			new YesOrNo(4, "2S"),
			new YesOrNo(5, "3S")
		};
		private List<YesOrNo> InMic = new List<YesOrNo>
		{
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
		private List<YesOrNo> channelNameList = new List<YesOrNo>();
		private List<YesOrNo> channelNameListAll = new List<YesOrNo>();
		private List<YesOrNo> channelNameList1 = new List<YesOrNo>();
		private List<YesOrNo> channelNameListAll1 = new List<YesOrNo>();
		private int oldValue = 0;
		public EditOption()
		{
			this.InitializeComponent();
			this.curData = DeepCopyHelper<FunctionData, FunctionData>.Trans(Globals.functionData);
			this.init_Lang();
		}
		public void init_Lang()
		{
			string text = Config.getItem("currentLang");
			if (text == null || "".Equals(text.Trim()))
			{
				text = "ja_JP";
			}
			ResourceDictionary resourceDictionary = null;
			try
			{
				resourceDictionary = (System.Windows.Application.LoadComponent(new Uri("lang\\" + text + ".xaml", UriKind.Relative)) as ResourceDictionary);
			}
			catch (Exception ex)
			{
				System.Windows.MessageBox.Show(ex.Message);
			}
			if (resourceDictionary != null)
			{
				if (base.Resources.MergedDictionaries.Count > 0)
				{
					base.Resources.MergedDictionaries.Clear();
				}
				base.Resources.MergedDictionaries.Add(resourceDictionary);
			}
			this.data_init();
		}
		private void local1()
		{
			for (int i = 1; i < 19; i++)
			{
				if (this.curData.MENU_ALERM != i && this.curData.MENU_AUTO_DIM != i && this.curData.MENU_COM_UC != i && this.curData.MENU_ENCRY != i && this.curData.MENU_GROUP != i && this.curData.MENU_GROUP_D != i && this.curData.MENU_MAIN_STATE != i && this.curData.MENU_MONITOR != i && this.curData.MENU_PRIORY != i && this.curData.MENU_RECORD != i && this.curData.MENU_RX_HISTORY != i && this.curData.MENU_SCAN != i && this.curData.MENU_SCAN_ADD != i && this.curData.MENU_SEL_CALL != i && this.curData.MENU_SEL_D != i && this.curData.MENU_SKY_CH != i && this.curData.MENU_TX_PWR != i && this.curData.MENU_VOX_SEN != i)
				{
					SelectData selectData = new SelectData();
					selectData.Fid = (byte)i;
					switch (i)
					{
					case 1:
						selectData.Name = (string)base.FindResource("editOption_MENU_COM_UC");
						selectData.Fid = 1;
						break;
					case 2:
						selectData.Name = (string)base.FindResource("editOption_MENU_ENCRY");
						selectData.Fid = 2;
						break;
					case 3:
						selectData.Name = (string)base.FindResource("editOption_MENU_SKY_CH");
						selectData.Fid = 3;
						break;
					case 4:
						selectData.Name = (string)base.FindResource("editOption_MENU_GROUP");
						selectData.Fid = 4;
						break;
					case 5:
						selectData.Name = (string)base.FindResource("editOption_MENU_GROUP_D");
						selectData.Fid = 5;
						break;
					case 6:
						selectData.Name = (string)base.FindResource("editOption_MENU_SEL_CALL");
						selectData.Fid = 6;
						break;
					case 7:
						selectData.Name = (string)base.FindResource("editOption_MENU_SEL_D");
						selectData.Fid = 7;
						break;
					case 8:
						selectData.Name = (string)base.FindResource("editOption_MENU_TX_PWR");
						selectData.Fid = 8;
						break;
					case 9:
						selectData.Name = (string)base.FindResource("editOption_MENU_MAIN_STATE");
						selectData.Fid = 9;
						break;
					case 10:
						selectData.Name = (string)base.FindResource("editOption_MENU_MONITOR");
						selectData.Fid = 10;
						break;
					case 11:
						selectData.Name = (string)base.FindResource("editOption_MENU_PRIORY");
						selectData.Fid = 11;
						break;
					case 12:
						selectData.Name = (string)base.FindResource("editOption_MENU_SCAN");
						selectData.Fid = 12;
						break;
					case 13:
						selectData.Name = (string)base.FindResource("editOption_MENU_SCAN_ADD");
						selectData.Fid = 13;
						break;
					case 14:
						selectData.Name = (string)base.FindResource("editOption_MENU_ALERM");
						selectData.Fid = 14;
						break;
					case 15:
						selectData.Name = (string)base.FindResource("editOption_MENU_RX_HISTORY");
						selectData.Fid = 15;
						break;
					case 16:
						selectData.Name = (string)base.FindResource("editOption_MENU_VOX_SEN");
						selectData.Fid = 16;
						break;
					case 17:
						selectData.Name = (string)base.FindResource("editOption_MENU_AUTO_DIM");
						selectData.Fid = 17;
						break;
					case 18:
						selectData.Name = (string)base.FindResource("editOption_MENU_RECORD");
						selectData.Fid = 18;
						break;
					}
					this.offdata.Add(selectData);
					selectData = null;
				}
			}
		}
		private void local(byte value)
		{
			if (value == 1)
			{
				SelectData selectData = new SelectData();
				selectData.Name = (string)base.FindResource("editOption_MENU_COM_UC");
				selectData.Fid = 1;
				this.ondata.Add(selectData);
				selectData = null;
			}
			if (value == 2)
			{
				SelectData selectData = new SelectData();
				selectData.Name = (string)base.FindResource("editOption_MENU_ENCRY");
				selectData.Fid = 2;
				this.ondata.Add(selectData);
				selectData = null;
			}
			if (value == 3)
			{
				SelectData selectData = new SelectData();
				selectData.Name = (string)base.FindResource("editOption_MENU_SKY_CH");
				selectData.Fid = 3;
				this.ondata.Add(selectData);
				selectData = null;
			}
			if (value == 4)
			{
				SelectData selectData = new SelectData();
				selectData.Name = (string)base.FindResource("editOption_MENU_GROUP");
				selectData.Fid = 4;
				this.ondata.Add(selectData);
				selectData = null;
			}
			if (value == 5)
			{
				SelectData selectData = new SelectData();
				selectData.Name = (string)base.FindResource("editOption_MENU_GROUP_D");
				selectData.Fid = 5;
				this.ondata.Add(selectData);
				selectData = null;
			}
			if (value == 6)
			{
				SelectData selectData = new SelectData();
				selectData.Name = (string)base.FindResource("editOption_MENU_SEL_CALL");
				selectData.Fid = 6;
				this.ondata.Add(selectData);
				selectData = null;
			}
			if (value == 7)
			{
				SelectData selectData = new SelectData();
				selectData.Name = (string)base.FindResource("editOption_MENU_SEL_D");
				selectData.Fid = 7;
				this.ondata.Add(selectData);
				selectData = null;
			}
			if (value == 8)
			{
				SelectData selectData = new SelectData();
				selectData.Name = (string)base.FindResource("editOption_MENU_TX_PWR");
				selectData.Fid = 8;
				this.ondata.Add(selectData);
				selectData = null;
			}
			if (value == 9)
			{
				SelectData selectData = new SelectData();
				selectData.Name = (string)base.FindResource("editOption_MENU_MAIN_STATE");
				selectData.Fid = 9;
				this.ondata.Add(selectData);
				selectData = null;
			}
			if (value == 10)
			{
				SelectData selectData = new SelectData();
				selectData.Name = (string)base.FindResource("editOption_MENU_MONITOR");
				selectData.Fid = 10;
				this.ondata.Add(selectData);
				selectData = null;
			}
			if (value == 11)
			{
				SelectData selectData = new SelectData();
				selectData.Name = (string)base.FindResource("editOption_MENU_PRIORY");
				selectData.Fid = 11;
				this.ondata.Add(selectData);
				selectData = null;
			}
			if (value == 12)
			{
				SelectData selectData = new SelectData();
				selectData.Name = (string)base.FindResource("editOption_MENU_SCAN");
				selectData.Fid = 12;
				this.ondata.Add(selectData);
				selectData = null;
			}
			if (value == 13)
			{
				SelectData selectData = new SelectData();
				selectData.Name = (string)base.FindResource("editOption_MENU_SCAN_ADD");
				selectData.Fid = 13;
				this.ondata.Add(selectData);
				selectData = null;
			}
			if (value == 14)
			{
				SelectData selectData = new SelectData();
				selectData.Name = (string)base.FindResource("editOption_MENU_ALERM");
				selectData.Fid = 14;
				this.ondata.Add(selectData);
				selectData = null;
			}
			if (value == 15)
			{
				SelectData selectData = new SelectData();
				selectData.Name = (string)base.FindResource("editOption_MENU_RX_HISTORY");
				selectData.Fid = 15;
				this.ondata.Add(selectData);
				selectData = null;
			}
			if (value == 16)
			{
				SelectData selectData = new SelectData();
				selectData.Name = (string)base.FindResource("editOption_MENU_VOX_SEN");
				selectData.Fid = 16;
				this.ondata.Add(selectData);
				selectData = null;
			}
			if (value == 17)
			{
				SelectData selectData = new SelectData();
				selectData.Name = (string)base.FindResource("editOption_MENU_AUTO_DIM");
				selectData.Fid = 17;
				this.ondata.Add(selectData);
				selectData = null;
			}
			if (value == 18)
			{
				SelectData selectData = new SelectData();
				selectData.Name = (string)base.FindResource("editOption_MENU_RECORD");
				selectData.Fid = 18;
				this.ondata.Add(selectData);
				selectData = null;
			}
		}
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
		}
		private void data_init()
		{
			this.dockPanel1.DataContext = null;
			this.ondata.Clear();
			this.offdata.Clear();
			this.listBox1.ItemsSource = null;
			this.listBox2.ItemsSource = null;
			this.listBox1.DisplayMemberPath = null;
			this.listBox2.DisplayMemberPath = null;
			this.comboBox1.ItemsSource = null;
			this.comboBox2.ItemsSource = null;
			this.comboBox3.ItemsSource = null;
			this.comboBox4.ItemsSource = null;
			this.comboBox5.ItemsSource = null;
			this.comboBox6.ItemsSource = null;
			this.comboBox7.ItemsSource = null;
			this.comboBox8.ItemsSource = null;
			this.comboBox10.ItemsSource = null;
			this.comboBox28.ItemsSource = null;
			this.comboBox29.ItemsSource = null;
			this.comboBox30.ItemsSource = null;
			this.comboBox31.ItemsSource = null;
			this.comboBox32.ItemsSource = null;
			this.comboBox33.ItemsSource = null;
			this.comboBox34.ItemsSource = null;
			this.comboBox35.ItemsSource = null;
			this.comboBox36.ItemsSource = null;
			this.comboBox37.ItemsSource = null;
			this.comboBox38.ItemsSource = null;
			this.comboBox39.ItemsSource = null;
			this.comboBox40.ItemsSource = null;
			this.comboBox41.ItemsSource = null;
			this.comboBox42.ItemsSource = null;
			this.comboBox43.ItemsSource = null;
			this.comboBox44.ItemsSource = null;
			this.comboBox45.ItemsSource = null;
			this.comboBox46.ItemsSource = null;
			this.comboBox47.ItemsSource = null;
			this.comboBox48.ItemsSource = null;
			this.comboBox49.ItemsSource = null;
			this.comboBox50.ItemsSource = null;
			this.comboBox51.ItemsSource = null;
			this.comboBox52.ItemsSource = null;
			this.comboBox53.ItemsSource = null;
			this.comboBox54.ItemsSource = null;
			this.comboBox55.ItemsSource = null;
			this.comboBox56.ItemsSource = null;
			this.comboBox57.ItemsSource = null;
			this.comboBox58.ItemsSource = null;
			this.comboBox59.ItemsSource = null;
			this.comboBox60.ItemsSource = null;
			this.comboBox61.ItemsSource = null;
			this.comboBox63.ItemsSource = null;
			this.comboBox62.ItemsSource = null;
			this.comboBox64.ItemsSource = null;
			this.comboBox66.ItemsSource = null;
			this.comboBox67.ItemsSource = null;
			this.comboBox68.ItemsSource = null;
			this.comboBox65.ItemsSource = null;
			this.comboBox69.ItemsSource = null;
			this.comboBox70.ItemsSource = null;
			this.comboBox71.ItemsSource = null;
			this.comboBox72.ItemsSource = null;
			this.comboBox73.ItemsSource = null;
			this.comboBox74.ItemsSource = null;
			this.comboBox9.ItemsSource = null;
			this.comboBox11.ItemsSource = null;
			this.local((byte)this.curData.MENU_ALERM);
			this.local((byte)this.curData.MENU_AUTO_DIM);
			this.local((byte)this.curData.MENU_COM_UC);
			this.local((byte)this.curData.MENU_ENCRY);
			this.local((byte)this.curData.MENU_GROUP);
			this.local((byte)this.curData.MENU_GROUP_D);
			this.local((byte)this.curData.MENU_MAIN_STATE);
			this.local((byte)this.curData.MENU_MONITOR);
			this.local((byte)this.curData.MENU_PRIORY);
			this.local((byte)this.curData.MENU_RECORD);
			this.local((byte)this.curData.MENU_RX_HISTORY);
			this.local((byte)this.curData.MENU_SCAN);
			this.local((byte)this.curData.MENU_SCAN_ADD);
			this.local((byte)this.curData.MENU_SEL_CALL);
			this.local((byte)this.curData.MENU_SEL_D);
			this.local((byte)this.curData.MENU_SKY_CH);
			this.local((byte)this.curData.MENU_TX_PWR);
			this.local((byte)this.curData.MENU_VOX_SEN);
			this.local1();
			this.ondata.Sort();
			this.offdata.Sort();
			this.listBox1.ItemsSource = this.ondata;
			this.listBox1.DisplayMemberPath = "Name";
			this.listBox2.ItemsSource = this.offdata;
			this.listBox2.DisplayMemberPath = "Name";
			this.startDspSetSource = new List<StartDspSet>
			{
				new StartDspSet(0, (string)base.FindResource("editOption_StartDspSetValue0")),
				new StartDspSet(1, (string)base.FindResource("editOption_StartDspSetValue2")),
				new StartDspSet(2, (string)base.FindResource("editOption_StartDspSetValue3"))
			};
			this.key_Select_Item = new List<ByteYesOrNo>
			{
				new ByteYesOrNo(0, (string)base.FindResource("editOption_Key_Memu_0")),
				new ByteYesOrNo(1, (string)base.FindResource("editOption_Key_Memu_1")),
				new ByteYesOrNo(2, (string)base.FindResource("editOption_Key_Memu_2")),
				new ByteYesOrNo(3, (string)base.FindResource("editOption_Key_Memu_3")),
				new ByteYesOrNo(4, (string)base.FindResource("editOption_Key_Memu_4")),
				new ByteYesOrNo(5, (string)base.FindResource("editOption_Key_Memu_5")),
				new ByteYesOrNo(6, (string)base.FindResource("editOption_Key_Memu_6")),
				new ByteYesOrNo(7, (string)base.FindResource("editOption_Key_Memu_7")),
				new ByteYesOrNo(8, (string)base.FindResource("editOption_Key_Memu_8")),
				new ByteYesOrNo(9, (string)base.FindResource("editOption_Key_Memu_9")),
				new ByteYesOrNo(10, (string)base.FindResource("editOption_Key_Memu_10")),
				new ByteYesOrNo(11, (string)base.FindResource("editOption_Key_Memu_11")),
				new ByteYesOrNo(12, (string)base.FindResource("editOption_Key_Memu_12")),
				new ByteYesOrNo(13, (string)base.FindResource("editOption_Key_Memu_13")),
				new ByteYesOrNo(14, (string)base.FindResource("editOption_Key_Memu_14")),
				new ByteYesOrNo(15, (string)base.FindResource("editOption_Key_Memu_15")),
				new ByteYesOrNo(16, (string)base.FindResource("editOption_Key_Memu_16")),
				new ByteYesOrNo(17, (string)base.FindResource("editOption_Key_Memu_17")),
				new ByteYesOrNo(18, (string)base.FindResource("editOption_Key_Memu_18")),
				new ByteYesOrNo(19, (string)base.FindResource("editOption_Key_Memu_19")),
				new ByteYesOrNo(20, (string)base.FindResource("editOption_Key_Memu_21")),
				new ByteYesOrNo(21, (string)base.FindResource("editOption_Key_Memu_22"))
			};
			this.key_Select_Item1 = new List<ByteYesOrNo>
			{
				new ByteYesOrNo(0, (string)base.FindResource("editOption_Key_Memu_0")),
				new ByteYesOrNo(1, (string)base.FindResource("editOption_Key_Memu_1")),
				new ByteYesOrNo(2, (string)base.FindResource("editOption_Key_Memu_2")),
				new ByteYesOrNo(3, (string)base.FindResource("editOption_Key_Memu_3")),
				new ByteYesOrNo(4, (string)base.FindResource("editOption_Key_Memu_4")),
				new ByteYesOrNo(5, (string)base.FindResource("editOption_Key_Memu_5")),
				new ByteYesOrNo(6, (string)base.FindResource("editOption_Key_Memu_6")),
				new ByteYesOrNo(7, (string)base.FindResource("editOption_Key_Memu_7")),
				new ByteYesOrNo(8, (string)base.FindResource("editOption_Key_Memu_8")),
				new ByteYesOrNo(9, (string)base.FindResource("editOption_Key_Memu_9")),
				new ByteYesOrNo(11, (string)base.FindResource("editOption_Key_Memu_11")),
				new ByteYesOrNo(12, (string)base.FindResource("editOption_Key_Memu_12")),
				new ByteYesOrNo(13, (string)base.FindResource("editOption_Key_Memu_13")),
				new ByteYesOrNo(14, (string)base.FindResource("editOption_Key_Memu_14")),
				new ByteYesOrNo(15, (string)base.FindResource("editOption_Key_Memu_15")),
				new ByteYesOrNo(16, (string)base.FindResource("editOption_Key_Memu_16")),
				new ByteYesOrNo(17, (string)base.FindResource("editOption_Key_Memu_17")),
				new ByteYesOrNo(19, (string)base.FindResource("editOption_Key_Memu_19")),
				new ByteYesOrNo(20, (string)base.FindResource("editOption_Key_Memu_21")),
				new ByteYesOrNo(21, (string)base.FindResource("editOption_Key_Memu_22"))
			};
			this.key_Select_Item2 = new List<ByteYesOrNo>
			{
				new ByteYesOrNo(0, (string)base.FindResource("editOption_Key_Memu_0")),
				new ByteYesOrNo(1, (string)base.FindResource("editOption_Key_Memu_1")),
				new ByteYesOrNo(2, (string)base.FindResource("editOption_Key_Memu_2")),
				new ByteYesOrNo(3, (string)base.FindResource("editOption_Key_Memu_3")),
				new ByteYesOrNo(4, (string)base.FindResource("editOption_Key_Memu_4")),
				new ByteYesOrNo(5, (string)base.FindResource("editOption_Key_Memu_5")),
				new ByteYesOrNo(6, (string)base.FindResource("editOption_Key_Memu_6")),
				new ByteYesOrNo(7, (string)base.FindResource("editOption_Key_Memu_7")),
				new ByteYesOrNo(8, (string)base.FindResource("editOption_Key_Memu_8")),
				new ByteYesOrNo(9, (string)base.FindResource("editOption_Key_Memu_9")),
				new ByteYesOrNo(11, (string)base.FindResource("editOption_Key_Memu_11")),
				new ByteYesOrNo(12, (string)base.FindResource("editOption_Key_Memu_12")),
				new ByteYesOrNo(13, (string)base.FindResource("editOption_Key_Memu_13")),
				new ByteYesOrNo(14, (string)base.FindResource("editOption_Key_Memu_14")),
				new ByteYesOrNo(15, (string)base.FindResource("editOption_Key_Memu_15")),
				new ByteYesOrNo(16, (string)base.FindResource("editOption_Key_Memu_16")),
				new ByteYesOrNo(17, (string)base.FindResource("editOption_Key_Memu_17")),
				new ByteYesOrNo(19, (string)base.FindResource("editOption_Key_Memu_19")),
				new ByteYesOrNo(20, (string)base.FindResource("editOption_Key_Memu_21")),
				new ByteYesOrNo(21, (string)base.FindResource("editOption_Key_Memu_22"))
			};
			this.HoldSwitch = new List<YesOrNo>
			{
				new YesOrNo(0, (string)base.FindResource("common_Off")),
				new YesOrNo(1, (string)base.FindResource("common_On")),
				new YesOrNo(2, (string)base.FindResource("editOption_Key_option_HoldSwitch"))
			};
			this.SecPttBeep = new List<YesOrNo>
			{
				new YesOrNo(0, (string)base.FindResource("common_Off")),
				new YesOrNo(1, (string)base.FindResource("common_On"))
			};
			this.key_Select_VoiceEulize = new List<YesOrNo>
			{
				new YesOrNo(0, (string)base.FindResource("editOption_Key_option_VoiceEulize0")),
				new YesOrNo(1, (string)base.FindResource("editOption_Key_option_VoiceEulize1")),
				new YesOrNo(2, (string)base.FindResource("editOption_Key_option_VoiceEulize2"))
			};
			for (int i = 0; i < 82; i++)
			{
				this.channelNameList1.Add(new YesOrNo(i, "CH " + (i + 1)));
			}
			for (int i = 0; i < 15; i++)
			{
				this.channelNameList1.Add(new YesOrNo(i + 82, "CHS" + (i + 1)));
			}
			for (int i = 0; i < 82; i++)
			{
				this.channelNameListAll1.Add(new YesOrNo(i, "CH " + (i + 1)));
			}
			this.channelNameList.Add(new YesOrNo(0, (string)base.FindResource("common_None")));
			for (int i = 1; i < 98; i++)
			{
				this.channelNameList.Add(new YesOrNo(i, "CH " + i));
			}
			this.channelNameListAll.Add(new YesOrNo(0, (string)base.FindResource("common_None")));
			for (int i = 0; i < 82; i++)
			{
				this.channelNameListAll.Add(new YesOrNo(i, "CH " + (i + 1)));
			}
			for (int i = 0; i < 15; i++)
			{
				this.channelNameListAll.Add(new YesOrNo(i + 82, "CHS" + (i + 1)));
			}
			EditOption.languageSource = new List<Language>
			{
				new Language(0, (string)base.FindResource("main_menu_English")),
				new Language(1, (string)base.FindResource("main_menu_Japanese"))
			};
			this.radioSoruce = new List<YesOrNo>
			{
				new YesOrNo(0, (string)base.FindResource("common_Off")),
				new YesOrNo(1, (string)base.FindResource("common_On"))
			};
			this.startVoice = new List<YesOrNo>
			{
				new YesOrNo(0, (string)base.FindResource("common_Off")),
				new YesOrNo(1, (string)base.FindResource("common_On"))
			};
			this.batSave = new List<YesOrNo>
			{
				new YesOrNo(0, (string)base.FindResource("common_Off")),
				new YesOrNo(1, (string)base.FindResource("common_On"))
			};
			this.ownNameTx = new List<YesOrNo>
			{
				new YesOrNo(0, (string)base.FindResource("common_Off")),
				new YesOrNo(1, (string)base.FindResource("common_On"))
			};
			this.pcTimeCheck = new List<YesOrNo>
			{
				new YesOrNo(0, (string)base.FindResource("common_Off")),
				new YesOrNo(1, (string)base.FindResource("common_On"))
			};
			this.tab2SelectYesOrNo = new List<YesOrNo>
			{
				new YesOrNo(0, (string)base.FindResource("common_Off")),
				new YesOrNo(1, (string)base.FindResource("common_On"))
			};
			this.tab3SelectYesOrNo = new List<YesOrNo>
			{
				new YesOrNo(0, (string)base.FindResource("common_Off")),
				new YesOrNo(1, (string)base.FindResource("editoption_PTT")),
				new YesOrNo(1, (string)base.FindResource("editoption_Voice"))
			};
			this.tab4SelectYesOrNo = new List<YesOrNo>
			{
				new YesOrNo(0, (string)base.FindResource("common_Off")),
				new YesOrNo(1, "10" + (string)base.FindResource("editOption_AutoDim_Option")),
				new YesOrNo(1, "20" + (string)base.FindResource("editOption_AutoDim_Option")),
				new YesOrNo(1, "30" + (string)base.FindResource("editOption_AutoDim_Option")),
				new YesOrNo(1, "60" + (string)base.FindResource("editOption_AutoDim_Option"))
			};
			this.AudioCon = new List<YesOrNo>
			{
				new YesOrNo(0, (string)base.FindResource("common_UC")),
				new YesOrNo(1, (string)base.FindResource("common_UCID"))
			};
			this.RxAgc = new List<YesOrNo>
			{
				new YesOrNo(0, (string)base.FindResource("common_Off")),
				new YesOrNo(1, (string)base.FindResource("common_On"))
			};
			this.Alerm = new List<YesOrNo>
			{
				new YesOrNo(0, (string)base.FindResource("common_Off")),
				new YesOrNo(1, (string)base.FindResource("common_TONE_OFF")),
				new YesOrNo(2, (string)base.FindResource("common_TONE_ON"))
			};
			this.PriorMode = new List<YesOrNo>
			{
				new YesOrNo(0, (string)base.FindResource("common_Off")),
				new YesOrNo(1, (string)base.FindResource("common_FIXED")),
				new YesOrNo(2, (string)base.FindResource("common_SELECT"))
			};
			this.Beep = new List<YesOrNo>
			{
				new YesOrNo(0, (string)base.FindResource("common_Off")),
				new YesOrNo(1, "1"),
				new YesOrNo(2, "2"),
				new YesOrNo(3, "3"),
				new YesOrNo(4, "4"),
				new YesOrNo(5, "5"),
				new YesOrNo(6, "6"),
				new YesOrNo(7, "7"),
				new YesOrNo(8, "8"),
				new YesOrNo(9, "9"),
				new YesOrNo(10, "10"),
				new YesOrNo(11, "11"),
				new YesOrNo(12, "12"),
				new YesOrNo(13, "13"),
				new YesOrNo(14, "14"),
				new YesOrNo(15, "15"),
				new YesOrNo(16, "16"),
				new YesOrNo(17, (string)base.FindResource("bepp_flow"))
			};
			this.VoxMic = new List<YesOrNo>
			{
				new YesOrNo(0, (string)base.FindResource("common_level") + " 1"),
				new YesOrNo(0, (string)base.FindResource("common_level") + " 2"),
				new YesOrNo(0, (string)base.FindResource("common_level") + " 3"),
				new YesOrNo(0, (string)base.FindResource("common_level") + " 4"),
				new YesOrNo(0, (string)base.FindResource("common_level") + " 5"),
				new YesOrNo(0, (string)base.FindResource("common_level") + " 6"),
				new YesOrNo(0, (string)base.FindResource("common_level") + " 7"),
				new YesOrNo(0, (string)base.FindResource("common_level") + " 8"),
				new YesOrNo(0, (string)base.FindResource("common_level") + " 9"),
				new YesOrNo(0, (string)base.FindResource("common_level") + " 10")
			};
			this.SecPttCh = new List<YesOrNo>
			{
				new YesOrNo(0, (string)base.FindResource("common_None")),
				new YesOrNo(1, "1"),
				new YesOrNo(2, "2"),
				new YesOrNo(3, "3"),
				new YesOrNo(4, "4"),
				new YesOrNo(5, "5"),
				new YesOrNo(6, "6"),
				new YesOrNo(7, "7"),
				new YesOrNo(8, "8"),
				new YesOrNo(9, "9"),
				new YesOrNo(10, "10"),
				new YesOrNo(11, "11"),
				new YesOrNo(12, "12"),
				new YesOrNo(13, "13"),
				new YesOrNo(14, "14"),
				new YesOrNo(15, "15"),
				new YesOrNo(16, "16"),
				new YesOrNo(17, "17"),
				new YesOrNo(18, "18"),
				new YesOrNo(19, "19"),
				new YesOrNo(20, "20"),
				new YesOrNo(21, "21"),
				new YesOrNo(22, "22"),
				new YesOrNo(23, "23"),
				new YesOrNo(24, "24"),
				new YesOrNo(25, "25"),
				new YesOrNo(26, "26"),
				new YesOrNo(27, "27"),
				new YesOrNo(28, "28"),
				new YesOrNo(29, "29"),
				new YesOrNo(30, "30")
			};
			this.DirectChan = new List<YesOrNo>();
			for (int i = 1; i < 83; i++)
			{
				this.DirectChan.Add(new YesOrNo(i - 1, i + ""));
			}
			for (int i = 1; i < 16; i++)
			{
				this.DirectChan.Add(new YesOrNo(81 + i, "S" + i));
			}
			this.comboBox1.ItemsSource = EditOption.languageSource;
			this.comboBox2.ItemsSource = this.startDspSetSource;
			this.comboBox3.ItemsSource = this.radioSoruce;
			this.comboBox4.ItemsSource = this.startVoice;
			this.comboBox5.ItemsSource = this.batSave;
			this.comboBox6.ItemsSource = this.ownNameTx;
			this.comboBox7.ItemsSource = this.pcTimeCheck;
			this.comboBox8.ItemsSource = this.VoxDelay;
			this.comboBox10.ItemsSource = this.batSave;
			this.comboBox28.ItemsSource = this.key_Select_Item;
			this.comboBox29.ItemsSource = this.key_Select_Item;
			this.comboBox30.ItemsSource = this.key_Select_Item;
			this.comboBox31.ItemsSource = this.key_Select_Item;
			this.comboBox32.ItemsSource = this.key_Select_Item;
			this.comboBox33.ItemsSource = this.key_Select_Item;
			this.comboBox34.ItemsSource = this.key_Select_Item1;
			this.comboBox35.ItemsSource = this.key_Select_Item1;
			this.comboBox36.ItemsSource = this.key_Select_Item2;
			this.comboBox37.ItemsSource = this.key_Select_Item2;
			this.comboBox38.ItemsSource = this.key_Select_Item2;
			this.comboBox39.ItemsSource = this.key_Select_Item2;
			this.comboBox40.ItemsSource = this.key_Select_Item1;
			this.comboBox41.ItemsSource = this.key_Select_Item1;
			this.comboBox42.ItemsSource = this.key_Select_Item;
			this.comboBox43.ItemsSource = this.key_Select_Item;
			this.comboBox44.ItemsSource = this.key_Select_Item;
			this.comboBox45.ItemsSource = this.key_Select_Item;
			this.comboBox46.ItemsSource = this.AudioCon;
			this.comboBox47.ItemsSource = this.tab2SelectYesOrNo;
			this.comboBox48.ItemsSource = this.tab2SelectYesOrNo;
			this.comboBox49.ItemsSource = this.tab2SelectYesOrNo;
			this.comboBox50.ItemsSource = this.tab3SelectYesOrNo;
			this.comboBox51.ItemsSource = this.HoldSwitch;
			this.comboBox52.ItemsSource = this.tab2SelectYesOrNo;
			this.comboBox53.ItemsSource = this.SecPttBeep;
			this.comboBox54.ItemsSource = this.SecPttTime;
			this.comboBox55.ItemsSource = this.tab2SelectYesOrNo;
			this.comboBox56.ItemsSource = this.tab4SelectYesOrNo;
			this.comboBox57.ItemsSource = this.InMic;
			this.comboBox58.ItemsSource = this.InMic;
			this.comboBox59.ItemsSource = this.tab2SelectYesOrNo;
			this.comboBox60.ItemsSource = this.tab2SelectYesOrNo;
			this.comboBox61.ItemsSource = this.key_Select_VoiceEulize;
			this.comboBox63.ItemsSource = this.tab2SelectYesOrNo;
			this.comboBox62.ItemsSource = this.key_Select_VoiceEulize;
			this.comboBox64.ItemsSource = this.RxAgc;
			this.comboBox66.ItemsSource = this.tab2SelectYesOrNo;
			this.comboBox67.ItemsSource = this.tab2SelectYesOrNo;
			this.comboBox68.ItemsSource = this.Alerm;
			if (this.curData.SkyChOn == 1)
			{
				this.comboBox65.ItemsSource = this.channelNameList1;
			}
			else
			{
				this.comboBox65.ItemsSource = this.channelNameListAll1;
			}
			this.comboBox69.ItemsSource = this.PriorMode;
			this.comboBox70.ItemsSource = this.channelNameListAll;
			this.comboBox71.ItemsSource = this.Beep;
			this.comboBox72.ItemsSource = this.VoxMic;
			this.comboBox73.ItemsSource = this.SecPttCh;
			this.comboBox74.ItemsSource = this.DirectChan;
			Globals.all_Window[6].state = 1;
			this.comboBox71.Focus();
			this.comboBox9.ItemsSource = this.tab2SelectYesOrNo;
			this.comboBox11.ItemsSource = this.SecPttBeep;
			this.dockPanel1.DataContext = this.curData;
		}
		private void comboBox64_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
		}
		private void comboBox66_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (this.comboBox66.SelectedIndex == 1)
			{
				this.comboBox65.ItemsSource = this.channelNameList1;
			}
			else
			{
				this.comboBox65.ItemsSource = this.channelNameListAll1;
			}
			this.comboBox65.SelectedIndex = (int)this.curData.CurWorkChan;
		}
		private void Window_Closed(object sender, EventArgs e)
		{
		}
		private void button2_Click(object sender, RoutedEventArgs e)
		{
			Globals.functionData = this.curData;
			Globals.functionData.PcYear = (short)System.DateTime.Now.Year;
			Globals.functionData.PcMonth = (byte)System.DateTime.Now.Month;
			Globals.functionData.PcDay = (byte)System.DateTime.Now.Day;
			Globals.functionData.PcHour = (byte)System.DateTime.Now.Hour;
			Globals.functionData.PcMin = (byte)System.DateTime.Now.Minute;
			Globals.functionData.PcSec = (byte)System.DateTime.Now.Second;
			this.curData.MENU_ALERM = 0;
			this.curData.MENU_AUTO_DIM = 0;
			this.curData.MENU_COM_UC = 0;
			this.curData.MENU_ENCRY = 0;
			this.curData.MENU_GROUP = 0;
			this.curData.MENU_GROUP_D = 0;
			this.curData.MENU_MAIN_STATE = 0;
			this.curData.MENU_MONITOR = 0;
			this.curData.MENU_PRIORY = 0;
			this.curData.MENU_RECORD = 0;
			this.curData.MENU_RX_HISTORY = 0;
			this.curData.MENU_SCAN = 0;
			this.curData.MENU_SCAN_ADD = 0;
			this.curData.MENU_SEL_CALL = 0;
			this.curData.MENU_SEL_D = 0;
			this.curData.MENU_SKY_CH = 0;
			this.curData.MENU_TX_PWR = 0;
			this.curData.MENU_VOX_SEN = 0;
			int num = 1;
			foreach (SelectData current in this.ondata)
			{
				if (num == 1)
				{
					this.curData.MENU_COM_UC = current.Fid;
				}
				if (num == 2)
				{
					this.curData.MENU_ENCRY = current.Fid;
				}
				if (num == 3)
				{
					this.curData.MENU_SKY_CH = current.Fid;
				}
				if (num == 4)
				{
					this.curData.MENU_GROUP = current.Fid;
				}
				if (num == 5)
				{
					this.curData.MENU_GROUP_D = current.Fid;
				}
				if (num == 6)
				{
					this.curData.MENU_SEL_CALL = current.Fid;
				}
				if (num == 7)
				{
					this.curData.MENU_SEL_D = current.Fid;
				}
				if (num == 8)
				{
					this.curData.MENU_TX_PWR = current.Fid;
				}
				if (num == 9)
				{
					this.curData.MENU_MAIN_STATE = current.Fid;
				}
				if (num == 10)
				{
					this.curData.MENU_MONITOR = current.Fid;
				}
				if (num == 11)
				{
					this.curData.MENU_PRIORY = current.Fid;
				}
				if (num == 12)
				{
					this.curData.MENU_SCAN = current.Fid;
				}
				if (num == 13)
				{
					this.curData.MENU_SCAN_ADD = current.Fid;
				}
				if (num == 14)
				{
					this.curData.MENU_ALERM = current.Fid;
				}
				if (num == 15)
				{
					this.curData.MENU_RX_HISTORY = current.Fid;
				}
				if (num == 16)
				{
					this.curData.MENU_VOX_SEN = current.Fid;
				}
				if (num == 17)
				{
					this.curData.MENU_AUTO_DIM = current.Fid;
				}
				if (num == 18)
				{
					this.curData.MENU_RECORD = current.Fid;
				}
				num++;
			}
			this.Close();
		}
		private void button1_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}
		private void comboBox69_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (this.curData.PriorMode == 0 || this.curData.PriorMode == 2 || this.curData.PriorMode == 3)
			{
				this.comboBox70.IsEnabled = false;
			}
			else
			{
				this.comboBox70.IsEnabled = true;
			}
		}
		private void Grid_Loaded(object sender, RoutedEventArgs e)
		{
			if (this.curData.PriorMode == 0)
			{
				this.comboBox70.IsEnabled = false;
				return;
			}
			this.comboBox70.IsEnabled = true;
		}
		private void Window_Closing(object sender, CancelEventArgs e)
		{
			Globals.all_Window[6].state = 0;
		}
		private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			int selectedIndex = this.tabControl1.SelectedIndex;
			if (selectedIndex != 0)
			{
				if (selectedIndex != 1)
				{
					if (selectedIndex != 3)
					{
						return;
					}
					if (this.oldValue != 3)
					{
						this.comboBox28.Focus();
					}
					this.oldValue = 3;
					return;
				}
				else
				{
					if (this.oldValue != 1)
					{
						this.comboBox46.Focus();
					}
					this.oldValue = 1;
					return;
				}
			}
			else
			{
				if (this.oldValue != 0)
				{
					this.comboBox71.Focus();
				}
				this.oldValue = 0;
				return;
			}
		}
		private void setData(int fid, byte value)
		{
			switch (fid)
			{
			case 1:
				this.curData.MENU_COM_UC = value;
				return;
			case 2:
				this.curData.MENU_ENCRY = value;
				return;
			case 3:
				this.curData.MENU_SKY_CH = value;
				return;
			case 4:
				this.curData.MENU_GROUP = value;
				return;
			case 5:
				this.curData.MENU_GROUP_D = value;
				return;
			case 6:
				this.curData.MENU_SEL_CALL = value;
				return;
			case 7:
				this.curData.MENU_SEL_D = value;
				return;
			case 8:
				this.curData.MENU_TX_PWR = value;
				return;
			case 9:
				this.curData.MENU_MAIN_STATE = value;
				return;
			case 10:
				this.curData.MENU_MONITOR = value;
				return;
			case 11:
				this.curData.MENU_PRIORY = value;
				return;
			case 12:
				this.curData.MENU_SCAN = value;
				return;
			case 13:
				this.curData.MENU_SCAN_ADD = value;
				return;
			case 14:
				this.curData.MENU_ALERM = value;
				return;
			case 15:
				this.curData.MENU_RX_HISTORY = value;
				return;
			case 16:
				this.curData.MENU_VOX_SEN = value;
				return;
			case 17:
				this.curData.MENU_AUTO_DIM = value;
				return;
			case 18:
				this.curData.MENU_RECORD = value;
				return;
			default:
				return;
			}
		}
		private void button3_Click(object sender, RoutedEventArgs e)
		{
			if (this.listBox1.SelectedIndex >= 0)
			{
				SelectData item = (SelectData)this.listBox1.SelectedItem;
				this.offdata.Add(item);
				this.ondata.Remove(item);
				this.offdata.Sort();
				this.ondata.Sort();
				this.listBox1.ItemsSource = null;
				this.listBox2.ItemsSource = null;
				this.listBox1.ItemsSource = this.ondata;
				this.listBox2.ItemsSource = this.offdata;
				this.listBox1.SelectedIndex = 0;
			}
		}
		private void button4_Click(object sender, RoutedEventArgs e)
		{
			if (this.listBox2.SelectedIndex >= 0)
			{
				SelectData item = (SelectData)this.listBox2.SelectedItem;
				this.ondata.Add(item);
				this.offdata.Remove(item);
				this.offdata.Sort();
				this.listBox1.ItemsSource = null;
				this.listBox2.ItemsSource = null;
				this.listBox1.ItemsSource = this.ondata;
				this.listBox2.ItemsSource = this.offdata;
				this.listBox2.SelectedIndex = 0;
			}
		}
		private void comboBox8_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
		}
		private void comboBox65_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
		}
		private void comboBox34_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
		}
		private void comboBox70_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
		}
	}
}
