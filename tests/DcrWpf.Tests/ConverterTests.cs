/*
 * Checks the converters between domain records and MyStrute structs, often through raw bytes from
 * BytesConverter, against fixed byte layouts, and checks the address tables Globals builds for
 * radio memory: start addresses, valid and scan bits, and flags that must follow their channel
 * after a sort. These tests replace Globals lists and tables, which is why the assembly runs its
 * tests one at a time.
 */
using DcrWpf.domain;
using WindowsFormsApplication1;
using WindowsFormsApplication1.domain;
using WindowsFormsApplication1.tools;
using Xunit;

public class ConverterTests
{
    [Fact]
    public void FunctionOptionsGoToTheRadioStructAndBack()
    {
        var a = new FunctionData { OwnId = "123456", OwnName = "Base", Beep = 1, Language = 1, KeyUps = 7, FmState = 1, FmRadioChan = 6, KeyHoldFunc = 3 };
        var b = new FunctionData { OwnId = "1234", OwnName = "Car", Beep = 0, Language = 0, KeyUps = 3 };

        MyStrute.Function_Struct sa = FunctionStrus2Domain.convert1(a);
        MyStrute.Function_Struct sb = FunctionStrus2Domain.convert1(b);
        // Six digits fill three bytes high first; four digits are right-aligned behind a 0x00
        // byte.
        Assert.Equal(new byte[] { 0x12, 0x34, 0x56 }, sa.OwnId);
        Assert.Equal(new byte[] { 0x00, 0x12, 0x34 }, sb.OwnId);

        // Going through raw bytes checks the marshalled struct layout, not just the field copies.
        byte[] raw = BytesConverter.StructToBytes(sa);
        FunctionData back = FunctionStrus2Domain.convert((MyStrute.Function_Struct)BytesConverter.BytesToStruct(raw, typeof(MyStrute.Function_Struct)));
        Assert.Equal("123456", back.OwnId);
        Assert.Equal("Base", back.OwnName);
        Assert.Equal(1, back.Language);
        Assert.Equal(7, back.KeyUps);
        Assert.Equal(((byte)1, (byte)6, (byte)3), (back.FmState, back.FmRadioChan, back.KeyHoldFunc));
        // Reading {0x00, 0x12, 0x34} back drops the padding zero and gives "1234".
        Assert.Equal("1234", FunctionStrus2Domain.convert(sb).OwnId);

        // Equals compares field values: separately built records with equal fields are equal,
        // different ones are not.
        Assert.False(a.Equals(b));
        Assert.True(back.Equals(FunctionStrus2Domain.convert(sa)));
    }

    [Fact]
    public void RadioPublicChannelAndEncryptionRecordsConvertBothWays()
    {
        var radio = RadioStrus2Domain.convert1(new RadioData { Freq = "438.5", Name = "Tower", nop = "" });
        Assert.Equal(new byte[] { 0x04, 0x38, 0x50 }, radio.Freq);
        RadioData r = RadioStrus2Domain.convert(radio);
        Assert.Equal("438.5", r.Freq);
        Assert.Equal("Tower", r.Name);
        // A 17-letter name must come back whole.
        Assert.Equal("Seventeen letters", RadioStrus2Domain.convert(RadioStrus2Domain.convert1(new RadioData { Freq = "438.5", Name = "Seventeen letters", nop = "" })).Name);

        var ch = PublicChannelStrus2Domain.convert1(new PublicChannelData { Power = 1, U16_rxUcCode = 0x1234, ComEmgCode = 9 });
        // The 16-bit UC code is stored low byte first: 0x1234 becomes {0x34, 0x12}.
        Assert.Equal(new byte[] { 0x34, 0x12 }, ch.U16_rxUcCode);
        Assert.True(new PublicChannelData { Power = 1, U16_rxUcCode = 0x1234, ComEmgCode = 9 }.Equals(PublicChannelStrus2Domain.convert(ch)));
        // 0x8001 is negative as a short, and its sign bit still lands in the high byte: {0x01,
        // 0x80}.
        Assert.Equal(new byte[] { 0x01, 0x80 }, PublicChannelStrus2Domain.convert1(new PublicChannelData { U16_rxUcCode = unchecked((short)0x8001) }).U16_rxUcCode);

        var enc = PublicEnctyStrus2Domain.convert1(new PublicEncty { ComEncryptOn = 1, SelEncryptValid1 = 513 });
        // 513 is 0x201, written as four bytes low first: {1, 2, 0, 0}.
        Assert.Equal(new byte[] { 1, 2, 0, 0 }, enc.SelEncryptValid1);
        Assert.Equal(513u, PublicEnctyStrus2Domain.convert(enc).SelEncryptValid1);

        var find = GroupContactsDataFind_Struct2Domain.convert1(new GroupContactsDataFind { NumData = "12345", Addr = 2 });
        // The group find number is stored like the contact one, "12345" reversed into {0x45, 0x23,
        // 0x01, 0x00}.
        Assert.Equal(new byte[] { 0x45, 0x23, 0x01, 0x00 }, find.NumData);
        // "42" packs into one byte, right-aligned at the end and then moved to the front by the
        // reversal.
        Assert.Equal(new byte[] { 0x42, 0, 0, 0 }, GroupContactsDataFind_Struct2Domain.convert1(new GroupContactsDataFind { NumData = "42" }).NumData);
    }

    [Fact]
    public void RadioMemoryRecordsReadBackAsTheyWereWritten()
    {
        var ch = new ChannelData { RxFreq = "438.12500", TxFreq = "", Power = 2, Sel_cal = 3, com = 1, U8_ovie = 1, U8_emgCode = "7", U16_rxUcCode = 513, U_16Name = "Base" };
        byte[] raw = BytesConverter.StructToBytes(ChannelStrus2Domain.convert1(ch, 0));
        Assert.Equal(64, raw.Length);
        Assert.Equal(new byte[] { 0x43, 0x81, 0x25, 0x00 }, raw.Take(4));
        ChannelData back = ChannelStrus2Domain.convert((MyStrute.Channel_Struct)BytesConverter.BytesToStruct(raw, typeof(MyStrute.Channel_Struct)));
        // encypt was never set, so 0 is expected; an empty TxFreq stays empty.
        Assert.Equal(new object[] { "438.12500", "", (byte)2, (byte)3, (byte)1, (byte)0, (byte)1, "7", (short)513, "Base" },
            new object[] { back.RxFreq, back.TxFreq, back.Power, back.Sel_cal, back.com, back.encypt, back.U8_ovie, back.U8_emgCode, back.U16_rxUcCode, back.U_16Name });

        // Id "12345" goes into three bytes high first and reads back unchanged; UcCode "9" passes
        // through a 16-bit number.
        var contact = Contacts_Struct2Domain.convert(Contacts_Struct2Domain.convert1(new ContactsData { Attr = 1, Id = "12345", UcCode = "9", Name = "Ann" }));
        Assert.True(new ContactsData { Attr = 1, Id = "12345", UcCode = "9", Name = "Ann" }.Equals(contact));
        var group = GroupContacts_Struct2Domain.convert(GroupContacts_Struct2Domain.convert1(new GroupContactsData { Id = "77", Name = "Team" }));
        Assert.Equal(("77", "Team"), (group.Id, group.Name));

        var find = ContactsDataFind_Struct2Domain.convert1(new ContactsDataFind { NumData = "12345", Addr = 4 });
        Assert.Equal(new byte[] { 0x45, 0x23, 0x01, 0x00 }, find.NumData);
        // Reading with order 0 undoes the reversal, giving "12345" again.
        Assert.Equal("12345", ContactsDataFind_Struct2Domain.convert(find).NumData);

        Assert.Equal("Hello", MsgStrus2Domain.convert(MsgStrus2Domain.convert1(new MsgData { Test = "Hello" })).Test);
        // 4660 fits the key's 16-bit unsigned field, so it round-trips as text.
        var key = EncryptionStrus2Domain.convert(EncryptionStrus2Domain.convert1(new EnctyData { EmgData = "4660", Name = "Key1" }));
        Assert.Equal(("4660", "Key1"), (key.EmgData, key.Name));
    }

    [Fact]
    public void AddressTablesFollowTheRecordsTheyHold()
    {
        Globals.contactsDatas = new List<ContactsData>();
        // A full table of 1000 contacts, of which only 9, 10 and 999 get an Id.
        for (int i = 0; i < 1000; i++)
            Globals.contactsDatas.Add(new ContactsData());
        Globals.contactsDatas[9].Id = "501";
        Globals.contactsDatas[10].Id = "502";
        Globals.contactsDatas[999].Id = "999";
        Globals.init_ContactAdd(1000);
        // Contact 9 starts at 0x900240, which is 0x900000 + 9 × 0x40.
        Assert.Equal(0x900240u, Globals.contactAddress_AR[9].startAddress);
        // Contact 9's valid flag is bit 0x02 of the byte at 0x91A002; contact 10 takes the next
        // bit, 0x04.
        Assert.Equal(0x91A002, Globals.contactAddress_AR[9].ValidAddress);
        Assert.Equal(0x02, Globals.contactAddress_AR[9].ValidAddressBit);
        Assert.Equal(0x04, Globals.contactAddress_AR[10].ValidAddressBit);
        Assert.Equal(0, Globals.contactAddress_AR[11].isValid);
        // Only contacts with an Id are queued for writing, in their list order.
        Assert.Equal(new[] { "501", "502", "999" }, Globals.writeContactsDatas.Select(c => c.Id));
        Globals.init_contactsDataFind();
        Assert.Equal(1, Globals.contactsDataFinds[1].Addr);

        Globals.publicChannelData = new PublicChannelData();
        Globals.channelDataExtends = new ChannelDataExtend[98];
        // All 98 channels are valid, but only channel 17 is in the scan list.
        for (int i = 0; i < 98; i++)
            Globals.channelDataExtends[i] = new ChannelDataExtend { Vailid = 1, ScanVailid = (byte)(i == 17 ? 1 : 0), U_16Name = "CH" + i };
        Globals.init_ChannelAdd(1);
        // 0x800440 is 0x800000 + 17 × 0x40, and 0x40 is the 64-byte channel record size checked
        // earlier.
        Assert.Equal(0x800440u, Globals.channelAddress_AR[17].startAddress);
        // Both flags sit at offset 2 of their areas with bit 0x02, as 17 = 2 × 8 + 1.
        Assert.Equal(0x802002, Globals.channelAddress_AR[17].ValidAddress);
        Assert.Equal(0x802012, Globals.channelAddress_AR[17].ScanAddress);
        Assert.Equal(0x02, Globals.channelAddress_AR[17].ScanAddressBit);
        Assert.Equal(0, Globals.channelAddress_AR[18].ScanAddressBit);
        // The channel records built for writing carry the names from channelDataExtends.
        Assert.Equal("CH96", Globals.channelDatas[96].U_16Name);

        // Ten keys, of which only 0 and 9 have a value.
        Globals.enctyDatas1 = new List<EnctyData> { new EnctyData { EmgData = "1" }, new EnctyData() };
        for (int i = 2; i < 10; i++)
            Globals.enctyDatas1.Add(new EnctyData { EmgData = i == 9 ? "9" : "" });
        Globals.init_EnctyAdd1(1);
        Globals.init_publicEncty();
        // 513 = 2^9 + 1, one bit each for key 0 and key 9.
        Assert.Equal(513u, Globals.publicEncty.SelEncryptValid1);

        Globals.msgDatas = new List<MsgData> { new MsgData(), new MsgData { Test = "Hi" } };
        Globals.init_MsgAdd(1);
        // Message 1 starts 0x100 after slot 0 at 0xA00800, which equals the 202 + 54 bytes that
        // MsgStrus2Domain.convert1 fills.
        Assert.Equal(0xa00900u, Globals.msgAddress_AR[1].startAddress);
        Assert.Equal(0x02, Globals.msgAddress_AR[1].ValidAddressBit);
        Assert.Equal(0, Globals.msgAddress_AR[0].isValid);
        Globals.msgDatas = new List<MsgData>();
        Globals.init_MsgAdd(1);
        Array.Sort(Globals.msgAddress_AR); // as readRadio does: with no message, it reads slot 0 first
        Assert.Equal(0xa00800u, Globals.msgAddress_AR[0].startAddress);
    }

    [Fact]
    public void ChannelsReadFromTheRadioKeepTheirOwnValidAndScanFlags()
    {
        // Builds the channel address table, then marks channels 3 and 40 valid and channel 3
        // scan-valid before the sort reorders the table.
        Globals.init_ChannelAdd(0);
        Globals.channelAddress_AR[3].isValid = 1;
        Globals.channelAddress_AR[3].isScanValid = 1;
        Globals.channelAddress_AR[40].isValid = 1;
        Array.Sort(Globals.channelAddress_AR); // as readRadio does before it reads the channels
        for (int i = 0; i < 98; i++)
            Globals.channelDatas[i] = new ChannelData { U8_emgCode = "0" };
        // Turns the read channels into channelDataExtends; the flags must land on channels 3 and
        // 40, not on the positions the sort gave them.
        Globals.convert("normal", "common", "e", "e1", "n");
        Assert.Equal(new[] { 3, 40 }, Enumerable.Range(0, 98).Where(i => Globals.channelDataExtends[i].Vailid == 1));
        Assert.Equal(new[] { 3 }, Enumerable.Range(0, 98).Where(i => Globals.channelDataExtends[i].ScanVailid == 1));
    }
}
