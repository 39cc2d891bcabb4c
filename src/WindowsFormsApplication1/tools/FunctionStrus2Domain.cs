/*
 * Converts radio function settings between the byte-oriented MyStrute.Function_Struct and the
 * FunctionData domain object, in both directions, through two static methods that share no state.
 * Most fields are copied one to one; the methods differ on a few. OwnId goes between a byte array
 * and a string through BytesConverter. OwnName goes between UTF-16 bytes and text. PcYear goes
 * between two low-byte-first bytes and a short, and padding fields are reset. convert reads what
 * the struct holds, while convert1 first stamps the current local date and time into the Pc
 * fields, so the struct it builds carries the moment of the call.
 */
using System;
using System.Text;
using WindowsFormsApplication1.domain;

namespace WindowsFormsApplication1.tools
   {
    public class FunctionStrus2Domain
        {
        /// <summary>
        /// Builds a new FunctionData from the struct. Plain fields are assigned directly; OwnId,
        /// OwnName and PcYear are decoded from byte arrays, and the two padding fields get empty
        /// strings.
        /// </summary>
        public static FunctionData convert(MyStrute.Function_Struct strute_Data)
            {
            FunctionData data=new FunctionData();
            data.VoxDelay = strute_Data.VoxDelay;
            data.Alerm = strute_Data.Alerm;
            data.AudioCon = strute_Data.AudioCon;
            data.AutoDim = strute_Data.AutoDim;
            data.BatSave = strute_Data.BatSave;
            data.Beep = strute_Data.Beep;
            data.CurWorkChan = strute_Data.CurWorkChan;
            data.DirectChan = strute_Data.DirectChan;
            data.EmgMic = strute_Data.EmgMic;
            data.FmRadioChan = strute_Data.FmRadioChan;
            data.FmState = strute_Data.FmState;
            data.HoldSwitch = strute_Data.HoldSwitch;
            data.InMic = strute_Data.InMic;
            data.KeyBackd = strute_Data.KeyBackd;
            data.KeyBackl = strute_Data.KeyBackl;
            data.KeyBacks = strute_Data.KeyBacks;
            data.KeyDnd = strute_Data.KeyDnd;
            data.KeyDnl = strute_Data.KeyDnl;
            data.KeyDns = strute_Data.KeyDns;
            data.KeyHoldFunc = strute_Data.KeyHoldFunc;
            data.KeyLock = strute_Data.KeyLock;
            data.KeyMenud = strute_Data.KeyMenud;
            data.KeyMenul = strute_Data.KeyMenul;
            data.KeyMenus = strute_Data.KeyMenus;
            data.KeyUpd = strute_Data.KeyUpd;
            data.KeyUpl = strute_Data.KeyUpl;
            data.KeyUps = strute_Data.KeyUps;
            data.Language = strute_Data.Language;
            data.MENU_ALERM = strute_Data.MENU_ALERM;
            data.MENU_AUTO_DIM = strute_Data.MENU_AUTO_DIM;
            data.MENU_COM_UC= strute_Data.MENU_COM_UC;
            data.MENU_ENCRY = strute_Data.MENU_ENCRY;
            data.MENU_GROUP = strute_Data.MENU_GROUP;
            data.MENU_GROUP_D = strute_Data.MENU_GROUP_D;
            data.MENU_MAIN_STATE = strute_Data.MENU_MAIN_STATE;
            data.MENU_MONITOR = strute_Data.MENU_MONITOR;
            data.MENU_PRIORY = strute_Data.MENU_PRIORY;
            data.MENU_RECORD = strute_Data.MENU_RECORD;
            data.MENU_RX_HISTORY= strute_Data.MENU_RX_HISTORY;
            data.MENU_SCAN = strute_Data.MENU_SCAN;
            data.MENU_SCAN_ADD = strute_Data.MENU_SCAN_ADD;
            data.MENU_SEL_CALL = strute_Data.MENU_SEL_CALL;
            data.MENU_SEL_D = strute_Data.MENU_SEL_D;
            data.MENU_SKY_CH = strute_Data.MENU_SKY_CH;
            data.MENU_TX_PWR = strute_Data.MENU_TX_PWR;
            data.MENU_VOX_SEN = strute_Data.MENU_VOX_SEN;
            data.MENU_TIME=strute_Data.MENU_TIME;
            data.Moni = strute_Data.Moni;
            // The struct's Nop bytes are not carried into the domain object; the string side
            // always starts empty, and convert1 rebuilds the bytes as zeros.
            data.Nop = "";
            data.OutMic = strute_Data.OutMic;
            // A string from the OwnId bytes that parses as a long is stored as that number, which
            // drops leading zeros, so "000123" becomes "123". TryParse leaves id at 0 when parsing
            // fails.
            long id = 0;
            long.TryParse(BytesConverter.byteToHexStrDouble(strute_Data.OwnId),out id);
            // A zero id covers both a failed parse and a string that parses to zero. Either way
            // the raw string from the bytes is kept unchanged.
            if (id==0)
                {
                data.OwnId = BytesConverter.byteToHexStrDouble(strute_Data.OwnId);
            }else
	          {
                data.OwnId = id+"";
	          }
            // Encoding.Unicode reads the bytes as little-endian UTF-16, two bytes per character. A
            // NUL after the first character ends the name, so 12 bytes holding "AB" followed by
            // four NUL characters give IndexOf 2 and the name "AB".
            if (System.Text.Encoding.Unicode.GetString(strute_Data.OwnName).IndexOf('\0') >0)
                {
                data.OwnName = System.Text.Encoding.Unicode.GetString(strute_Data.OwnName).Substring(0, System.Text.Encoding.Unicode.GetString(strute_Data.OwnName).IndexOf('\0'));
                }
            else
                {
                // Reached when there is no NUL or the first character is a NUL. Trim removes NULs
                // from both ends, so a NUL-led buffer still yields any text that follows the
                // leading NULs.
                data.OwnName = System.Text.Encoding.Unicode.GetString(strute_Data.OwnName).Trim('\0');

                }
            data.OwnNameTx = strute_Data.OwnNameTx;
            data.PcDay = strute_Data.PcDay;
            data.PcHour = strute_Data.PcHour;
            data.PcMin = strute_Data.PcMin;
            data.PcMonth = strute_Data.PcMonth;
            data.PcSec = strute_Data.PcSec;
            data.PcTimeCheck = strute_Data.PcTimeCheck;
            // The year is stored low byte first. The bytes {0x34, 0x12} give 0x12*256 + 0x34 =
            // 0x1234. The cast to short makes sums above 32767 negative.
            data.PcYear =(short)( strute_Data.PcYear[1]*256+strute_Data.PcYear[0]);
            data.Pf1d = strute_Data.Pf1d;
            data.Pf1l = strute_Data.Pf1l;
            data.Pf1s = strute_Data.Pf1s;
            data.Pf2d = strute_Data.Pf2d;
            data.Pf2l = strute_Data.Pf2l;
            data.Pf2s = strute_Data.Pf2s;
            data.PriorChan = strute_Data.PriorChan;
            data.PriorMode = strute_Data.PriorMode;
            data.PttHold = strute_Data.PttHold;
            data.RxAgc = strute_Data.RxAgc;
            data.RxVoiceEulize = strute_Data.RxVoiceEulize;
            data.ScanState = strute_Data.ScanState;
            data.SecPttBeep = strute_Data.SecPttBeep;
            data.SecPttCh = strute_Data.SecPttCh;
            data.SecPttTime = strute_Data.SecPttTime;
            data.SkyChOn = strute_Data.SkyChOn;
            data.StartDspSet = strute_Data.StartDspSet;
            data.StartVoice = strute_Data.StartVoice;
            data.TalkEndVoice = strute_Data.TalkEndVoice;
            data.TalkOnVoice = strute_Data.TalkOnVoice;
            data.TxAutoPwr = strute_Data.TxAutoPwr;
            data.TxVoiceEulize = strute_Data.TxVoiceEulize;
            data.VoxMic = strute_Data.VoxMic;
            data.VoxSet = strute_Data.VoxSet;
            data.ZoneAngle = strute_Data.ZoneAngle;
            data.RecordEn = strute_Data.RecordEn;
            data.SMeterEn = strute_Data.SMeterEn;
            data.DateDisEn = strute_Data.DateDisEn;
            // As with Nop, the struct's MyNop bytes are dropped and the domain side gets an empty
            // string.
            data.MyNop = "";
            return data;
            }
        /// <summary>
        /// Builds a struct from a FunctionData. It is the inverse of convert for the copied fields,
        /// but it overwrites the six Pc date and time fields on strute_Data with the current time
        /// before copying them.
        /// </summary>
        public static MyStrute.Function_Struct convert1(FunctionData strute_Data)
            {
            MyStrute.Function_Struct data = new MyStrute.Function_Struct();
            // DateTime.Now is read once so that year, month, day, hour, minute and second all come
            // from the same instant. "HH" gives the 24-hour clock, so hour values run from 0 to
            // 23.
            DateTime st = DateTime.Now;
            strute_Data.PcYear=short.Parse(st.ToString("yyyy"));
            strute_Data.PcMonth = byte.Parse(st.ToString("MM"));
            strute_Data.PcDay = byte.Parse(st.ToString("dd"));
            strute_Data.PcHour = byte.Parse(st.ToString("HH"));
            strute_Data.PcMin = byte.Parse(st.ToString("mm"));
            strute_Data.PcSec = byte.Parse(st.ToString("ss"));
            data.Alerm = strute_Data.Alerm;
            data.AudioCon = strute_Data.AudioCon;
            data.AutoDim = strute_Data.AutoDim;
            data.BatSave = strute_Data.BatSave;
            data.Beep = strute_Data.Beep;
            data.CurWorkChan = strute_Data.CurWorkChan;
            data.DirectChan = strute_Data.DirectChan;
            data.EmgMic = strute_Data.EmgMic;
            data.FmRadioChan = strute_Data.FmRadioChan;
            data.FmState = strute_Data.FmState;
            data.HoldSwitch = strute_Data.HoldSwitch;
            data.InMic = strute_Data.InMic;
            data.KeyBackd = strute_Data.KeyBackd;
            data.KeyBackl = strute_Data.KeyBackl;
            data.KeyBacks = strute_Data.KeyBacks;
            data.KeyDnd = strute_Data.KeyDnd;
            data.KeyDnl = strute_Data.KeyDnl;
            data.KeyDns = strute_Data.KeyDns;
            data.KeyHoldFunc = strute_Data.KeyHoldFunc;
            data.KeyLock = strute_Data.KeyLock;
            data.KeyMenud = strute_Data.KeyMenud;
            data.KeyMenul = strute_Data.KeyMenul;
            data.KeyMenus = strute_Data.KeyMenus;
            data.KeyUpd = strute_Data.KeyUpd;
            data.KeyUpl = strute_Data.KeyUpl;
            data.KeyUps = strute_Data.KeyUps;
            data.Language = strute_Data.Language;
            data.MENU_ALERM = strute_Data.MENU_ALERM;
            data.MENU_AUTO_DIM = strute_Data.MENU_AUTO_DIM;
            data.MENU_COM_UC = strute_Data.MENU_COM_UC;
            data.MENU_ENCRY = strute_Data.MENU_ENCRY;
            data.MENU_GROUP = strute_Data.MENU_GROUP;
            data.MENU_GROUP_D = strute_Data.MENU_GROUP_D;
            data.MENU_MAIN_STATE = strute_Data.MENU_MAIN_STATE;
            data.MENU_MONITOR = strute_Data.MENU_MONITOR;
            data.MENU_PRIORY = strute_Data.MENU_PRIORY;
            data.MENU_RECORD = strute_Data.MENU_RECORD;
            data.MENU_RX_HISTORY = strute_Data.MENU_RX_HISTORY;
            data.MENU_SCAN = strute_Data.MENU_SCAN;
            data.MENU_SCAN_ADD = strute_Data.MENU_SCAN_ADD;
            data.MENU_SEL_CALL = strute_Data.MENU_SEL_CALL;
            data.MENU_SEL_D = strute_Data.MENU_SEL_D;
            data.MENU_SKY_CH = strute_Data.MENU_SKY_CH;
            data.MENU_TX_PWR = strute_Data.MENU_TX_PWR;
            data.MENU_VOX_SEN = strute_Data.MENU_VOX_SEN;
            data.MENU_TIME=strute_Data.MENU_TIME;
            data.Moni = strute_Data.Moni;
            // Splits the year back into two bytes, low byte first, matching the decoding in
            // convert. For example, 0x1234 becomes {0x34, 0x12}.
            data.PcYear = new byte[] { (byte)(strute_Data.PcYear % 256), (byte)(strute_Data.PcYear / 256) };
            // The condition is the constant true, so PcTimeCheck is always written as 1 regardless
            // of the value in strute_Data.
            data.PcTimeCheck =(byte)(true? 1:0);
            // Nop is rebuilt as 13 zero bytes rather than taken from the domain object, whose Nop
            // is a string.
            data.Nop = new byte[13];
            data.OutMic = strute_Data.OutMic;
            // OwnId is packed into exactly three bytes, right-aligned: shorter results get leading
            // zero bytes, so {0x12, 0x34} becomes {0x00, 0x12, 0x34}.
            byte[] ownIdBytes = new byte[3];
            byte[] ids = BytesConverter.strToToHexByte(strute_Data.OwnId, 1);
            // Longer conversions keep only their first three bytes. An empty array matches none of
            // the length checks below and leaves all three bytes zero.
            if (ids.Length > 3)
                Array.Copy(ids, 0, ownIdBytes, 0, 3);
            else
                {
                if (ids.Length == 1)
                    {
                    ownIdBytes[0] = 0;
                    ownIdBytes[1] = 0;
                    ownIdBytes[2] = ids[0];
                    }
                if (ids.Length == 2)
                    {
                    ownIdBytes[0] = 0;
                    ownIdBytes[1] = ids[0];
                    ownIdBytes[2] = ids[1];
                    }
                if (ids.Length == 3)
                    {
                    ownIdBytes[0] = ids[0];
                    ownIdBytes[1] = ids[1];
                    ownIdBytes[2] = ids[2];
                    }

                }
           
            data.OwnId = ownIdBytes;
            // The name is encoded as little-endian UTF-16, two bytes per character, so the 12-byte
            // field holds at most six characters. "ABCDEFGH" is cut to "ABCDEF", while "AB" fills
            // four bytes followed by eight zero bytes, which convert reads back as NULs and
            // strips.
            byte[] ownName = System.Text.Encoding.Unicode.GetBytes(strute_Data.OwnName);
            byte[] ownNa = new byte[12];
            // Array.Copy with the smaller of the two lengths keeps the copy inside both arrays.
            // Any unused tail stays zero because new arrays start zeroed.
            if (ownName.Length > 12)
                Array.Copy(ownName, 0, ownNa, 0, 12);
            else
                Array.Copy(ownName, 0, ownNa, 0, ownName.Length);

            data.OwnName = ownNa;
            data.OwnNameTx = strute_Data.OwnNameTx;
            // These Pc values are the ones stamped from the clock above, not those the caller
            // supplied.
            data.PcDay = strute_Data.PcDay;
            data.PcHour = strute_Data.PcHour;
            data.PcMin = strute_Data.PcMin;
            data.PcMonth = strute_Data.PcMonth;
            data.PcSec = strute_Data.PcSec;
            data.Pf1d = strute_Data.Pf1d;
            data.Pf1l = strute_Data.Pf1l;
            data.Pf1s = strute_Data.Pf1s;
            data.Pf2d = strute_Data.Pf2d;
            data.Pf2l = strute_Data.Pf2l;
            data.Pf2s = strute_Data.Pf2s;
            data.PriorChan = strute_Data.PriorChan;
            data.PriorMode = strute_Data.PriorMode;
            data.PttHold = strute_Data.PttHold;
            data.RxAgc = strute_Data.RxAgc;
            data.RxVoiceEulize = strute_Data.RxVoiceEulize;
            data.ScanState = strute_Data.ScanState;
            data.SecPttBeep = strute_Data.SecPttBeep;
            data.SecPttCh = strute_Data.SecPttCh;
            data.SecPttTime = strute_Data.SecPttTime;
            data.SkyChOn = strute_Data.SkyChOn;
            data.StartDspSet = strute_Data.StartDspSet;
            data.StartVoice = strute_Data.StartVoice;
            data.TalkEndVoice = strute_Data.TalkEndVoice;
            data.TalkOnVoice = strute_Data.TalkOnVoice;
            data.TxAutoPwr = strute_Data.TxAutoPwr;
            data.TxVoiceEulize = strute_Data.TxVoiceEulize;
            data.VoxMic = strute_Data.VoxMic;
            data.VoxSet = strute_Data.VoxSet;
            data.ZoneAngle = strute_Data.ZoneAngle;
            // VoxDelay is copied here instead of first as in convert. The order makes no
            // difference because every step is an independent assignment.
            data.VoxDelay = strute_Data.VoxDelay;
            data.RecordEn = strute_Data.RecordEn;
            data.SMeterEn = strute_Data.SMeterEn;
            data.DateDisEn = strute_Data.DateDisEn;
            // MyNop is rebuilt as 14 zero bytes, one more than Nop, rather than taken from the
            // domain object's string.
            data.MyNop = new byte[14];
            return data;
            }
        }
    }
