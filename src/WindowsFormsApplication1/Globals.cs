/*
 * Holds the programmer's whole in-memory state as static fields and maps each record slot to a
 * device memory address plus a valid-flag byte and bit. Edits live in the working lists and
 * arrays. The init_*Add methods rebuild the address tables from them: startAddress is a base plus
 * the index times the record size, and the valid bits of eight slots share one flag byte. convert
 * and convert1 translate between channelDatas and channelDataExtends, copy and copy1 save and
 * restore the *bak collections, and the two find methods index the write lists that
 * init_ContactAdd and init_GroupContactAdd build. The serial-port helpers only read the port names
 * the system reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using DcrWpf.domain;

namespace WindowsFormsApplication1
{
    public class Globals
    {       
        public static FileSave oldData = new FileSave();
      
        /// <summary>
        /// Gets the current collections from init_saveData. That method sets only the members it
        /// lists, so the others keep whatever they held before.
        /// </summary>
        public static FileSave fileSave = new FileSave();
       
        public static bool isDataModify = false;

        public static byte[] flagbyte = { 0, 0x01, 0x03, 0x07, 0x0f, 0x1f, 0x3f, 0x7f };

        public static byte[] commSendProm = { 0X50, 0X52, 0X4f, 0X47, 0x52, 0X41, 0X4d };

        public static byte[] commReceProm = { 0X51, 0X58, 0X06 };

        public static byte[] commSendTitle = { 0X02 };

        public static byte[] commSendChannel = { 82, 0, 128, 0, 0, 16 };

        public static byte[] commSendEnd = { 0X45, 0X4E, 0X44 };

        public static List<domain.ContactsDataFind> contactsDataFinds = new List<domain.ContactsDataFind>();

        /// <summary>
        /// One slot per contact record. When contacts exist, init_ContactAdd gives addresses to
        /// slots 0–999 and leaves 1000–1023 as bare objects.
        /// </summary>
        public static domain.ContactAddress[] contactAddress_AR = new domain.ContactAddress[1024];

        /// <summary>
        /// init_MsgAdd gives valid bits only to slots 0–99; slots 100–103 keep zero bits and
        /// addresses past the last message.
        /// </summary>
        public static domain. MsgAddress[] msgAddress_AR = new domain.MsgAddress[104];

        /// <summary>
        /// One slot per channel: 0–96 are the regular channels and 97 the common channel.
        /// </summary>
        public static domain.ChannelAddress[] channelAddress_AR = new domain.ChannelAddress[98];

        public static domain.EnctyAddress[] enctyAddress1_AR = new domain.EnctyAddress[32];

        public static domain.EnctyAddress[] enctyAddress2_AR = new domain.EnctyAddress[32];

        public static domain.RadioAddress[] radio_AR = new domain.RadioAddress[32];

        public static List<domain.GroupContactsDataFind> groupContactsDataFind = new List<domain.GroupContactsDataFind>();

        /// <summary>
        /// When groups exist, init_GroupContactAdd gives addresses to slots 0–249 and leaves
        /// 250–255 as bare objects.
        /// </summary>
        public static domain.GroupContactAddress[] groupContactAddress_AR = new domain.GroupContactAddress[256];

        public static domain.TitleData titleData = new domain.TitleData();

        public static List<domain.ContactsData> contactsDatas = new List<domain.ContactsData>();
        public static List<domain.ContactsData> contactsDatasbak = new List<domain.ContactsData>();

        // 写入联系人
        public static List<domain.ContactsData> writeContactsDatas = new List<domain.ContactsData>();

        public static List<domain.GroupContactsData> writeGroupContactsDatas = new List<domain.GroupContactsData>();
        public static List<domain.RadioData> radioDatas = new List<domain.RadioData>();

        public static List<domain.RadioDataExtend> radioDataExtends = new List<domain.RadioDataExtend>();

        public static List<domain.GroupContactsData> groupContactsDatas = new List<domain.GroupContactsData>();
        public static List<domain.GroupContactsData> groupContactsDatasbak = new List<domain.GroupContactsData>();

        /// <summary>
        /// Indices 0–96 hold the regular channels and 97 the common channel.
        /// </summary>
        public static domain.ChannelData[] channelDatas = new domain.ChannelData[98];
        public static domain.ChannelData[] channelDatasbak = new domain.ChannelData[98];

        /// <summary>
        /// Index 97 is the common channel: convert gives it channelType1 and the name argument, and
        /// init_ChannelAdd copies its settings into publicChannelData.
        /// </summary>
        public static domain.ChannelDataExtend[] channelDataExtends = new domain.ChannelDataExtend[98];
        public static domain.ChannelDataExtend[] channelDataExtendsbak = new domain.ChannelDataExtend[98];

        public static List<domain.MsgData> msgDatas = new List<domain.MsgData>();
        public static List<domain.MsgData> msgDatasbak = new List<domain.MsgData>();
        // 加密数据表
        public static List<domain.EnctyData> encryptionDatas = new List<domain.EnctyData>();

        public static List<DcrWpf.domain.YesOrNo> AttrSource;
     

    public static domain.FunctionData functionData = new domain.FunctionData();

        public static domain.PublicChannelData publicChannelData = new domain.PublicChannelData();
        // 公共配置--加密数据库；
        public static List<domain.EnctyData> enctyDatas1 = new List<domain.EnctyData>();
        public static List<domain.EnctyData> enctyDatas1bak = new List<domain.EnctyData>();

        // 静态加密组；
        public static List<DcrWpf.domain.ValidGroupContact> validGroupContacts = new List<DcrWpf.domain.ValidGroupContact>();


        public static DcrWpf.domain.PublicEncty publicEncty = new DcrWpf.domain.PublicEncty();
        public static List<DcrWpf.domain.ReceGroup> receGroups = new List<DcrWpf.domain.ReceGroup>() { };

        /// <summary>
        /// Assigns the live channel, contact, group, message, receive-group and encryption
        /// collections and the function and public settings to fileSave so it reflects the current
        /// edit state.
        /// </summary>
        public static void init_saveData()
        {
            // 信道配置文件
            fileSave.channelDataExtends = Globals.channelDataExtends;

            fileSave.contactsDatas = Globals.contactsDatas;
            fileSave.functionData = Globals.functionData;
            fileSave.groupContactsDatas = Globals.groupContactsDatas;
            fileSave.msgDatas = Globals.msgDatas;

            fileSave.receGroups = Globals.receGroups;
            fileSave.enctyDatas1 = Globals.enctyDatas1;

            fileSave.publicEncty = Globals.publicEncty;
            fileSave.publicChannelData = Globals.publicChannelData;

        }
        
        // 用户做下拉选择列表；
        public static void createValidGroupContact()
        {
            // Ids count only the named groups, not their list positions. If groups 0 and 2 have
            // names and group 1 is empty, they get ids 0 and 1.
            int i = 0;
            // Clears the list first, so repeated calls rebuild it rather than append to it.
            validGroupContacts.Clear();

            DcrWpf.domain.ValidGroupContact temp;
            foreach (domain.GroupContactsData validGroupContact in Globals.groupContactsDatas)
            {
                // A group whose Name is null would throw here, because Equals is called on the
                // Name itself.
                if (!validGroupContact.Name.Equals(""))
                {
                    temp = new DcrWpf.domain.ValidGroupContact();

                    temp.Name = validGroupContact.Name;
                    temp.Id = (byte)i;

                    Globals.validGroupContacts.Add(temp);
                    temp = null;
                    i++;

                }
            }
            // The OFF choice is always added last with id 255, after every named group.
            DcrWpf.domain.ValidGroupContact off = new DcrWpf.domain.ValidGroupContact();
            off.Name = "OFF";
            off.Id = (byte)255;
            Globals.validGroupContacts.Add(off);
        }
        /// <summary>
        /// Returns whatever names SerialPort.GetPortNames reports at call time, in the order it
        /// gives them.
        /// </summary>
        public static List<string> getCommLt()
        {
            string[] portLt = SerialPort.GetPortNames();
            List<string> ports = new List<string>(portLt);
            return ports;
        }
        /// <summary>
        /// Compares with string.Equals, so the name must match exactly, case included; an empty
        /// port list returns false.
        /// </summary>
        public static bool hasComm(string commName)
        {
            bool b = false;
            string[] portLt = SerialPort.GetPortNames();
            List<string> ports = new List<string>(portLt);
            foreach (string port in ports)
            {
                if (port.Equals(commName))
                {
                    b = true;
                    break;
                }
            }
            return b;
        }

        /// <summary>
        /// Relies on init_GroupContactAdd having filled writeGroupContactsDatas. Each group Id is
        /// paired with its ordinal position 0, 1, 2…, not a memory address, and the scan stops at
        /// the first null entry.
        /// </summary>
        public static void init_groupContactsDataFind()
        {
            int addr = 0;
            Globals.groupContactsDataFind.Clear();
            // 地址索引
            domain.GroupContactsDataFind temp;
            // Each call clears groupContactsDataFind first, so the index always mirrors the
            // current write list.
            foreach (domain.GroupContactsData group in Globals.writeGroupContactsDatas)
            {
                if (group != null)
                {
                    temp = new domain.GroupContactsDataFind();
                    temp.NumData = group.Id;
                    temp.Addr = addr;
                    Globals.groupContactsDataFind.Add(temp);
                    addr++;
                    temp = null;
                }
                else
                {
                    break;
                }

            }
        }
        /// <summary>
        /// 读视图 联系人地址索引表
        /// </summary>
        public static void init_contactsDataFind()
        {
            // Addr is a running counter, so the third non-null contact in writeContactsDatas gets
            // Addr 2.
            int addr = 0;

            Globals.contactsDataFinds.Clear();
            // 地址索引
            domain.ContactsDataFind temp;
            foreach (domain.ContactsData contact in Globals.writeContactsDatas)
            {
                if (contact != null)
                {
                    temp = new domain.ContactsDataFind();
                    temp.NumData = contact.Id;
                    temp.Addr = addr;
                    addr++;
                    Globals.contactsDataFinds.Add(temp);
                    temp = null;
                }
                else
                {
                    break;
                }

            }
        }

        /// <summary>
        /// length &gt; 0 rebuilds the write list and the valid flags from contactsDatas. length ==
        /// 0 clears contactsDatas and lays out the addresses with no valid bits. A negative value
        /// only empties the address table.
        /// </summary>
        public static void init_ContactAdd(int length)
        {
            Array.Clear(Globals.contactAddress_AR, 0, 1024);
            int tem = (int)0;
            if (length > 0)
            {
                Globals.writeContactsDatas.Clear();
                // Keeps only entries whose Id is not the empty string, so writeContactsDatas is a
                // compacted list whose positions can differ from the slot indices.
                for (int i = 0; i < Globals.contactsDatas.Count; i++)
                {
                    if (!"".Equals(Globals.contactsDatas[i].Id))
                        Globals.writeContactsDatas.Add(Globals.contactsDatas[i]);
                }

                // Reads contactsDatas[i] for every i below 1000, so the list must hold at least
                // 1000 entries on this path or indexing throws.
                for (int i = 0; i < 1024; i++)
                {
                    if (i < 1000)
                    {
                        domain.ContactAddress temp = new domain.ContactAddress();
                        // Each contact record takes 64 bytes: slot 3 starts at 9437184 + 192 =
                        // 9437376.
                        temp.startAddress = (uint)(9437184 + i * 64);

                        // tem goes up at slots 0, 8, 16…, so each flag byte covers eight slots and
                        // the first byte used is base + 1. Slot 10 reads 9543682 with bit 2^2 = 4,
                        // and slot 999 reads 9543805 with bit 128.
                        if (i % 8 == 0)
                            tem++;
                        temp.ValidAddress = (int)(9543680 + tem);
                        if (!"".Equals(Globals.contactsDatas[i].Id))
                        {
                             
                            temp.isValid = 1;
                            temp.ValidAddressBit = (byte)Math.Pow(2, (i % 8));
                        }
                        else
                        {
                            temp.ValidAddressBit = 0;
                            temp.isValid = 0;
                        }

                        Globals.contactAddress_AR[i] = temp;
                        temp = null;
                    }
                    else
                    {
                        domain.ContactAddress temp = new domain.ContactAddress();
                        Globals.contactAddress_AR[i] = temp;
                        temp = null;
                    }
                }
            }
            // On this path no valid bits are set, and all 1024 slots get addresses, including
            // 1000–1023.
            if (length == 0)
            {
                Globals.contactsDatas.Clear();
                for (int i = 0; i < 1024; i++)
                {
                    domain.ContactAddress temp = new domain.ContactAddress();
                    temp.startAddress = (uint)(9437184+i*64);
                    if (i % 8 == 0)
                            tem++;
                    temp.ValidAddress = (int)(9543680+tem);
                    Globals.contactAddress_AR[i] = temp;
                    temp = null;
                }
            }
        }


        /// <summary>
        /// Saves the current channels, channel extensions, groups, contacts, messages and
        /// encryption entries into the *bak collections for copy1 to restore. It adds the same
        /// element references, not new records.
        /// </summary>
        public static void copy()
        {
            int i = (int)0;
            Array.Clear(Globals.channelDatasbak, 0, 98);
            Array.Clear(Globals.channelDatasbak, 0, 98);
            Globals.groupContactsDatasbak.Clear();
            Globals.contactsDatasbak.Clear();
            Globals.msgDatasbak.Clear();
            Globals.enctyDatas1bak.Clear();
            foreach (domain.ChannelData channel in Globals.channelDatas)
            {
                Globals.channelDatasbak[i] = channel;
                i++;
            }
            i = 0;
            // channelDataExtendsbak is not cleared first, but all 98 positions are overwritten
            // here.
            foreach (domain.ChannelDataExtend channel in Globals.channelDataExtends)
            {
                Globals.channelDataExtendsbak[i] = channel;
                i++;
            }
            foreach (domain.GroupContactsData groupContact in Globals.groupContactsDatas)
            {
                Globals.groupContactsDatasbak.Add(groupContact);
            }
            foreach (domain.ContactsData contact in Globals.contactsDatas)
            {
                Globals.contactsDatasbak.Add(contact);
            }
            foreach (domain.MsgData msg in Globals.msgDatas)
            {
                Globals.msgDatasbak.Add(msg);
            }
            foreach (domain.EnctyData enctyData in Globals.enctyDatas1)
            {
                Globals.enctyDatas1bak.Add(enctyData);
            }
        }
        /// <summary>
        /// Mirror of copy: clears the working collections and refills them from the *bak ones,
        /// undoing edits made since the last copy.
        /// </summary>
        public static void copy1()
        {
            int i = (int)0;
            Array.Clear(Globals.channelDatas, 0, 98);
            Array.Clear(Globals.channelDatas, 0, 98);
            Globals.groupContactsDatas.Clear();
            Globals.contactsDatas.Clear();
            Globals.msgDatas.Clear();
            Globals.enctyDatas1.Clear();
            foreach (domain.ChannelData channel in Globals.channelDatasbak)
            {
                Globals.channelDatas[i] = channel;
                i++;
            }
            i = 0;
            foreach (domain.ChannelDataExtend channel in Globals.channelDataExtendsbak)
            {
                Globals.channelDataExtends[i] = channel;
                i++;
            }

            foreach (domain.GroupContactsData groupContact in Globals.groupContactsDatasbak)
            {
                Globals.groupContactsDatas.Add(groupContact);
            }
            foreach (domain.ContactsData contact in Globals.contactsDatasbak)
            {
                Globals.contactsDatas.Add(contact);
            }
            foreach (domain.MsgData msg in Globals.msgDatasbak)
            {
                Globals.msgDatas.Add(msg);
            }
            foreach (domain.EnctyData enctyData in Globals.enctyDatas1bak)
            {
                Globals.enctyDatas1.Add(enctyData);
            }
        }




            /// <summary>
            /// 预置消息数相关
            /// </summary>
        public static void init_MsgAdd(int length)
        {
            // length == 0 empties the message list first, so every slot comes out invalid. Any
            // other value keeps the list and flags its entries.
            if (length == 0)
            {
                Globals.msgDatas.Clear();
            }
            Array.Clear(Globals.msgAddress_AR, 0, 104);
            int tem = (int)0;
            for (int i = 0; i < 104; i++)
            {
                if (i > 99)
                {
                    domain.MsgAddress temp = new domain.MsgAddress();
                    // Past the last message, so that sorting leaves slot 0 first when none is valid.
                    temp.startAddress = (uint)(10487808 + i * 256);
                    temp.ValidAddressBit = 0;
                    temp.isValid = 0;

                    Globals.msgAddress_AR[i] = temp;
                    temp = null;

                }
                else
                {
                    domain.MsgAddress temp = new domain.MsgAddress();
                    // Message records take 256 bytes. Slot 12 starts at 10487808 + 3072 =
                    // 10490880, uses flag byte 10485762 (tem = 2) and bit 2^4 = 16.
                    temp.startAddress = (uint)(10487808 + i * 256);

                    if (i % 8 == 0)
                        tem++;
                    temp.ValidAddress = (int)(10485760 + tem);
                    // The Count test lets a list shorter than 100 work: slots past its end are
                    // simply marked invalid.
                    if (Globals.msgDatas.Count > i && !"".Equals(Globals.msgDatas[i].Test))
                    {
                        temp.ValidAddressBit = (byte)Math.Pow(2, (i % 8));
                        temp.isValid = 1;
                    }
                    else
                    {
                        temp.ValidAddressBit = 0;
                        temp.isValid = 0;
                    }
                    Globals.msgAddress_AR[i] = temp;
                    temp = null;
                }
            }

        }


        /// <param name="flag">0：删除所有 1:修改后</param>
        public static void init_ChannelAdd(int flag)
        {
            // flag 0 wipes both channel arrays. Any other value rebuilds channelDatas from
            // channelDataExtends through convert1, but only flag 1 sets valid and scan bits.
            if (flag == 0)
            {
                Array.Clear(Globals.channelDatas, 0, 98);
                Array.Clear(Globals.channelDataExtends, 0, 98);
            }
            else {
                Array.Clear(Globals.channelDatas, 0, 98);
                convert1();
            }
                       
            Array.Clear(Globals.channelAddress_AR, 0, 98);
            int tem = (int)0;
            for (int i = 0; i < 98; i++)
            {
                domain.ChannelAddress temp = new domain.ChannelAddress();
                temp.startAddress = (uint)(8388608 + i * 64);
                // Unlike the contact table, tem skips i = 0, so slots 0–7 share byte 8396800 and
                // slots 8–15 share 8396801.
                if ((i % 8 == 0) && (i != 0))
                    tem++;
                temp.flag = i;

                temp.ValidAddress = (int)(8396800 + tem);
                // The scan flags sit 16 bytes above the valid flags. Slot 13 uses valid byte
                // 8396801, scan byte 8396817 and bit 2^5 = 32.
                temp.ScanAddress = (int)(8396816 + tem);
                if (flag == 1)
                {
                    // Null extensions get zero bits.
                    if (Globals.channelDataExtends[i] != null)
                    {
                        if (Globals.channelDataExtends[i].Vailid == 1)
                        {
                            temp.isValid = 1;                          

                            temp.ValidAddressBit = (byte)Math.Pow(2, i % 8);
                        }
                        else
                        {
                            temp.ValidAddressBit = 0;
                            temp.isValid = 0;
                        }
                        if (Globals.channelDataExtends[i].ScanVailid == 1)
                        {
                            temp.isScanValid = 1;
                            temp.ScanAddressBit = (byte)Math.Pow(2, i % 8);
                    }
                    else
                    {
                        temp.ScanAddressBit = 0;
                        temp.isScanValid = 0;
                    }
                    }
                    else
                    {
                        temp.ValidAddressBit = 0;
                        temp.ScanAddressBit = 0;
                    }
                }
                Globals.channelAddress_AR[i] = temp;
                temp = null;
            }
            // Fires for any positive flag. An empty emergency code becomes 0; any other text goes
            // through byte.Parse, which throws if it is not a number from 0 to 255.
            if (flag > 0 && channelDataExtends[97] != null)
            {
                publicChannelData.Power = channelDataExtends[97].Power;
                publicChannelData.Sel_cal = channelDataExtends[97].Sel_cal;
                publicChannelData.U16_rxUcCode = channelDataExtends[97].U16_rxUcCode;
                if ("".Equals(channelDataExtends[97].U8_emgCode))
                    publicChannelData.ComEmgCode = 0;
                else
                    publicChannelData.ComEmgCode =byte.Parse(channelDataExtends[97].U8_emgCode);
                publicChannelData.ComEncypt = channelDataExtends[97].encypt;
            }

        }

        // 电台区域；
        public static void init_RadioAdd(int flag)
        {
            if (flag == 0)
            {
                radioDatas.Clear();
                radioDataExtends.Clear();
            }
            Array.Clear(Globals.radio_AR, 0, 32);
            int tem = (int)0;
            /* 
             *  发送时，发送radioDatas
             *  接收时，接收radioDataExtends,重新生成radioDatas
             *  flag = 0 ,数据清除，或者是新建
             *  flag = 1 ,数据写入,radioDataExtends--》radioDatas
             * 
            先生成radioDatas
             */
            if (flag == 1)
            {
                // radioDatas is compacted: if extension 0 has no frequency and extension 1 has
                // one, radioDatas[0] holds slot 1. The loop indexes radioDataExtends up to 31, so
                // it must hold 32 entries here.
                radioDatas.Clear();

                for (int i = 0; i < 32; i++)
                {
                    domain.RadioData temp;
                    // The null test is needed because "".Equals(null) is false, so a null Freq
                    // would otherwise pass the first check.
                    if (!"".Equals(radioDataExtends[i].Freq) && radioDataExtends[i].Freq != null)
                    {
                        temp = new domain.RadioData();
                        temp.Freq = radioDataExtends[i].Freq;
                        temp.Name = radioDataExtends[i].Name;
                        temp.nop = radioDataExtends[i].nop;
                        temp.Option = radioDataExtends[i].Option;
                        radioDatas.Add(temp);                        
                    }
                    temp = null;
                }
            }
            for (int i = 0; i < 32; i++)
            {
                domain.RadioAddress temp = new domain.RadioAddress();
                temp.startAddress = (uint)(8650752 +  i * 64);
                // As with channels, tem skips i = 0. Slot 20 uses valid byte 8658946, scan byte
                // 8658962 (16 higher) and bit 2^4 = 16.
                if ((i % 8 == 0)  && (i != 0))
                    tem++;                
                temp.ValidAddress = (int)(8658944 + tem);
                temp.ScanAddress = (int)(8658960 + tem);
                if (flag == 1)
                {
                    // Slots beyond the extension list get zero valid and scan bits.
                    if(i < radioDataExtends.Count)
                    {
                        if (radioDataExtends[i].Vailid == 1)
                        {                       
                            temp.isValid = 1;
                            temp.ValidAddressBit = (byte)Math.Pow(2, (i % 8));
                        }
                        else
                        {
                            temp.isValid = 0;
                            temp.ValidAddressBit =0;
                        }
                        if (radioDataExtends[i].ScanVailid == 1)
                        {
                            temp.ScanAddressBit = (byte)Math.Pow(2, (i % 8));
                            temp.isScanValid = 1;
                        }
                        else
                        {
                            temp.isScanValid = 0;
                            temp.ScanAddressBit = 0;
                        }
                    }
                    else
                    {
                        temp.ValidAddressBit = 0;
                        temp.ScanAddressBit = 0;
                    }

                
                }
                Globals.radio_AR[i] = temp;
                temp = null;
            }
        }


        /// <summary>
        /// length == 0 empties enctyDatas1 so every slot comes out invalid. Otherwise an entry is
        /// valid when it exists and its EmgData is not empty.
        /// </summary>
        public static void init_EnctyAdd1(int length)
        {
            if (length == 0)
            {
                Globals.enctyDatas1.Clear();
            }
            Array.Clear(Globals.enctyAddress1_AR, 0, 32);
            int tem = (int)0;
            for (int i = 0; i < 32; i++)
            {
                domain.EnctyAddress temp = new domain.EnctyAddress();
                temp.startAddress = (uint)(14680064 + (i)*64);
                // tem starts counting at i = 0, so slot 17 uses byte 14684165 + 3 = 14684168 and
                // bit 2^1 = 2.
                if (i % 8 == 0)
                    tem++;
                temp.ValidAddress = (int)(14684165 + tem);

                if (Globals.enctyDatas1.Count > i && !Globals.enctyDatas1[i].EmgData.Equals(""))
                {
                    temp.isValid = 1;
                    temp.ValidAddressBit = (byte)Math.Pow(2, (i % 8));
                }
                else
                {
                    temp.isValid = 0;
                    temp.ValidAddressBit = 0;
                }
                Globals.enctyAddress1_AR[i] = temp;
                temp = null;
            }
        }


        /// <summary>
        /// Needs init_EnctyAdd1 to run first; null slots in enctyAddress1_AR would throw. Byte i
        /// sums the bits of slots 8i to 8i+7. Each bit is a distinct power of two, so the sum
        /// equals their OR.
        /// </summary>
        public static void init_publicEncty()
        {
            byte[] byteAdd = new byte[4];            
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 8; j++)
                    byteAdd[i] = (byte)(byteAdd[i] + Globals.enctyAddress1_AR[8 * i + j].ValidAddressBit);
            }
            // BitConverter uses the machine byte order, little-endian on common Windows hardware,
            // so slot k becomes bit k. If slots 0 and 9 are valid, the bytes are 1 and 2 and the
            // result is 513.
            Globals.publicEncty.SelEncryptValid1 = BitConverter.ToUInt32(byteAdd, 0);
        }

        /// <summary>
        /// 组呼组
        /// </summary>
        public static void init_GroupContactAdd(int length)
        {
            Array.Clear(Globals.groupContactAddress_AR, 0, 256);
            int tem = (int)0;
            // Reads groupContactsDatas[i] for i up to 249, so that list must hold at least 250
            // entries when length > 0.
            if (length > 0)
            {
                Globals.writeGroupContactsDatas.Clear();  
                for (int i = 0; i < 250; i++)
                {
                    if(!"".Equals(Globals.groupContactsDatas[i].Id))
                        Globals.writeGroupContactsDatas.Add(Globals.groupContactsDatas[i]);
                }

                for (int i = 0; i < 256; i++)
                {
                    if (i < 250)
                    {
                        domain.GroupContactAddress temp = new domain.GroupContactAddress();
                        temp.startAddress = (uint)(9961472 + i * 64);
                        // tem rises at 0, 8, …, 248. Slot 249 therefore uses byte 10067968 + 32 =
                        // 10068000 and bit 2^1 = 2.
                        if (i % 8 == 0)
                            tem++;
                        temp.ValidAddress = (int)(10067968 + tem);
                        if (!"".Equals(Globals.groupContactsDatas[i].Id))
                        {
                            temp.isValid = 1;
                            temp.ValidAddressBit = (byte)Math.Pow(2, (i % 8));
                        }
                        else
                        {
                            temp.ValidAddressBit = 0;
                            temp.isValid = 0;
                        }

                        Globals.groupContactAddress_AR[i] = temp;
                        temp = null;
                    }
                    else
                    {
                        domain.GroupContactAddress temp = new domain.GroupContactAddress();
                        Globals.groupContactAddress_AR[i] = temp;
                        temp = null;
                    }
                }
            }
            // Clears the groups and addresses all 256 slots with no valid bits set.
            if (length == 0)
            {
                Globals.groupContactsDatas.Clear();
                for (int i = 0; i < 256; i++)
                {
                    domain.GroupContactAddress temp = new domain.GroupContactAddress();
                    temp.startAddress =(uint)( 9961472 + i * 64);
                    if (i % 8 == 0)
                        tem++;
                    temp.ValidAddress = (int)(10067968 + tem);
                    Globals.groupContactAddress_AR[i] = temp;
                    temp = null;
                }
            }
        }







        /// <summary>
        /// Sorts the global contactsDatas in place and returns that same list object, so the result
        /// aliases the global. Sort throws if ContactsData has no default comparison.
        /// </summary>
        public static List<domain.ContactsData> qlContactsData(List<domain.ContactsData> link)
        {
            List<domain.ContactsData> t = new List<domain.ContactsData>();
            
            Globals.contactsDatas.Sort();          
            t = Globals.contactsDatas;
            return t;
        }



        /// <summary>
        /// Builds all 98 channelDataExtends entries from channelDatas. The Vailid and ScanVailid
        /// flags come from channelAddress_AR, so that table must already be built or a null slot
        /// throws.
        /// </summary>
        public static void convert(string channelType, string channelType1, string enctyType,string enctyType1, string name)
        {
            int i = 0;
            while (i < 98)
            {
                domain.ChannelDataExtend temp = new domain.ChannelDataExtend(); 
                
                // Index 97 gets channelType1 and, when it has data, the name argument. Indices
                // 0–96 get channelType and keep their own names.
                if(i >96)
                    temp.ChannelType = channelType1;
                else
                    temp.ChannelType = channelType;
                // A null channel still gets an extension object carrying only the channel type, so
                // later code can read every index.
                if(channelDatas[i]==null)
                {
                    Globals.channelDataExtends[i] = temp;
                } else
                {
                    temp.Dup = channelDatas[i].Dup;
                    temp.com = channelDatas[i].com;
                    // An emergency code of "255" forces encryption off in the extension, whatever
                    // the channel held.
                    if ("255".Equals(channelDatas[i].U8_emgCode))
                        temp.encypt = 0;
                    else
                        temp.encypt = channelDatas[i].encypt;
                    temp.Power = channelDatas[i].Power;
                    temp.RxFreq = channelDatas[i].RxFreq;
                    temp.Sel_cal = channelDatas[i].Sel_cal;
                    temp.TxFreq = channelDatas[i].TxFreq;
                    if(i <= 96)
                     temp.U_16Name = channelDatas[i].U_16Name;
                    else
                        temp.U_16Name = name;
                    temp.U16_rxUcCode = channelDatas[i].U16_rxUcCode;
                    temp.U16_TxUcCode = channelDatas[i].U16_TxUcCode;
                    temp.U8_emgCode = channelDatas[i].U8_emgCode;
                    temp.u8_Nop = channelDatas[i].u8_Nop;
                    temp.U8_nop = channelDatas[i].U8_nop;
                    temp.U8_nop2 = channelDatas[i].U8_nop2;
                    temp.U8_ovie = channelDatas[i].U8_ovie;
                    temp.Wm_Nop = channelDatas[i].Wm_Nop;
                    // readRadio has sorted channelAddress_AR, so the channel's slot is found by its flag.
                    temp.Vailid = (byte)channelAddress_AR.First(a => a.flag == i).isValid;
                    temp.ScanVailid = (byte)channelAddress_AR.First(a => a.flag == i).isScanValid;
                    Globals.channelDataExtends[i] = temp;
                }

                i++;
            }
            // Entry 14 always ends with both codes and encryption zeroed, overriding what the loop
            // copied.
            channelDataExtends[14].U16_rxUcCode = 0;
            channelDataExtends[14].U16_TxUcCode = 0;
            channelDataExtends[14].encypt = 0;
        }

        /// <summary>
        /// Reverse of convert for all 98 indices. Null extensions leave the existing
        /// channelDatas slot untouched, which init_ChannelAdd has just cleared. Fewer fields come
        /// back than convert sends out.
        /// </summary>
        public static void convert1()
        {
            int i = 0;
            while (i < 98)
            {
                if (channelDataExtends[i] == null)
                {
                }
                else
                {
                    domain.ChannelData temp = new domain.ChannelData();
                    temp.Dup = channelDataExtends[i].Dup;
                    temp.com = channelDataExtends[i].com;
                    if ("255".Equals(channelDataExtends[i].U8_emgCode))
                        temp.encypt = 0;
                    else
                        temp.encypt = channelDataExtends[i].encypt;
                    temp.Power = channelDataExtends[i].Power;
                    temp.RxFreq = channelDataExtends[i].RxFreq;
                    temp.Sel_cal = channelDataExtends[i].Sel_cal;
                    temp.TxFreq = channelDataExtends[i].TxFreq;
                    temp.U_16Name = channelDataExtends[i].U_16Name;
                    temp.U16_rxUcCode = channelDataExtends[i].U16_rxUcCode;
                    temp.U16_TxUcCode = channelDataExtends[i].U16_TxUcCode;
                    temp.U8_emgCode = channelDataExtends[i].U8_emgCode;
                    temp.U8_ovie = channelDataExtends[i].U8_ovie;
                    Globals.channelDatas[i] = temp;
                }

                i++;
            }
            // 联系人和组
            short j = 0;
            for (; j < Globals.contactsDatas.Count; j++)
            {
                if (Globals.contactsDatas[j] != null)
                    Globals.contactsDatas[j].Note = j;
            }
            for (j = 0; j < Globals.groupContactsDatas.Count; j++)
            {
                if (Globals.groupContactsDatas[j] != null)
                    Globals.groupContactsDatas[j].Note = j;
            }
        }




        /// <summary>
        /// One entry per dialog, with ids 0–7 in list order and a third argument of 0 for each.
        /// </summary>
        public static List<DcrWpf.domain.Windows> all_Window = new List<DcrWpf.domain.Windows>(){
            new DcrWpf.domain.Windows(0, "about", 0),
            new DcrWpf.domain.Windows(1, "commsetting", 0),
            new DcrWpf.domain.Windows(2, "editChannelInfo", 0),
            new DcrWpf.domain.Windows(3, "editContact", 0),
            new DcrWpf.domain.Windows(4, "editEncty", 0),
            new DcrWpf.domain.Windows(5, "editgroupcontact", 0),
            new DcrWpf.domain.Windows(6, "editoption", 0),
            new DcrWpf.domain.Windows(7, "editradio", 0)
        };
    }
}
