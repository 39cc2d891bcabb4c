/*
 * Declares the fixed-size records that are marshaled to and from byte buffers when talking to the
 * device: settings blocks, channels, contacts, groups, messages and the read/write command frames
 * in the dll region. Each is a C# struct with the default sequential layout, and every
 * fixed-length byte field is a ByValArray whose SizeConst sets how many bytes it takes. Only
 * ReceGroup_Struct sets Pack = 1; in the others the marshaler aligns each Int16/ushort to 2 bytes
 * and each Int32 to 4, and the field orders shown need no padding. Multi-byte numbers are
 * marshaled in host byte order, which is little-endian on x86 and x64.
 */
using System;
using System.Runtime.InteropServices;

namespace WindowsFormsApplication1.domain
{
    /// <summary>
    /// 协议对应的结构体
    /// </summary>
    public class MyStrute
    {
       /// <summary>
       /// 通讯简要说明
       /// </summary>
       public struct Title_Struct
       {
            /// <summary>
            /// Layout: 1 + 7 + 1 + 4 + 2 + 1 = 16 bytes.
            /// </summary>
            public Byte infoHead;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] machineType;

            public byte freqInfo;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] versionInfo;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] functionOption;

            public Byte infoEnd;
       }

       /// <summary>
       /// 通讯功能选择
       /// </summary>
       public struct Function_Struct
       {
           //显示设置
           public Byte Beep;
           /// <summary>
           /// All Function_Struct fields are single bytes or byte arrays, so offsets follow field
           /// order with no padding. The display block up to PcTimeCheck takes 32 bytes, and the
           /// MENU_ bytes plus Nop fill offsets 32 to 63.
           /// </summary>
           public Byte Language;
           public Byte StartDspSet;
           public Byte CurWorkChan;
           public Byte FmState;
           public Byte FmRadioChan;
           public Byte StartVoice;
           public Byte BatSave;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
           public byte[] OwnId;
           public Byte OwnNameTx;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
           public byte[] OwnName;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
           public byte[] PcYear;
           public Byte PcMonth;
           public Byte PcDay;
           public Byte PcHour;
           public Byte PcMin;
           public Byte PcSec;
           public Byte PcTimeCheck;

           /// <summary>
           /// The 19 MENU_ bytes start at offset 32; together with the 13-byte Nop array they end
           /// at offset 64.
           /// </summary>
           public Byte MENU_COM_UC;      //UC码
           public Byte MENU_ENCRY;       //加密
           public Byte MENU_SKY_CH;      //宣达频道
           public Byte MENU_GROUP;       //群组列表
           public Byte MENU_GROUP_D;     //群组呼叫
           public Byte MENU_SEL_CALL;    //选呼列表
           public Byte MENU_SEL_D;       //选呼
           public Byte MENU_TX_PWR;      //发射功率
           public Byte MENU_MAIN_STATE;  //主界面
           public Byte MENU_MONITOR;     //monitor
           public Byte MENU_PRIORY;      //优先
           public Byte MENU_SCAN;        //扫描
           public Byte MENU_SCAN_ADD;    //增加扫描
           public Byte MENU_ALERM;       //报警
           public Byte MENU_RX_HISTORY;  //接收
           public Byte MENU_VOX_SEN;     //VOD灵度
           public Byte MENU_AUTO_DIM;    //显示背光
           public Byte MENU_RECORD;      //记录
           public Byte MENU_TIME;        //计时
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
           public byte[] Nop;            //13字节未用

           /// <summary>
           /// Key bytes come in three groups of six, ending in s, l and d, in the same key order in
           /// each group, then KeyHoldFunc; the 19 bytes span offsets 64 to 82.
           /// </summary>
           public Byte Pf1s;
           public Byte Pf2s;
           public Byte KeyUps;
           public Byte KeyDns;
           public Byte KeyMenus;
           public Byte KeyBacks;

           public Byte Pf1l;
           public Byte Pf2l;
           public Byte KeyUpl;
           public Byte KeyDnl;
           public Byte KeyMenul;
           public Byte KeyBackl;

           public Byte Pf1d;
           public Byte Pf2d;
           public Byte KeyUpd;
           public Byte KeyDnd;
           public Byte KeyMenud;
           public Byte KeyBackd;

           public Byte KeyHoldFunc;

           //通讯功能
           public Byte AudioCon;
           public Byte Moni;
           public Byte ScanState;
           public Byte VoxMic;
           public Byte VoxSet;
           public Byte PttHold;
           public Byte HoldSwitch;
           public Byte ZoneAngle;
           public Byte SecPttTime;
           public Byte SecPttBeep;
           public Byte SecPttCh;
           public Byte AutoDim;
           public Byte InMic;
           public Byte OutMic;
           public Byte TalkOnVoice;
           public Byte TalkEndVoice;
           public Byte TxVoiceEulize;
           public Byte RxVoiceEulize;
           public Byte TxAutoPwr;
           public Byte RxAgc;
           public Byte EmgMic;
           public Byte SkyChOn;
           public Byte DirectChan;
           public Byte KeyLock;
           public Byte Alerm;
           public Byte PriorMode;
           public Byte PriorChan;
           public Byte VoxDelay;
           public Byte RecordEn;
           public Byte SMeterEn;
           public Byte DateDisEn;
           /// <summary>
           /// The communication block runs from AudioCon at offset 83 to DateDisEn at offset 113,
           /// and MyNop's 14 bytes bring the struct to 128 bytes.
           /// </summary>
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
           public byte[] MyNop;
       }

       /// <summary>
       /// 加密协议结构体
       /// </summary>
       public struct PublicEncty_Struct
       {
           public Byte EncryptKind; //1BYTE 加密选择
           public Byte ComEncryptOn;
           /// <summary>
           /// EncryptKind and ComEncryptOn take offsets 0 and 1, so this ushort sits aligned at
           /// offset 2 without padding.
           /// </summary>
           public ushort ComEncryptKey; //3BYTE
           public Byte SelEncryptKind; //4BYTE 选呼加密
           /// <summary>
           /// SelEncryptKind is at offset 4, so SelEncryptValid1 occupies 5 to 8, SelEncryptValid2
           /// 9 to 12 and Nop 13 to 15, giving 16 bytes in total.
           /// </summary>
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
           public byte[] SelEncryptValid1;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
           public byte[] SelEncryptValid2; // 8字节
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
           public byte[] Nop; //3个自己
       }

       /// <summary>
       /// 加密结构体
       /// </summary>
       public struct Encryption_Struct
       {
           /// <summary>
           /// 2 + 34 + 28 = 64 bytes, with name starting at offset 2.
           /// </summary>
           public ushort emgData;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 34)]
           public byte[] name;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
           public byte[] nop;
       }

       /// <summary>
       /// 共用频道结构
       /// </summary>
       public struct PublicChannel_Struct
       {
           /// <summary>
           /// All fields are bytes: 1 + 1 + 1 + 1 + 2 + 1 + 1 + 8 = 16 bytes.
           /// </summary>
           public Byte Power; // 共用频道 1BYTE       
           public Byte Sel_cal; // 2BYTE
           public Byte ComTxAgc; // 3BYTE

           /// <summary>
           /// A one-element array rather than a single byte; it still takes exactly one byte in the
           /// layout.
           /// </summary>
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
           public byte[] u8_Nop; // 4BYTE

           /// <summary>
           /// Held as two raw bytes, so no alignment applies and any byte-order handling is up to
           /// the code that reads it.
           /// </summary>
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
           public byte[] U16_rxUcCode; // 5-6BYTE

           public Byte ComEncypt; // 7BYTE

           public Byte ComEmgCode; // 8BYTE紧急编号
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
           public byte[] mynop; //无用8字节
       };

        /// <summary>
        /// 各频道结构
        /// </summary>
       public struct Channel_Struct
       {
           /// <summary>
           /// 4 + 4 + 1 + 1 + 1 + 1 + 2 + 2 + 34 + 14 = 64 bytes, all byte-sized, so Name starts at
           /// offset 16.
           /// </summary>
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
           public byte[] RxFreq; //各频道接收频率修正

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
           public byte[] TxFreq; //各频道发送频率修正

           public Byte Option1;
           public Byte Option2;
           public Byte Nop2;
           public Byte EmgCode;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
           public byte[] RxUcCode;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
           public byte[] TxUcCode;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 34)]
           public byte[] Name;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
           public byte[] Nop; //无用
       }

        /// <summary>
       /// 联系人结构体
       /// </summary>
       public struct Contacts_Struct
       {
           public byte attr;
           public byte nop;
           /// <summary>
           /// attr and nop fill offsets 0 and 1, so Note lies aligned at offset 2.
           /// </summary>
           public Int16 Note;

           /// <summary>
           /// The id is three raw bytes at offsets 4 to 6; nop2 at offset 7 keeps ucCode aligned at
           /// offset 8.
           /// </summary>
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
           public byte[] id;

           public byte nop2;
           public Int16 ucCode;
           /// <summary>
           /// name covers offsets 10 to 45 and nop1 46 to 63, making 64 bytes.
           /// </summary>
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
           public byte[] name;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
           public byte[] nop1;
       }

        /// <summary>
       /// 无线电结构体
       /// </summary>
       public struct Radio_Struct
       {
           /// <summary>
           /// 3 + 1 + 34 + 26 = 64 bytes.
           /// </summary>
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
           public byte[] Freq;

           public byte Option;//0x02:rxfrqOff 0x01:txfrqOFF(只读)
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 34)]
           public byte[] Name;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
           public byte[] nop;
       }

        /// <summary>
        /// 联系人查询结构体
        /// </summary>
       public struct ContactsDataFind_Struct
       {
           /// <summary>
           /// Four raw bytes, after which the Int32 Addr is aligned at offset 4, giving 8 bytes.
           /// </summary>
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
           public byte[] NumData;
           public Int32 Addr;
       }

        /// <summary>
        /// 群组查询结构体
        /// </summary>
       public struct GroupContactsDataFind_Struct
       {
           /// <summary>
           /// Same 8-byte layout as ContactsDataFind_Struct.
           /// </summary>
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
           public byte[] NumData;
           public Int32 Addr;
       }

        /// <summary>
        /// 群组结构体
        /// </summary>
       public struct GroupContacts_Struct
       {
           /// <summary>
           /// Field for field the same as Contacts_Struct, so both marshal to the same 64-byte
           /// layout.
           /// </summary>
           public byte attr;
           public byte nop;
           public Int16 Note;

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
           public byte[] id;

           public byte nop2;
           public Int16 ucCode;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
           public byte[] name;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
           public byte[] nop1;
       }

        /// <summary>
        /// 收听结构体
        /// </summary>
       [StructLayout(LayoutKind.Sequential, Pack = 1)]
       public struct ReceGroup_Struct
       {
           /// <summary>
           /// Pack = 1 removes alignment padding; with two 8-byte arrays the size is 16 either way.
           /// </summary>
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
           public byte[] groupId;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
           public byte[] Nop;
       }

       /// <summary>
        /// 消息结构体
        /// </summary>
       public struct Msg_Struct//pf消息结构体
       {
           /// <summary>
           /// 202 + 54 = 256 bytes.
           /// </summary>
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 202)]
           public byte[] test;
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 54)]
           public byte[] nop;
       }
       #region 用于dll
       /// <summary>
       /// The body and WriteCmd structs in this region share one shape: a lead byte, 4 address
       /// bytes, a length byte, a data array sized by the number in the struct name, then two
       /// trailing bytes; the one without a number has 16. Total size is data size + 8, so
       /// bodyChannelInfo1 is 9 bytes and bodyChannelInfo16-sized frames are 24.
       /// </summary>
       public struct bodyChannelInfo1
       {
           public byte commHead;

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
           public byte[] newAddress;

           /// <summary>
           /// A plain byte field, so the marshaler does not check it against the size of the data
           /// array that follows.
           /// </summary>
           public byte dataLength;

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
           public byte[] data;

           public byte crc;

           public byte commEnd;
       }

       public struct bodyChannelInfo13
       {
           public byte commHead;

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
           public byte[] newAddress;

           public byte dataLength;

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
           public byte[] data;

           public byte crc;

           public byte commEnd;
       }

       public struct bodyChannelInfo5
       {
           public byte commHead;

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
           public byte[] newAddress;

           public byte dataLength;

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
           public byte[] data;

           public byte crc;

           public byte commEnd;
       }

       public struct bodyChannelInfo8
       {
           public byte commHead;

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
           public byte[] newAddress;

           public byte dataLength;

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
           public byte[] data;

           public byte crc;

           public byte commEnd;
       }

       public struct bodyChannelInfo
       {
           public byte commHead;

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
           public byte[] newAddress;

           public byte dataLength;

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
           public byte[] data;

           public byte crc;

           public byte commEnd;
       }

       /// <summary>
       /// Header only, 1 + 4 + 1 = 6 bytes, with no data, crc or end byte.
       /// </summary>
       public struct ReadCmd
       {
           public byte command;

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
           public byte[] address;

           public byte dataLength;
       }

       /// <summary>
       /// WriteCmd1, 8, 13 and 16 differ only in data length: 9, 16, 21 and 24 bytes.
       /// </summary>
       public struct WriteCmd1
       {
           public byte command;

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
           public byte[] address;

           public byte dataLength;

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
           public byte[] data;

           public byte crc;

           public byte comEnd;
       }

       public struct WriteCmd8
       {
           public byte command;

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
           public byte[] address;

           public byte dataLength;

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
           public byte[] data;

           public byte crc;

           public byte comEnd;
       }

       public struct WriteCmd13
       {
           public byte command;

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
           public byte[] address;

           public byte dataLength;

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
           public byte[] data;

           public byte crc;

           public byte comEnd;
       }

       public struct WriteCmd16
       {
           public byte command;

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
           public byte[] address;

           public byte dataLength;

           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
           public byte[] data;

           public byte crc;

           public byte comEnd;
       }
       #endregion
   }
}
