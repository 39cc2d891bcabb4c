/*
 * Holds one radio's function settings as a flat set of mutable values and decides whether two such
 * sets match. Each public property reads and writes one private field with no checking, so any
 * value its byte, short or string type can hold is accepted, and range rules have to be applied by
 * callers. The constructor gives OwnId, OwnName and MyNop a starting value, and Equals relies on
 * that when it walks the properties one by one. Seven properties, the six PcYear to PcSec time
 * parts and MENU_TX_PWR, are stored like the rest but play no part in the comparison.
 */
using System;

namespace WindowsFormsApplication1.domain
{
    /// <summary>
    /// Serializable lets the runtime's formatters write every private field below. Those formatters
    /// key the stored data by field name, so renaming any field from j through cx changes the
    /// serialized form, and data written before the rename no longer maps back onto the fields.
    /// </summary>
    [Serializable]
    public class FunctionData
    {
        /// <summary>
        /// Each private field from here to cx is the backing store of exactly one public property
        /// further down, matched in declaration order (j for Beep, k for Language, and so on).
        /// Within this class a field is only read or written through its property.
        /// </summary>
        private byte j;
        private byte k;
        private byte l;
        private byte m;
        private byte n;
        private byte o;
        private byte p;
        private byte q;
        /// <summary>
        /// r, u, aw and cx are the only reference-typed fields. The constructor sets r, u and cx to
        /// empty strings, while aw starts as null.
        /// </summary>
        private string r;
        private byte t;
        private string u;
        /// <summary>
        /// v is a short rather than a byte because it backs PcYear: a byte tops out at 255, which
        /// cannot hold a four-digit year.
        /// </summary>
        private short v;
        private byte w;
        private byte x;
        private byte y;
        private byte z;
        private byte aa;
        private byte ab;
        private byte ac;
        private byte ad;
        private byte ae;
        private byte af;
        private byte ag;
        private byte ah;
        private byte ai;
        private byte aj;
        private byte ak;
        private byte al;
        private byte am;
        private byte an;
        private byte ao;
        private byte ap;
        private byte aq;
        private byte ar;
        private byte at;
        private byte au;
        private byte av;
        private string aw;
        private byte ax;
        private byte ay;
        private byte az;
        private byte ba;
        private byte bb;
        private byte bc;
        private byte bd;
        private byte be;
        private byte bf;
        private byte bg;
        private byte bh;
        private byte bi;
        private byte bj;
        private byte bk;
        private byte bl;
        private byte bm;
        private byte bn;
        private byte bo;
        private byte bp;
        private byte bq;
        private byte br;
        private byte bt;
        private byte bu;
        private byte bv;
        private byte bw;
        private byte bx;
        private byte bz;
        private byte ca;
        private byte cb;
        private byte cc;
        private byte cd;
        private byte ce;
        private byte cf;
        private byte cg;
        private byte ch;
        private byte ci;
        private byte cj;
        private byte ck;
        private byte cl;
        private byte cm;
        private byte cn;
        private byte co;
        private byte cp;
        private byte cq;
        private byte cr;
        private byte cs;
        private byte ct;
        private byte cu;
        private byte cv;
        private byte cw;
        private string cx;

        /// <summary>
        /// Only OwnId, OwnName and MyNop get a starting value here. Equals calls the instance
        /// Equals method on these three through this object's own values, and that call throws
        /// NullReferenceException on null. Nop is left null, and every numeric field starts at
        /// zero, the default for byte and short.
        /// </summary>
        public FunctionData()
        {
            OwnId = "";
            OwnName = "";
            MyNop = "";
        }

        /// <summary>
        /// The properties from here down are plain pass-throughs with no range check, change
        /// notification or conversion. A value written is exactly the value later read back and
        /// compared in Equals.
        /// </summary>
        public byte Beep
        {
            get => j;
            set => j = value;
        }

        public byte Language
        {
            get => k;
            set => k = value;
        }
        public byte StartDspSet
        {
            get => l;
            set => l = value;
        }
        public byte CurWorkChan
        {
            get => m;
            set => m = value;
        }
        public byte FmState
        {
            get => n;
            set => n = value;
        }
        public byte FmRadioChan
        {
            get => o;
            set => o = value;
        }
        public byte StartVoice
        {
            get => p;
            set => p = value;
        }
        public byte BatSave
        {
            get => q;
            set => q = value;
        }
        /// <summary>
        /// OwnId, OwnName, Nop and MyNop all accept null through their setters. Only Nop is
        /// compared in a way that tolerates null on both sides.
        /// </summary>
        public string OwnId
        {
            get => r;
            set => r = value;
        }
        public byte OwnNameTx
        {
            get => t;
            set => t = value;
        }
        public string OwnName
        {
            get => u;
            set => u = value;
        }
        /// <summary>
        /// PcYear through PcSec are stored like every other property but are left out of Equals.
        /// Two instances that differ only in these six values therefore compare equal: PcMin 10
        /// against PcMin 11, with everything else the same, gives true.
        /// </summary>
        public short PcYear
        {
            get => v;
            set => v = value;
        }
        public byte PcMonth
        {
            get => w;
            set => w = value;
        }
        public byte PcDay
        {
            get => x;
            set => x = value;
        }
        public byte PcHour
        {
            get => y;
            set => y = value;
        }
        public byte PcMin
        {
            get => z;
            set => z = value;
        }
        public byte PcSec
        {
            get => aa;
            set => aa = value;
        }
        /// <summary>
        /// PcTimeCheck, unlike the six time parts above it, does take part in Equals.
        /// </summary>
        public byte PcTimeCheck
        {
            get => ab;
            set => ab = value;
        }
        /// <summary>
        /// The MENU_ properties from here to MENU_TIME hold one byte each, and all of them but
        /// MENU_TX_PWR take part in Equals.
        /// </summary>
        public byte MENU_COM_UC
        {
            get => ac;
            set => ac = value;
        }
        public byte MENU_ENCRY
        {
            get => ad;
            set => ad = value;
        }
        public byte MENU_SKY_CH
        {
            get => ae;
            set => ae = value;
        }
        public byte MENU_GROUP
        {
            get => af;
            set => af = value;
        }
        public byte MENU_GROUP_D
        {
            get => ag;
            set => ag = value;
        }
        public byte MENU_SEL_CALL
        {
            get => ah;
            set => ah = value;
        }
        public byte MENU_SEL_D
        {
            get => ai;
            set => ai = value;
        }
        /// <summary>
        /// MENU_TX_PWR is not compared in Equals, so two instances that differ only here still
        /// compare equal.
        /// </summary>
        public byte MENU_TX_PWR
        {
            get => aj;
            set => aj = value;
        }
        public byte MENU_MAIN_STATE
        {
            get => ak;
            set => ak = value;
        }
        public byte MENU_MONITOR
        {
            get => al;
            set => al = value;
        }
        public byte MENU_PRIORY
        {
            get => am;
            set => am = value;
        }
        public byte MENU_SCAN
        {
            get => an;
            set => an = value;
        }
        public byte MENU_SCAN_ADD
        {
            get => ao;
            set => ao = value;
        }
        public byte MENU_ALERM
        {
            get => ap;
            set => ap = value;
        }
        public byte MENU_RX_HISTORY
        {
            get => aq;
            set => aq = value;
        }
        public byte MENU_VOX_SEN
        {
            get => ar;
            set => ar = value;
        }
        public byte MENU_AUTO_DIM
        {
            get => at;
            set => at = value;
        }
        public byte MENU_RECORD
        {
            get => au;
            set => au = value;
        }
        public byte MENU_TIME
        {
            get => av;
            set => av = value;
        }
        /// <summary>
        /// Nop is the one string the constructor leaves null. Equals compares it with the static
        /// string.Equals, so null on both sides counts as a match and null on one side as a
        /// mismatch.
        /// </summary>
        public string Nop
        {
            get => aw;
            set => aw = value;
        }
        /// <summary>
        /// The eighteen key properties from Pf1s to KeyBackd form three sets of six (Pf1, Pf2,
        /// KeyUp, KeyDn, KeyMenu, KeyBack), told apart by the final letter s, l or d. Every one of
        /// them is compared in Equals.
        /// </summary>
        public byte Pf1s
        {
            get => ax;
            set => ax = value;
        }
        public byte Pf2s
        {
            get => ay;
            set => ay = value;
        }
        public byte KeyUps
        {
            get => az;
            set => az = value;
        }
        public byte KeyDns
        {
            get => ba;
            set => ba = value;
        }
        public byte KeyMenus
        {
            get => bb;
            set => bb = value;
        }
        public byte KeyBacks
        {
            get => bc;
            set => bc = value;
        }
        public byte Pf1l
        {
            get => bd;
            set => bd = value;
        }
        public byte Pf2l
        {
            get => be;
            set => be = value;
        }
        public byte KeyUpl
        {
            get => bf;
            set => bf = value;
        }
        public byte KeyDnl
        {
            get => bg;
            set => bg = value;
        }
        public byte KeyMenul
        {
            get => bh;
            set => bh = value;
        }
        public byte KeyBackl
        {
            get => bi;
            set => bi = value;
        }
        public byte Pf1d
        {
            get => bj;
            set => bj = value;
        }
        public byte Pf2d
        {
            get => bk;
            set => bk = value;
        }
        public byte KeyUpd
        {
            get => bl;
            set => bl = value;
        }
        public byte KeyDnd
        {
            get => bm;
            set => bm = value;
        }
        public byte KeyMenud
        {
            get => bn;
            set => bn = value;
        }
        public byte KeyBackd
        {
            get => bo;
            set => bo = value;
        }
        public byte KeyHoldFunc
        {
            get => bp;
            set => bp = value;
        }
        public byte AudioCon
        {
            get => bq;
            set => bq = value;
        }
        public byte Moni
        {
            get => br;
            set => br = value;
        }
        public byte ScanState
        {
            get => bt;
            set => bt = value;
        }
        public byte VoxMic
        {
            get => bu;
            set => bu = value;
        }
        public byte VoxSet
        {
            get => bv;
            set => bv = value;
        }
        public byte PttHold
        {
            get => bw;
            set => bw = value;
        }
        public byte HoldSwitch
        {
            get => bx;
            set => bx = value;
        }
        public byte ZoneAngle
        {
            get => bz;
            set => bz = value;
        }
        public byte SecPttTime
        {
            get => ca;
            set => ca = value;
        }
        public byte SecPttBeep
        {
            get => cb;
            set => cb = value;
        }
        public byte SecPttCh
        {
            get => cc;
            set => cc = value;
        }
        public byte AutoDim
        {
            get => cd;
            set => cd = value;
        }
        public byte InMic
        {
            get => ce;
            set => ce = value;
        }
        public byte OutMic
        {
            get => cf;
            set => cf = value;
        }
        public byte TalkOnVoice
        {
            get => cg;
            set => cg = value;
        }
        public byte TalkEndVoice
        {
            get => ch;
            set => ch = value;
        }
        public byte TxVoiceEulize
        {
            get => ci;
            set => ci = value;
        }
        public byte RxVoiceEulize
        {
            get => cj;
            set => cj = value;
        }
        public byte TxAutoPwr
        {
            get => ck;
            set => ck = value;
        }
        public byte RxAgc
        {
            get => cl;
            set => cl = value;
        }
        public byte EmgMic
        {
            get => cm;
            set => cm = value;
        }
        public byte SkyChOn
        {
            get => cn;
            set => cn = value;
        }
        public byte DirectChan
        {
            get => co;
            set => co = value;
        }
        public byte KeyLock
        {
            get => cp;
            set => cp = value;
        }
        public byte Alerm
        {
            get => cq;
            set => cq = value;
        }
        public byte PriorMode
        {
            get => cr;
            set => cr = value;
        }
        public byte PriorChan
        {
            get => cs;
            set => cs = value;
        }
        public byte VoxDelay
        {
            get => ct;
            set => ct = value;
        }
        public byte RecordEn
        {
            get => cu;
            set => cu = value;
        }
        public byte SMeterEn
        {
            get => cv;
            set => cv = value;
        }
        public byte DateDisEn
        {
            get => cw;
            set => cw = value;
        }
        /// <summary>
        /// MyNop starts as an empty string, unlike Nop. Equals calls MyNop.Equals on this object's
        /// value, so it must hold a string on the left side of a comparison. The right side may be
        /// null, which simply yields false.
        /// </summary>
        public string MyNop
        {
            get => cx;
            set => cx = value;
        }

        /// <summary>
        /// Returns true only when obj has exactly the same runtime type and every compared property
        /// matches. Byte and short values compare by number and strings by ordinal character match,
        /// so a difference in letter case makes two sets unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null argument is reported as unequal rather than raising an error.
            if (obj == null)
                return false;
            // Comparing GetType instead of testing with is means an instance of a class derived
            // from FunctionData never equals a plain FunctionData, even with identical values.
            // This keeps a.Equals(b) and b.Equals(a) in agreement.
            if (GetType() != obj.GetType())
                return false;
            // The cast cannot fail here, because the type check above has already matched.
            var functionData = (FunctionData)obj;
            // The && chain stops at the first mismatch. The string terms for MyNop, OwnId and
            // OwnName are reached only if every earlier term matched, and only then does their
            // instance Equals need this object's value to be non-null. For example, two objects
            // differing only in Alerm return false at the first term without touching any string.
            if (Alerm == functionData.Alerm && AudioCon == functionData.AudioCon &&
                AutoDim == functionData.AutoDim && BatSave == functionData.BatSave &&
                Beep == functionData.Beep && CurWorkChan == functionData.CurWorkChan &&
                DirectChan == functionData.DirectChan && EmgMic == functionData.EmgMic &&
                FmRadioChan == functionData.FmRadioChan && FmState == functionData.FmState &&
                HoldSwitch == functionData.HoldSwitch && InMic == functionData.InMic &&
                KeyBackd == functionData.KeyBackd && KeyBackl == functionData.KeyBackl &&
                KeyBacks == functionData.KeyBacks && KeyDnd == functionData.KeyDnd &&
                KeyDnl == functionData.KeyDnl && KeyDns == functionData.KeyDns &&
                KeyHoldFunc == functionData.KeyHoldFunc && KeyLock == functionData.KeyLock &&
                KeyMenud == functionData.KeyMenud && KeyMenul == functionData.KeyMenul &&
                KeyMenus == functionData.KeyMenus && KeyUpd == functionData.KeyUpd &&
                KeyUpl == functionData.KeyUpl && KeyUps == functionData.KeyUps &&
                Language == functionData.Language && MENU_ALERM == functionData.MENU_ALERM &&
                MENU_AUTO_DIM == functionData.MENU_AUTO_DIM && MENU_COM_UC == functionData.MENU_COM_UC &&
                MENU_ENCRY == functionData.MENU_ENCRY && MENU_GROUP == functionData.MENU_GROUP &&
                MENU_GROUP_D == functionData.MENU_GROUP_D && MENU_MAIN_STATE == functionData.MENU_MAIN_STATE &&
                MENU_MONITOR == functionData.MENU_MONITOR && MENU_PRIORY == functionData.MENU_PRIORY &&
                MENU_RECORD == functionData.MENU_RECORD && MENU_RX_HISTORY == functionData.MENU_RX_HISTORY &&
                MENU_SCAN == functionData.MENU_SCAN && MENU_SCAN_ADD == functionData.MENU_SCAN_ADD &&
                MENU_SEL_CALL == functionData.MENU_SEL_CALL && MENU_SEL_D == functionData.MENU_SEL_D &&
                MENU_SKY_CH == functionData.MENU_SKY_CH && MENU_TIME == functionData.MENU_TIME &&
                MENU_VOX_SEN == functionData.MENU_VOX_SEN && Moni == functionData.Moni &&
                MyNop.Equals(functionData.MyNop) && string.Equals(Nop, functionData.Nop) &&
                OutMic == functionData.OutMic && OwnId.Equals(functionData.OwnId) &&
                OwnName.Equals(functionData.OwnName) && OwnNameTx == functionData.OwnNameTx &&
                PcTimeCheck == functionData.PcTimeCheck && Pf1d == functionData.Pf1d &&
                Pf1l == functionData.Pf1l && Pf1s == functionData.Pf1s &&
                Pf2d == functionData.Pf2d && Pf2l == functionData.Pf2l &&
                Pf2s == functionData.Pf2s && PriorChan == functionData.PriorChan &&
                PriorMode == functionData.PriorMode && PttHold == functionData.PttHold &&
                RecordEn == functionData.RecordEn && RxAgc == functionData.RxAgc &&
                RxVoiceEulize == functionData.RxVoiceEulize && ScanState == functionData.ScanState &&
                SecPttBeep == functionData.SecPttBeep && SecPttCh == functionData.SecPttCh &&
                SecPttTime == functionData.SecPttTime && SkyChOn == functionData.SkyChOn &&
                StartDspSet == functionData.StartDspSet && StartVoice == functionData.StartVoice &&
                TalkEndVoice == functionData.TalkEndVoice && TalkOnVoice == functionData.TalkOnVoice &&
                TxAutoPwr == functionData.TxAutoPwr && TxVoiceEulize == functionData.TxVoiceEulize &&
                VoxDelay == functionData.VoxDelay && VoxMic == functionData.VoxMic &&
                VoxSet == functionData.VoxSet && ZoneAngle == functionData.ZoneAngle &&
                SMeterEn == functionData.SMeterEn && DateDisEn == functionData.DateDisEn)
                return true;
            // Reached as soon as any one compared property differs.
            return false;
        }
    }
}
