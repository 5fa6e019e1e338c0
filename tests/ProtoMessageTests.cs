using System.IO;
using Google.Protobuf;
using IxriTro.Account;
using IxriTro.Check;
using IxriTro.Record;
using IxriTro.WinCheckArg;
using Xunit;

public class ProtoMessageTests
{
    // Serialises as NetWorkManager.SendCmd does and parses as PBReflector.MakeInstance does.
    static T RoundTrip<T>(IMessage message, MessageParser<T> parser) where T : IMessage<T>
    {
        // The stream is left open when the coded output is disposed, and disposing flushes it
        // before the stream is rewound.
        var stream = new MemoryStream();
        using (var output = new CodedOutputStream(stream, true))
            message.WriteTo(output);
        stream.Position = 0;
        // Parsed from the start of what was written.
        return parser.ParseFrom(stream);
    }

    [Fact]
    public void GeneratedMessageCarriesFirstCommitMessage()
    {
        var sent = new CheckIdSuc
        {
            Peopleinfo = new NewCheckPeople { Realname = "张三", Peopleid = "p-1", Sex = "1" },
            IsLeftEye = 1,
            Allsug = "建议复查",
        };
        var got = RoundTrip(sent, CheckIdSuc.Parser);
        Assert.Equal("张三", got.Peopleinfo.Realname);
        Assert.Equal("p-1", got.Peopleinfo.Peopleid);
        // Message equality compares every field, nested messages included.
        Assert.Equal(sent, got);
    }

    [Fact]
    public void FirstCommitMessageCarriesGeneratedMessages()
    {
        var sent = new PeopleCheckArg
        {
            People = new EmptyReturn { Userid = 7, Peopleid = "p-2", Peopletype = 1 },
            MBlendDetection = new BlendDetectionArg { Fusiondistance = "33", Isfuzzy = 1, Isrestore = 1 },
            MStereopsis = new StereopsisDetectionArg { Picsize = 3, Steredistance = "2" },
            MWorth = new CheckArgWorthExamination { Worthdistance = "5" },
            MMulti = new CheckArgMultiPointExamination { CheckDistance = 4, SpaceRange = 2 },
            MPermission = new userPermission { IsExplain = 1 },
        };
        var got = RoundTrip(sent, PeopleCheckArg.Parser);
        Assert.Equal(7, got.People.Userid);
        Assert.Equal("33", got.MBlendDetection.Fusiondistance);
        Assert.Equal("2", got.MStereopsis.Steredistance);
        Assert.Equal("5", got.MWorth.Worthdistance);
        Assert.Equal(4, got.MMulti.CheckDistance);
        Assert.Equal(1, got.MPermission.IsExplain);
        // The hand-authored WinCheckArg descriptor keeps the multipoint message at index 8.
        Assert.Equal("CheckArgMultiPointExamination", CheckArgMultiPointExamination.Descriptor.Name);
        // The field must point at the same descriptor the class reports, so both descriptors agree
        // on the multipoint message.
        Assert.Equal(CheckArgMultiPointExamination.Descriptor,
            NextCheckArgSuc.Descriptor.FindFieldByName("m_Multi").MessageType);
    }
}
