/*
 * Runs Mission with a Command over a Stream channel, then checks what Reply collected along with
 * State and Error. Stubs.Modem echoes and answers OK or ERROR, while a plain MemoryStream simply
 * runs out.
 */
using System.IO;
using System.Text;
using Bamboo.Communication;
using Bamboo.Operation;
using Xunit;

public class MissionTests {
    /// <summary>
    /// A null command yields a Command with null content, used as a failure case.
    /// </summary>
    static Mission Run(string command, Stream channel, Reply reply) {
        byte[] content = command == null ? null : Encoding.ASCII.GetBytes(command);
        Mission mission = new Mission(new Command(content), reply) { Channel = channel };
        mission.Execute();
        return mission;
    }

    [Theory]
    [InlineData("AT\r", "AT\r\r\nOK\r\n")]
    [InlineData("XYZ\r", "XYZ\r\r\nERROR\r\n")]
    public void ExchangeStopsOnTheFinalLine(string command, string expected) {
        Reply reply = new Reply();
        Mission mission = Run(command, new Stubs.Modem(), reply);

        Assert.Equal(expected, Encoding.ASCII.GetString(reply.Content));
        Assert.Null(mission.Error);
        Assert.Equal(OperationState.STOPED, mission.State);
    }

    [Fact]
    public void EndOfStreamEndsTheExchangeWithWhatCame() {
        Reply reply = new Reply();
        // MemoryStream shares one position for writing and reading, so once the command is written
        // over its first bytes only the BUSY part is left to read.
        Mission mission = Run("AT\r", new MemoryStream(Encoding.ASCII.GetBytes("AT\r\r\nBUSY\r\n")), reply);

        Assert.Equal("\r\nBUSY\r\n", Encoding.ASCII.GetString(reply.Content));
        Assert.Null(mission.Error);
    }

    [Theory]
    [InlineData("AT\r", false)]
    [InlineData(null, true)]
    public void MistakesAreKeptNotThrown(string command, bool withChannel) {
        // Both cases fail during Execute, yet it returns with the fault kept in Error.
        Mission mission = Run(command, withChannel ? new Stubs.Modem() : null, new Reply());

        Assert.NotNull(mission.Error);
        Assert.Equal(OperationState.STOPED, mission.State);
    }

    /// <summary>
    /// A split OK still completes; a final line without leading CRLF, or followed by more bytes,
    /// does not.
    /// </summary>
    [Theory]
    [InlineData(true, "AT\r\r\nO", "K\r\n")]
    [InlineData(false, "OK\r\n", "")]
    [InlineData(false, "\r\nOK\r\n", "AT")]
    public void ReplyIsCompletedOnlyWhenAFinalLineEndsIt(bool completed, string first, string second) {
        Reply reply = new Reply();
        reply.Append(Encoding.ASCII.GetBytes(first));
        reply.Append(Encoding.ASCII.GetBytes(second));

        Assert.Equal(completed, reply.IsCompleted);
    }
}
