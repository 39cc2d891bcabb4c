/*
 * Holds the program's shared state as static fields and builds tables of where each contact, group
 * contact, message, channel, radio entry and encryption key sits in radio memory, with one
 * validity bit per record and eight records per validity byte. Each init_*Add method clears its
 * table; a zero argument starts empty, while a positive one derives validity from the current
 * data. convert and convert1 move channel data between the ChannelData and ChannelDataExtend
 * arrays. copy and copy1 snapshot and restore the editable collections, init_saveData hands them
 * to fileSave, and getCommLt and hasComm query serial port names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindowsFormsApplication1.domain;
using DcrWpf.domain;
using System.Windows;
using System.Windows.Controls;
using System.IO.Ports;
using DcrWpf;
using System.IO.MemoryMappedFiles;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// All members are static, so every caller shares one copy of this state, and a method that
    /// rebuilds a table replaces it for everyone.
    /// </summary>
    public class Globals
    {
        #region 全局变量

        public static List<DcrWpf.domain.YesOrNo> AttrSource;

        #endregion

        /// <summary>
        /// Assigns each live collection and settings object to the matching member of fileSave; it
        /// reads the globals at the time of the call, so call it after they are loaded or rebuilt.
        /// </summary>
        public static void init_saveData()
        {
            fileSave.channelDataExtends = channelDataExtends;
            fileSave.contactsDatas = contactsDatas;
            fileSave.functionData = functionData;
            fileSave.groupContactsDatas = groupContactsDatas;
            fileSave.msgDatas = msgDatas;
            fileSave.receGroups = receGroups;
            fileSave.enctyDatas1 = enctyDatas1;
            fileSave.publicEncty = publicEncty;
            fileSave.publicChannelData = publicChannelData;
        }

        /// <summary>
        /// Rebuilds validGroupContacts from the group contacts whose Name is not empty, numbering
        /// them 0, 1, 2 in list order whatever their position in groupContactsDatas, then always
        /// appends an entry named OFF with Id 255. Example: names A, empty, B give A=0, B=1, then
        /// OFF=255.
        /// </summary>
        public static void createValidGroupContact()
        {
            int key = 0;
            validGroupContacts.Clear();
            foreach (GroupContactsData item in groupContactsDatas)
            {
                if (!item.Name.Equals(""))
                {
                    ValidGroupContact vgc = new ValidGroupContact();
                    vgc.Name = item.Name;
                    vgc.Id = (byte)key;
                    validGroupContacts.Add(vgc);
                    vgc = null;
                    key++;
                }
            }
            ValidGroupContact vgc1 = new ValidGroupContact();
            vgc1.Name = "OFF";
            vgc1.Id = 255;
            validGroupContacts.Add(vgc1);
        }

        /// <summary>
        /// Returns the names reported by SerialPort.GetPortNames in the order it gives them; the
        /// list is empty when no ports are present.
        /// </summary>
        public static List<string> getCommLt()
        {
            string[] ports = SerialPort.GetPortNames();
            List<string> commList = new List<string>(ports);
            return commList;
        }

        /// <summary>
        /// Looks for an exact, case-sensitive match of commName among the current port names and
        /// stops at the first hit; the port list is read afresh on every call.
        /// </summary>
        public static bool hasComm(string commName)
        {
            bool found = false;
            string[] ports = SerialPort.GetPortNames();
            List<string> commList = new List<string>(ports);
            foreach (string item in commList)
            {
                if (item.Equals(commName))
                {
                    found = true;
                    break;
                }
            }
            return found;
        }
     
        public static DcrWpf.domain.FileSave oldData = new DcrWpf.domain.FileSave();

        /// <summary>
        /// Target of init_saveData, which assigns the live collections to its members.
        /// </summary>
        public static DcrWpf.domain.FileSave fileSave = new DcrWpf.domain.FileSave();

        public static Boolean isDataModify = false;


        /// <summary>
        /// byte与位的对应关系
        /// </summary>
        public static byte[] flagbyte = { 0x00, 0x01, 0x03, 0x07, 0x0f, 0x1f, 0x3f, 0x7f };

        /// <summary>
        /// 完整码型发送
        /// </summary>
        public static byte[] commSendProm = { 0x50, 0x52, 0x4f, 0x47, 0x52, 0x41, 0x4d };

        /// <summary>
        /// 完整码型的接收
        /// </summary>
        public static byte[] commReceProm = { 0x51, 0x58, 0X06 };

        /// <summary>
        /// 发送头文件
        /// </summary>
        public static byte[] commSendTitle = { 0x02 };

        public static byte[] commSendChanle = { 0x52, 0x00, 0x80, 0X00, 0x00, 0X10 };

        /// <summary>
        /// 发送结束
        /// </summary>
        public static byte[] commSendEnd = { 0x45, 0x4e, 0x44 };

        /// <summary>
        /// Id-to-position map rebuilt by init_contactsDataFind.
        /// </summary>
        public static List<ContactsDataFind> contactsDataFinds = new List<ContactsDataFind>();

        /// <summary>
        /// Address table for 1024 contact slots; init_ContactAdd fills it, and only the first 1000
        /// receive addresses when data is present.
        /// </summary>
        public static ContactAddress[] contactAddress_AR = new ContactAddress[1024];

        /// <summary>
        /// Address table for 104 message slots; init_MsgAdd gives addresses only to the first 100.
        /// </summary>
        public static MsgAddress[] msgAddress_AR = new MsgAddress[104];

        /// <summary>
        /// One entry per channel index 0–97, filled by init_ChannelAdd; convert reads its validity
        /// and scan flags.
        /// </summary>
        public static ChannelAddress[] chancaleAddress_AR = new ChannelAddress[98];

        /// <summary>
        /// Address table for 32 encryption keys, filled by init_EnctyAdd1 and read by
        /// init_publicEncty.
        /// </summary>
        public static EnctyAddress[] enctyAddress1_AR = new EnctyAddress[32];

        public static EnctyAddress[] enctyAddress2_AR = new EnctyAddress[32];

        /// <summary>
        /// Address table for 32 radio entries, filled by init_RadioAdd.
        /// </summary>
        public static RadioAddress[] radio_AR = new RadioAddress[32];

        /// <summary>
        /// Id-to-position map rebuilt by init_groupContactsDataFind.
        /// </summary>
        public static List<GroupContactsDataFind> groupContactsDataFind = new List<GroupContactsDataFind>();

        /// <summary>
        /// Address table for 256 group contact slots; init_GroupContactAdd addresses only the first
        /// 250 when data is present.
        /// </summary>
        public static GroupContactAddress[] groupContactAddress_AR = new GroupContactAddress[256];

        public static TitleData titleData = new TitleData();

        /// <summary>
        /// Live contact list; init_ContactAdd reads it and convert1 sets each entry's Note to its
        /// list index.
        /// </summary>
        public static List<ContactsData> contactsDatas = new List<ContactsData>();

        /// <summary>
        /// Snapshot filled by copy and read back by copy1.
        /// </summary>
        public static List<ContactsData> contactsDatasbak = new List<ContactsData>();

        /// <summary>
        /// Contacts with a non-empty Id, rebuilt by init_ContactAdd and indexed by
        /// init_contactsDataFind.
        /// </summary>
        public static List<ContactsData> writeContactsDatas = new List<ContactsData>();

        public static List<GroupContactsData> writeGroupContactsDatas = new List<GroupContactsData>();

        /// <summary>
        /// init_RadioAdd rebuilds this list from radioDataExtends, keeping only records with a
        /// Freq.
        /// </summary>
        public static List<RadioData> radioDatas = new List<RadioData>();

        public static List<RadioDataExtend> radioDataExtends = new List<RadioDataExtend>();

        public static List<GroupContactsData> groupContactsDatas = new List<GroupContactsData>();

        public static List<GroupContactsData> groupContactsDatasbak = new List<GroupContactsData>();

        public static ChannelData[] channelDatas = new ChannelData[98];

        public static ChannelData[] channelDatasbak = new ChannelData[98];

        /// <summary>
        /// Extended channel records 0–97, converted to and from channelDatas by convert and
        /// convert1; index 97 carries the values init_ChannelAdd copies into publicChannelData.
        /// </summary>
        public static ChannelDataExtend[] channelDataExtends = new ChannelDataExtend[98];

        public static ChannelDataExtend[] channelDataExtendsbak = new ChannelDataExtend[98];

        /// <summary>
        /// Text messages; init_MsgAdd marks slot i valid when entry i has a non-empty Test.
        /// </summary>
        public static List<MsgData> msgDatas = new List<MsgData>();

        public static List<MsgData> msgDatasbak = new List<MsgData>();

        public static List<EnctyData> encryptionDatas = new List<EnctyData>();

        public static FunctionData functionData = new FunctionData();

        /// <summary>
        /// Shared channel settings, filled by init_ChannelAdd from extended channel 97.
        /// </summary>
        public static PublicChannelData publicChannelData = new PublicChannelData();

        /// <summary>
        /// Encryption keys; init_EnctyAdd1 marks slot i valid when entry i has a non-empty EmgData.
        /// </summary>
        public static List<EnctyData> enctyDatas1 = new List<EnctyData>();

        public static List<EnctyData> enctyDatas1bak = new List<EnctyData>();

        /// <summary>
        /// Maps each entry of writeGroupContactsDatas to its position: NumData takes the entry's Id
        /// and Addr counts up from 0 in list order, stopping at the first null. It reflects the
        /// list as last rebuilt by init_GroupContactAdd with a positive length, so run that first.
        /// </summary>
        public static void init_groupContactsDataFind()
        {
            int addr = 0;
            groupContactsDataFind.Clear();
            foreach (GroupContactsData item in writeGroupContactsDatas)
            {
                if (item != null)
                {
                    GroupContactsDataFind x = new GroupContactsDataFind();
                    x.NumData = item.Id;
                    x.Addr = addr;
                    groupContactsDataFind.Add(x);
                    addr++;
                    x = null;
                }
                else
                {
                    break;
                }
            }
        }

        /// <summary>
        /// 地址是从0开始  电台数据的编号是从1-250
        /// </summary>
        public static void init_contactsDataFind()
        {
            // Same mapping for writeContactsDatas: Addr is the 0-based position in that list, so
            // the nth kept contact gets Addr n-1 whatever its Id; the scan stops at the first
            // null.
            int addr = 0;
            contactsDataFinds.Clear();
            foreach (ContactsData item in writeContactsDatas)
            {
                if (item != null)
                {
                    ContactsDataFind x = new ContactsDataFind();
                    x.NumData = item.Id;
                    x.Addr = addr;
                    addr++;
                    contactsDataFinds.Add(x);
                    x = null;
                }
                else
                {
                    break;

                }
            }
        }

        /// <summary>
        /// 每次打开电台时候，否则上次的结果会影响本次的结果
        /// 所有要进行清零   默认情况是打开串口进行发送     正常的为拷贝情况
        /// </summary>
        public static void init_ContactAdd(int lenght)
        {
            // Clears all 1024 entries first so nothing from a previous read survives; a negative
            // lenght matches neither branch below and leaves every entry null.
            Array.Clear(contactAddress_AR, 0, 1024);
            // flag is the validity byte offset; it is raised at every multiple of 8 starting with
            // i = 0, so slots 0–7 use 0x91A001, slots 8–15 use 0x91A002, and so on.
            int flag = 0;
            if (lenght > 0)
            {
                // Keeps only contacts whose Id is not the empty string; init_contactsDataFind
                // later numbers this list.
                writeContactsDatas.Clear(); 
                for (int i = 0; i < contactsDatas.Count-1; i++)
                {
                    if (!"".Equals(contactsDatas[i].Id)) writeContactsDatas.Add(contactsDatas[i]);
                }
                for (int i = 0; i < 1024; i++)
                {
                    if (i < 1000)
                    {
                        ContactAddress x = new ContactAddress();
                        // Each contact takes 0x40 bytes. Example i = 9: startAddress 0x900000 + 9
                        // × 0x40 = 0x900240, flag was raised at 0 and 8 so VailidAddress is
                        // 0x91A002, and a valid entry sets bit 2^(9 % 8) = 0x02.
                        x.startAddress = 0x900000 + (uint)i * 0x40;
                        if (i % 8 == 0) flag++;
                        x.VailidAddress = 0x91a000 + flag;

                        // Reads contactsDatas[i] for every i below 1000, so this branch needs at
                        // least 1000 entries in contactsDatas.
                        if (!"".Equals(contactsDatas[i].Id))
                        {
                            x.isVialid = 0x01;
                            x.VailidAddressBit = (byte)((int)Math.Pow(2, i % 8));
                        }
                        else
                        {
                            x.VailidAddressBit = 0x00;
                            x.isVialid = 0x0;
                        }
                        contactAddress_AR[i] = x;
                        x = null;
                    }
                    else
                    {
                        // Slots 1000–1023 get a default ContactAddress with no address or validity
                        // set.
                        ContactAddress x = new ContactAddress();
                        contactAddress_AR[i] = x;
                        x = null;                   
                    }
                }
            }

            // With no data the contact list is emptied and all 1024 slots get addresses and
            // validity byte offsets (up to 0x91A080) but no valid bits.
            if (lenght == 0)
            {
                contactsDatas.Clear();
                for (int i = 0; i < 1024; i++)
                {
                    ContactAddress x = new ContactAddress();
                    x.startAddress = 0x900000 + (uint)i * 0x40;
                    if (i % 8 == 0) flag++;
                    x.VailidAddress = 0x91A000 + flag;
                    contactAddress_AR[i] = x;
                    x = null;
                }
            }

        }

        /// <summary>
        /// 拷贝粘贴  数据恢复
        /// </summary>
        public static void copy()
        {
            // Copies the current channels, extended channels, group contacts, contacts, messages
            // and encryption keys into the bak collections element by element; copy1 restores them
            // the other way.
            int i = 0;
            Array.Clear(channelDatasbak, 0, 96);
            Array.Clear(channelDatasbak, 0, 96);
            // The bak lists are cleared first so a second snapshot replaces the first instead of
            // appending to it.
            groupContactsDatasbak.Clear();
            contactsDatasbak.Clear();
            msgDatasbak.Clear();
            enctyDatas1bak.Clear();
            foreach (ChannelData item in channelDatas)
            {
                // Arrays are copied index for index, so null channel slots stay null in the
                // snapshot.
                channelDatasbak[i] = item;
                i++;
            }
            i = 0;
            foreach (ChannelDataExtend item in channelDataExtends)
            {
                channelDataExtendsbak[i] = item;
                i++;
            }
            foreach (GroupContactsData item in groupContactsDatas)
            {
                groupContactsDatasbak.Add(item);
            }
            foreach (ContactsData item in contactsDatas)
            {
                contactsDatasbak.Add(item);
            }
            foreach (MsgData item in msgDatas)
            {
                msgDatasbak.Add(item);
            }
            foreach (EnctyData item in enctyDatas1)
            {
                enctyDatas1bak.Add(item);
            }
        }

        /// <summary>
        /// 拷贝粘贴  数据恢复
        /// </summary>
        public static void copy1()
        {
            // Reverses copy: the live collections are cleared and refilled from the bak
            // collections, so if copy never ran the live lists end up empty.
            int i = 0;
            Array.Clear(channelDatas, 0, 96);
            Array.Clear(channelDatas, 0, 96);
            groupContactsDatas.Clear();
            contactsDatas.Clear();
            msgDatas.Clear();
            enctyDatas1.Clear();

            foreach (ChannelData item in channelDatasbak)
            {
                channelDatas[i] = item;
                i++;
            }
            i = 0;
            foreach (ChannelDataExtend item in channelDataExtendsbak)
            {
                channelDataExtends[i] = item;
                i++;
            }
            foreach (GroupContactsData item in groupContactsDatasbak)
            {
                groupContactsDatas.Add(item);
            }
            foreach (ContactsData item in contactsDatasbak)
            {
                contactsDatas.Add(item);
            }
            foreach (MsgData item in msgDatasbak)
            {
                msgDatas.Add(item);
            }
            foreach (EnctyData item in enctyDatas1bak)
            {
                enctyDatas1.Add(item);
            }
        }



        /// <summary>
        /// Builds the 104-entry message address table. A zero length empties msgDatas first,
        /// leaving every slot invalid; otherwise a slot is valid when msgDatas has an entry at that
        /// index whose Test is not empty.
        /// </summary>
        public static void init_MsgAdd(int length)
        {
            if (length==0) msgDatas.Clear();
            Array.Clear(msgAddress_AR, 0, 104);
            int flag = 0;
            // Slots 100–103 get no address and are always invalid.
            for (int i = 0; i < 104; i++)
            {
                if (i > 99)
                {
                    MsgAddress x = new MsgAddress();
                    x.VailidAddressBit = 0x00;
                    x.isVialid = 0x0;
                    msgAddress_AR[i] = x ;
                    x = null;
                }
                else
                {
                    MsgAddress x = new MsgAddress();
                    // Messages are 0x100 bytes apart. Example i = 10: startAddress 0xa00800 +
                    // 0xA00 = 0xa01200; flag was raised at 0 and 8, so VailidAddress is 0xa00002,
                    // and a valid entry sets bit 2^(10 % 8) = 0x04.
                    x.startAddress = 0xa00800 + (uint)i * 0x100;
                    if (i % 8 == 0) flag++;
                    x.VailidAddress = 0xa00000 + flag;              
                    if (msgDatas.Count > i && !"".Equals(msgDatas[i].Test))
                    {
                        x.VailidAddressBit = (byte)((int)Math.Pow(2, i % 8));
                        x.isVialid = 0x01;
                    }
                    else
                    {
                        x.VailidAddressBit =0x00;
                        x.isVialid = 0x00;
                    }
                    msgAddress_AR[i] = x;
                    x = null;
                }
            }
        }

        /// <summary>
        /// 如果可用就添加进去  地址是从0开始
        /// </summary>
        public static void init_ChannelAdd(int flag)
        {
            // flag 0 starts empty and clears both channel arrays; any other value rebuilds
            // channelDatas from channelDataExtends through convert1, which also renumbers contact
            // and group contact Note values.
            if (flag == 0)
            {
                Array.Clear(channelDatas, 0, 97);
                Array.Clear(channelDataExtends, 0, 97);
            }
            else
            {
                Array.Clear(channelDatas, 0, 97);
                convert1();
            }
            Array.Clear(chancaleAddress_AR, 0, 97);
            // Unlike the contact tables, f is raised only from i = 8 on, so channels 0–7 share
            // validity byte 0x802000 and scan byte 0x802010. Example i = 17: startAddress 0x800000
            // + 17 × 0x40 = 0x800440, f = 2, giving 0x802002 and 0x802012 with bit 2^(17 % 8) =
            // 0x02.
            int f = 0;

            for (int i = 0; i < 98; i++)
            {
                ChannelAddress x = new ChannelAddress();
                x.startAddress = 0x800000 + (uint)i * 0x40;
                if (i % 8 == 0 && i != 0) f++;
                x.flag = i;
                x.VailidAddress = 0x802000 + f;
                x.ScanAddress = 0x802010 + f;
                // Validity and scan bits come from the extended records only when flag is exactly
                // 1; for other values the addresses are set but the bits keep their defaults.
                if (flag == 1)
                {
                    // A missing extended record leaves both bits of that channel cleared.
                    if (i < 98 && channelDataExtends[i] != null)
                    {
                        if (channelDataExtends[i].Vailid == 1)
                        {
                            x.isVialid = 1;
                            x.VailidAddressBit = (byte)(Math.Pow(2, i % 8));
                        }
                        else
                        {
                            x.VailidAddressBit = 0;
                            x.isVialid = 0;
                        }
                        if (channelDataExtends[i].ScanVailid == 1)
                        {
                            x.isScanVailid = 1;
                            x.ScanAddressBit = (byte)(Math.Pow(2, i % 8));
                        }
                        else
                        {
                            x.ScanAddressBit = 0;
                            x.isScanVailid = 0;
                        }
                    }
                    else
                    {
                        x.VailidAddressBit = 0;
                        x.ScanAddressBit = 0;
                    }
                }
                chancaleAddress_AR[i] = x;
                x = null;
            }

            //存储公共部分数据
            if (flag > 0 && channelDataExtends[97] != null)
            {
                // Index 97 supplies the settings shared by all channels. An empty U8_emgCode gives
                // ComEmgCode 0; any other text goes through byte.Parse, which throws on text that
                // is not a whole number from 0 to 255.
                publicChannelData.Power = channelDataExtends[97].Power;
                publicChannelData.Sel_cal = channelDataExtends[97].Sel_cal;
                publicChannelData.U16_rxUcCode = channelDataExtends[97].U16_rxUcCode;
                if("".Equals(channelDataExtends[97].U8_emgCode))
                     publicChannelData.ComEmgCode = 0;
                else
                     publicChannelData.ComEmgCode = byte.Parse(channelDataExtends[97].U8_emgCode);
                publicChannelData.ComEncypt = channelDataExtends[97].encypt;

            }
        }

        /// <summary>
        /// 判断地址是不是训号码可以
        /// </summary>
        public static void init_RadioAdd(int flag)
        {
            // flag 0 empties both radio lists and flag 1 rebuilds radioDatas from the extended
            // records; the 32 address entries are rebuilt in every case.
            if (flag == 0)
            {
                radioDatas.Clear();
                radioDataExtends.Clear();
            }
            Array.Clear(radio_AR, 0, 32);
            int look = 0;
            if (flag == 1)
            {
                radioDatas.Clear();
                // Reads radioDataExtends[0] to [31], so it needs at least 32 entries; records with
                // an empty or null Freq are skipped, so radioDatas can be shorter and its indexes
                // need not match slot numbers.
                for (int k = 0; k < 32; k++)
                {
                    RadioData x = new RadioData();
                    if (!"".Equals(radioDataExtends[k].Freq) && radioDataExtends[k].Freq != null)
                    {
                        x.Freq =  radioDataExtends[k].Freq;
                        x.Name = radioDataExtends[k].Name;
                        x.nop = radioDataExtends[k].nop;
                        x.Option = radioDataExtends[k].Option;
                        radioDatas.Add(x);
                    }
                    x = null;
                }
            }
            for (int i = 0; i < 32; i++)
            {
                RadioAddress x = new RadioAddress();

                // Entries are 0x40 apart from 0x840000; as with channels, look is raised only from
                // i = 8 on, so entries 0–7 use 0x842000 and 0x842010 and entries 24–31 use
                // 0x842003 and 0x842013.
                x.startAddress = 0x840000 + (uint)i * 0x40;
                if (i % 8 == 0 && i != 0) look++;
                x.VailidAddress = 0x842000 + look;
                x.ScanAddress = 0x842010 + look;

                if (flag==1)
                {
                    if (i < radioDataExtends.Count)
                    {
                        if (radioDataExtends[i].Vailid == 1)
                        {
                            x.isVialid = 1;
                            x.VailidAddressBit = (byte)(Math.Pow(2, i % 8));
                        }
                        else
                        {
                            x.isVialid = 0;
                            x.VailidAddressBit = 0;
                        }
                        if (radioDataExtends[i].ScanVailid == 1)
                        {
                            x.ScanAddressBit = (byte)(Math.Pow(2, i % 8));
                            x.isScanVailid = 1;
                        }
                        else
                        {
                            x.isScanVailid = 0;
                            x.ScanAddressBit = 0;
                        }
                    }
                    else
                    {
                        x.VailidAddressBit = 0;
                        x.ScanAddressBit = 0;
                    }
                }
                radio_AR[i] = x;
                x = null;
            }



        }


        /// <summary>
        /// 判断地址是不是训号码可以 若是可用的将信息加入对应的地址
        /// </summary>
        public static void init_EnctyAdd1(int lenght)
        {
            // A zero lenght empties enctyDatas1, so every key slot ends up invalid; otherwise a
            // slot is valid when enctyDatas1 has an entry at that index with a non-empty EmgData.
            if (lenght == 0) enctyDatas1.Clear();
            Array.Clear(enctyAddress1_AR, 0, 32);
            int b = 0;  //8位控制一个
            for (int i = 0; i < 32; i++)
            {
                EnctyAddress x = new EnctyAddress();
                // b is raised at i = 0, so keys 0–7 use validity byte 0xe01006 and keys 24–31 use
                // 0xe01009. Example i = 5: startAddress 0xe00000 + 5 × 0x40 = 0xe00140, bit 2^5 =
                // 0x20.
                x.startAddress = 0xe00000 + (uint)i * 0x40;
                if (i % 8 == 0) b++;
                x.VailidAddress = 0xe01005 + b;
                if (enctyDatas1.Count > i && !enctyDatas1[i].EmgData.Equals(""))
                {
                    x.isVialid = 0x01;
                    x.VailidAddressBit = (byte)((int)Math.Pow(2, i % 8));
                }
                else
                {
                    x.isVialid = 0x0;
                    x.VailidAddressBit = 0x00;
                }
                enctyAddress1_AR[i] = x;
                x = null;
            }
        }

        /// <summary>
        /// Named group contacts plus the OFF entry, rebuilt by createValidGroupContact.
        /// </summary>
        public static List<ValidGroupContact> validGroupContacts = new List<ValidGroupContact>();

        /// <summary>
        /// init_publicEncty stores the packed key validity bits in SelEncryptValid1.
        /// </summary>
        public static PublicEncty publicEncty = new PublicEncty();

        /// <summary>
        /// Packs the validity bits of the 32 key slots into one 32-bit value: byte j collects slots
        /// 8j to 8j+7, and since each slot adds a distinct power of two the sum acts as a bitwise
        /// OR. Run it after init_EnctyAdd1, as every entry of enctyAddress1_AR is read. Example:
        /// slots 0 and 9 valid give bytes 0x01, 0x02, 0, 0, which BitConverter turns into
        /// 0x00000201 on a little-endian machine.
        /// </summary>
        public static void init_publicEncty()
        {
            byte[] Vailid = new byte[4];
            for (int j = 0; j < 4; j++)
            {
                for (int i = 0; i < 8; i++) Vailid[j] = (byte)(Vailid[j] + enctyAddress1_AR[(8 * j) + i].VailidAddressBit);
            }

            publicEncty.SelEncryptValid1 = BitConverter.ToUInt32(Vailid, 0);

        }

        /// <summary>
        /// Receive group lists, handed to fileSave by init_saveData.
        /// </summary>
        public static List<ReceGroup> receGroups = new List<ReceGroup>();

        /// <summary>
        /// 判断地址是不是训号码可以 若是可用的将信息加入对应的地址
        /// </summary>
        public static void init_GroupContactAdd(int length)
        {
            // Same scheme as init_ContactAdd for group contacts: 250 addressed slots 0x40 apart
            // from 0x980000, validity bytes from 0x99a001 since flag is raised at i = 0. A
            // positive length reads groupContactsDatas[0] to [249] and needs 250 entries; zero
            // empties the list and addresses all 256 slots without valid bits; a negative value
            // leaves every entry null.
            Array.Clear(groupContactAddress_AR, 0, 256);
            int flag = 0;
            if (length > 0)
            {
                writeGroupContactsDatas.Clear();
                for (int i = 0; i < 250; i++)
                {
                    if (!"".Equals(groupContactsDatas[i].Id)) writeGroupContactsDatas.Add(groupContactsDatas[i]);
                }
                for (int i = 0; i < 256; i++)
                {
                    if (i < 250)
                    {
                        GroupContactAddress x = new GroupContactAddress();
                        // Example i = 20: startAddress 0x980000 + 20 × 0x40 = 0x980500, flag 3
                        // gives 0x99a003, and a valid entry sets bit 2^(20 % 8) = 0x10.
                        x.startAddress = 0x980000 + (uint)i  * 0x40;
                        if (i % 8 == 0) flag++;
                        x.VailidAddress = 0x99a000 + flag;
                        if (!"".Equals(groupContactsDatas[i].Id))
                        {
                            x.isVialid = 0x01;
                            x.VailidAddressBit = (byte)((int)Math.Pow(2, i % 8));
                        }
                        else
                        {
                            x.VailidAddressBit = 0x00;
                            x.isVialid = 0x0;
                        }
                        groupContactAddress_AR[i] = x;
                        x = null;
                    }
                    else
                    {
                        GroupContactAddress x = new GroupContactAddress();
                        groupContactAddress_AR[i] = x;
                        x = null;

                    }
                }
            }

            if (length == 0)
            {
                groupContactsDatas.Clear();
                for (int i = 0; i < 256; i++)
                {

                    GroupContactAddress x = new GroupContactAddress();
                    x.startAddress = 0x980000 + (uint)i * 0x40;
                    if (i % 8 == 0) flag++;
                    x.VailidAddress = 0x99a000 + flag;
                    groupContactAddress_AR[i] = x;
                    x = null;


                }
            }

        }

        /// <summary>
        /// Sorts the shared contactsDatas in place with the default comparer of ContactsData and
        /// returns that same list, so every other reader of contactsDatas sees the new order too.
        /// </summary>
        public static List<ContactsData> qlContactsData(List<ContactsData> link)
        {
            List<ContactsData> tesArry = new List<ContactsData>();
            contactsDatas.Sort();
            tesArry = contactsDatas;
            return tesArry;
        }

        /// <summary>
        /// 将信道数据转换成扩展数据
        /// </summary>
        /// <param name="channelType"></param>
        /// <param name="channelType1"></param>
        /// <param name="enctyType"></param>
        /// <param name="enctyType1"></param>
        /// <param name="name"></param>
        public static void convert(String channelType, String channelType1, String enctyType, String enctyType1, String name)
        {
            // Rebuilds all 98 extended channel records from channelDatas. Index 97 takes
            // channelType1 and, if its channel exists, the given name; indexes 0–96 take
            // channelType and their own name. A null channel still gets a record holding only
            // ChannelType.
            for (int i = 0; i < 98; i++)
            {
                ChannelDataExtend x = new ChannelDataExtend();
                if (i > 96) x.ChannelType = channelType1;
                else x.ChannelType = channelType;
                if (channelDatas[i] == null)
                {
                    channelDataExtends[i] = x;
                }
                else
                {
                    x.Dup = channelDatas[i].Dup;
                    x.com = channelDatas[i].com;
                    // A U8_emgCode of "255" forces encypt to 0; otherwise the channel's value is
                    // kept.
                    if ("255".Equals(channelDatas[i].U8_emgCode))
                        x.encypt = 0;
                    else
                        x.encypt = channelDatas[i].encypt;
                    x.Power = channelDatas[i].Power;
                    x.RxFreq = channelDatas[i].RxFreq;
                    x.Sel_cal = channelDatas[i].Sel_cal;
                    x.TxFreq = channelDatas[i].TxFreq;
                    if (i > 96)  x.U_16Name = name;
                    else x.U_16Name = channelDatas[i].U_16Name;
                    x.U16_rxUcCode = channelDatas[i].U16_rxUcCode;
                    x.U16_TxUcCode = channelDatas[i].U16_TxUcCode;
                    x.U8_emgCode = channelDatas[i].U8_emgCode;
                    x.u8_Nop = channelDatas[i].u8_Nop;
                    x.U8_nop = channelDatas[i].U8_nop;
                    x.U8_nop2 = channelDatas[i].U8_nop2;
                    x.U8_ovie = channelDatas[i].U8_ovie;
                    x.Wm_Nop = channelDatas[i].Wm_Nop;
                    // Validity and scan flags come from chancaleAddress_AR, so init_ChannelAdd
                    // must have filled that table first or this line meets a null entry.
                    x.Vailid = (byte)chancaleAddress_AR[i].isVialid;
                    x.ScanVailid = (byte)chancaleAddress_AR[i].isScanVailid;
                    channelDataExtends[i] = x;
                    x = null;
                }
            }
            // After the loop, index 14 always has both codes and encypt set to 0, whatever its
            // channel held.
            channelDataExtends[14].U16_rxUcCode = 0;
            channelDataExtends[14].U16_TxUcCode = 0;
            channelDataExtends[14].encypt = 0;
        }

        /// <summary>
        /// Reverse of convert: for each non-null extended record it creates a new ChannelData with
        /// the shared fields, leaving slots whose extended record is null untouched. It then sets
        /// each contact's and group contact's Note to its list index, so Note follows the current
        /// list order.
        /// </summary>
        public static void convert1()
        {
            for (int i = 0; i < 98; i++)
            {
                if (channelDataExtends[i] == null) continue;
                ChannelData x = new ChannelData();
                x.Dup = channelDataExtends[i].Dup;
                x.com = channelDataExtends[i].com;
                // Same "255" rule as in convert: that code forces encypt to 0.
                if ("255".Equals(channelDataExtends[i].U8_emgCode))
                    x.encypt = 0;
                else
                    x.encypt = channelDataExtends[i].encypt;
                x.Power = channelDataExtends[i].Power;
                x.RxFreq = channelDataExtends[i].RxFreq;
                x.Sel_cal = channelDataExtends[i].Sel_cal;
                x.TxFreq = channelDataExtends[i].TxFreq;
                x.U_16Name = channelDataExtends[i].U_16Name;
                x.U16_rxUcCode = channelDataExtends[i].U16_rxUcCode;
                x.U16_TxUcCode = channelDataExtends[i].U16_TxUcCode;
                x.U8_emgCode = channelDataExtends[i].U8_emgCode;
                x.U8_ovie = channelDataExtends[i].U8_ovie;
                channelDatas[i] = x;
                x = null;
            }
            for (short i = 0; i < contactsDatas.Count; i++)
            {
                if (contactsDatas[i] != null) contactsDatas[i].Note = i;
            }
            for (short i = 0; i < groupContactsDatas.Count; i++)
            {
                if (groupContactsDatas[i] != null) groupContactsDatas[i].Note = i;
            }
        }

        /// <summary>
        /// Fixed table of eight windows, keys 0–7 matched to their names.
        /// </summary>
        public static List<Windows> all_Window = new List<Windows>() { new Windows(0, "about", 0), 
        new Windows(1, "commsetting", 0), new Windows(2, "editChannelInfo", 0),
         new Windows(3, "editContact", 0), new Windows(4, "editEncty", 0), 
         new Windows(5, "editgroupcontact", 0), new Windows(6, "editoption", 0),
          new Windows(7, "editradio", 0)};
    }//end class
}
