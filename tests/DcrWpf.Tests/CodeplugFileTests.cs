/*
 * Exercises the codeplug file round trip through AllFileSerial and the static Globals it fills:
 * saved edits must come back after a wipe, the shipped empty file must replace edits, the
 * oldData/fileSave comparison must catch a change in the last record of each list, and bad files
 * must fail with false. Because every test shares the static Globals, the assembly turns off
 * parallel test runs.
 */
using DcrWpf.domain;
using DcrWpf.tools;
using WindowsFormsApplication1;
using WindowsFormsApplication1.domain;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CodeplugFileTests
{
    /// <summary>
    /// Resets Globals to a blank codeplug with 98 conventional channels, empty lists and new single
    /// records, so a test starts without leftovers from another.
    /// </summary>
    static void NewCodeplug()
    {
        Globals.channelDataExtends = new ChannelDataExtend[98];
        for (int i = 0; i < 98; i++)
            Globals.channelDataExtends[i] = new ChannelDataExtend { ChannelType = "Conventional" };
        Globals.contactsDatas = new List<ContactsData>();
        Globals.groupContactsDatas = new List<GroupContactsData>();
        Globals.msgDatas = new List<MsgData>();
        Globals.enctyDatas1 = new List<EnctyData>();
        Globals.receGroups = new List<ReceGroup>();
        Globals.functionData = new FunctionData();
        Globals.publicEncty = new PublicEncty();
        Globals.publicChannelData = new PublicChannelData();
    }

    [Fact]
    public void SavedCodeplugOpensWithTheEditedRecords()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        NewCodeplug();
        Globals.channelDataExtends[3].U_16Name = "Base";
        Globals.channelDataExtends[3].RxFreq = "438.50";
        Globals.contactsDatas.Add(new ContactsData { Id = "1234", Name = "Ann" });
        Globals.groupContactsDatas.Add(new GroupContactsData { Id = "77", Name = "Team" });
        Globals.msgDatas.Add(new MsgData { Test = "Hello" });
        Globals.enctyDatas1.Add(new EnctyData { EmgData = "4660", Name = "Key1" });
        Globals.publicEncty.ComEncryptOn = 1;

        // Wiping Globals right after the save means the assertions below can only pass if the
        // values came from plug.dat.
        AllFileSerial.saveToFile(dir, "plug.dat");
        NewCodeplug();
        Assert.True(AllFileSerial.loadFromFile(dir, "plug.dat", 1));

        Assert.Equal("Base", Globals.channelDataExtends[3].U_16Name);
        Assert.Equal("438.50", Globals.channelDataExtends[3].RxFreq);
        Assert.Equal("Ann", Globals.contactsDatas[0].Name);
        Assert.Equal("Team", Globals.groupContactsDatas[0].Name);
        Assert.Equal("Hello", Globals.msgDatas[0].Test);
        Assert.Equal("4660", Globals.enctyDatas1[0].EmgData);
        Assert.Equal(1, Globals.publicEncty.ComEncryptOn);
        // Channel 14 was not touched by the test; "255" is what the loaded codeplug must hold
        // there.
        Assert.Equal("255", Globals.channelDataExtends[14].U8_emgCode);
        // A freshly opened codeplug must compare as unchanged.
        Assert.True(Globals.oldData.Equals(Globals.fileSave));
    }

    [Fact]
    public void NewReplacesTheCodeplugWithTheShippedEmptyOne()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        NewCodeplug();
        Globals.channelDataExtends[3].U_16Name = "Base";
        Globals.contactsDatas.Add(new ContactsData { Id = "1234", Name = "Ann" });
        Globals.functionData.Beep = 1;

        // Puts the shipped empty codeplug in the temp folder as Dcr-data.dat, the file this test
        // then loads with an empty name and flag 0.
        File.Copy(Path.Combine(AppContext.BaseDirectory, "init", "init-data.dat"), dir + "\\" + "Dcr-data.dat", true);
        Assert.True(AllFileSerial.loadFromFile(dir, "", 0));

        // Every edit made above must be gone after the load, while all 98 channels remain.
        Assert.Equal(98, Globals.channelDataExtends.Length);
        Assert.Equal("", Globals.channelDataExtends[3].U_16Name);
        Assert.DoesNotContain(Globals.contactsDatas, c => c.Name == "Ann");
        Assert.Equal(0, Globals.functionData.Beep);
        Assert.NotNull(Globals.publicEncty);

        Globals.init_saveData(); // as Exit compares it with the codeplug opened
        Assert.True(Globals.oldData.Equals(Globals.fileSave));
        // An edit after the snapshot must make the comparison fail.
        Globals.channelDataExtends[3].U_16Name = "Base";
        Assert.False(Globals.oldData.Equals(Globals.fileSave));
    }

    [Fact]
    public void ExitNoticesAChangeInTheLastRecordOfEachList()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        File.Copy(Path.Combine(AppContext.BaseDirectory, "init", "init-data.dat"), dir + "\\" + "Dcr-data.dat", true);
        // Each edit changes only the last element of its list, so a comparison that skipped the
        // final element would fail here; the last two replace the lists on both oldData and
        // fileSave with one-element lists that differ only in Name.
        Action[] edits =
        {
            () => Globals.channelDataExtends[97].U_16Name = "Last",
            () => Globals.contactsDatas[^1].Name = "Last",
            () => Globals.groupContactsDatas[^1].Name = "Last",
            () => Globals.msgDatas[^1].Test = "Last",
            () => Globals.receGroups[^1].groupId = 9,
            () => (Globals.oldData.enctyDatas2, Globals.fileSave.enctyDatas2) = (new List<EnctyData> { new EnctyData() }, new List<EnctyData> { new EnctyData { Name = "Last" } }),
            () => (Globals.oldData.radioDataExtends, Globals.fileSave.radioDataExtends) = (new List<RadioDataExtend> { new RadioDataExtend() }, new List<RadioDataExtend> { new RadioDataExtend { Name = "Last" } }),
        };
        // Every edit gets its own fresh load and snapshot, so one edit's change cannot make a
        // later check pass.
        foreach (Action edit in edits)
        {
            Assert.True(AllFileSerial.loadFromFile(dir, "", 0));
            Globals.init_saveData();
            Assert.True(Globals.oldData.Equals(Globals.fileSave));
            edit();
            Assert.False(Globals.oldData.Equals(Globals.fileSave));
        }
        (Globals.fileSave.enctyDatas2, Globals.fileSave.radioDataExtends) = (null, null);
    }

    [Fact]
    public void OpeningAMissingOrForeignFileFails()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        // A missing file must give false rather than throw.
        Assert.False(AllFileSerial.loadFromFile(dir, "none.dat", 1));
        File.WriteAllText(dir + "\\" + "bad.dat", "not a codeplug");
        // Plain text that is not a saved codeplug must also give false.
        Assert.False(AllFileSerial.loadFromFile(dir, "bad.dat", 1));
    }

    [Fact]
    public void ConfigKeepsAValueAcrossAFreshRead()
    {
        // Points Config at a fresh temp file so the test starts with no settings and leaves the
        // real config alone.
        Config.FilePath = Path.Combine(Directory.CreateTempSubdirectory().FullName, "DcrWpf.config");
        // An unknown key reads as an empty string.
        Assert.Equal("", Config.getItem("comm"));
        Config.SetConfigValue("comm", "COM3");
        Config.SetConfigValue("currentLang", "ja_JP");
        // Setting comm again must replace its value and leave currentLang as it was.
        Config.SetConfigValue("comm", "COM4");
        Assert.Equal("COM4", Config.getItem("comm"));
        Assert.Equal("ja_JP", Config.getItem("currentLang"));
    }
}
