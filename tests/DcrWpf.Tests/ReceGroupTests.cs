/*
 * Checks that eight receive-group id bytes turn into an eight-item list and back unchanged, with
 * the rebuilt struct's Nop field holding eight zero bytes.
 */
using DcrWpf.domain;
using WindowsFormsApplication1.domain;
using WindowsFormsApplication1.tools;
using Xunit;

public class ReceGroupTests
{
    [Fact]
    public void ReceiveGroupIdsSurviveStructToListAndBack()
    {
        var data = new MyStrute.ReceGroup_Struct { groupId = new byte[] { 3, 0, 7, 1, 0, 0, 2, 9 } };

        List<ReceGroup> list = ReceGroup2Domain.convert(data);
        Assert.Equal(8, list.Count);
        // Element 2 takes the third byte, 7, as its groupId and 2 as its fid.
        Assert.Equal(2, list[2].fid);
        Assert.Equal(7, list[2].groupId);

        MyStrute.ReceGroup_Struct back = ReceGroup2Domain.convert1(list);
        Assert.Equal(data.groupId, back.groupId);
        Assert.Equal(new byte[8], back.Nop);
    }
}
