/*
 * Tests the running server end to end: each test builds frames with ZoneSender's Frame, sends them
 * over TCP with Send, then polls tGameLog or the captured console text until the effect appears.
 * Send opens one connection for all frames passed to it, and the listener serves a connection's
 * frames in order. Random numbers, used as nType or as character numbers, keep each test's rows
 * and lines apart from those left by other tests and runs.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using Xunit;
using static GameLogServer.Tests.RunningServer;
using static ZoneSender.Sender;

namespace GameLogServer.Tests
{
    public class ServerTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this wait guards each one; once the line
        /// is in the log it passes at its first check.
        /// </summary>
        public ServerTests()
        {
            Assert.True(WaitFor(() => Output.Contains("Listening on")));
        }

        private static Int32 NewNumber()
        {
            // Next excludes its upper bound, so values run from 1000 to Int32.MaxValue - 1.
            return Random.Shared.Next(1000, Int32.MaxValue);
        }

        private static String AddCharacter(Int32 CharNo)
        {
            // For example, 4821 gives Hero4821; the name is returned so the test can look for it
            // in the console text.
            String Name = "Hero" + CharNo;
            Query("INSERT INTO dbo.tCharacter (nCharNo, sID) VALUES (?, ?)", CharNo, Name);
            return Name;
        }

        [Fact]
        public void MainStartsTheServerListeningWhereTheSettingsSay()
        {
            Assert.True(WaitFor(() => Output.Contains("Listening on 127.0.0.1:" + Config.GetInt32("NET", "LocalListenPort") + ".")));
            using (TcpClient Client = new TcpClient(Config.GetString("NET", "LocalListenIP"), Config.GetInt32("NET", "LocalListenPort")))
                Assert.True(Client.Connected);
        }

        // Each field layout is what the command's handler reads after its first field:
        // i an Int32, l an Int64, s a 12-byte string.
        [Theory]
        [InlineData("NC_LOG_GAME_DATA_TYPE_0", "i s i i i i i l i i i l")]
        [InlineData("NC_LOG_GAME_DATA_TYPE_1", "i s i i i")]
        [InlineData("NC_LOG_GAME_DATA_TYPE_2", "i s i i i i i")]
        [InlineData("NC_LOG_GAME_DATA_TYPE_3", "i s i i i i i i")]
        [InlineData("NC_LOG_GAME_DATA_TYPE_4", "i s i i i i i i")]
        [InlineData("NC_LOG_GAME_DATA_TYPE_5", "i i i")]
        [InlineData("NC_LOG_GAME_DATA_TYPE_6", "i s i i i i l")]
        [InlineData("NC_LOG_GAME_DATA_TYPE_7", "i s i i i i i i")]
        [InlineData("NC_LOG_GAME_DATA_TYPE_8", "i s i i i i")]
        [InlineData("NC_LOG_GAME_DATA_TYPE_9", "i s i i i l i i")]
        [InlineData("NC_LOG_GAME_DATA_TYPE_A", "i i i l i i i")]
        [InlineData("NC_LOG_GAME_DATA_TYPE_B", "i s i i i i i l i i i")]
        [InlineData("NC_LOG_GAME_DATA_TYPE_C", "i s i i i i l i i i")]
        [InlineData("NC_LOG_GAME_DATA_TYPE_D", "i l i i")]
        [InlineData("NC_LOG_GAME_DATA_TYPE_E", "s i i i i l i i")]
        [InlineData("NC_LOG_GAME_DATA_TYPE_F", "i s i i i i l i i i")]
        [InlineData("NC_LOG_GAME_DATA_TYPE_G", "i s i i i i l i i l")]
        [InlineData("NC_LOG_GAME_DATA_TYPE_H", "i s i i i i")]
        [InlineData("NC_LOG_GAME_DATA_TYPE_I", "i s i i i i i")]
        [InlineData("NC_LOG_GAME_DATA_TYPE_J", "i s i i i i l i i")]
        [InlineData("NC_LOG_GAME_DATA_TYPE_K", "i s i i i i i l")]
        public void EachMessageStoresOneRowHoldingTheValuesSent(String Command, String Layout)
        {
            Int32 Type = NewNumber();
            // Builds the fields after Type from the layout by position n: i gives n, s gives
            // s12:Map followed by n, and l gives 5000000000 + n with an L suffix. For example, "i
            // s l" gives Type, 0, s12:Map1, 5000000002L. Int64 values above Int32.MaxValue show
            // whether a column keeps all 64 bits.
            String[] Fields = Layout.Split(' ').Select((Kind, n) => Kind == "s" ? "s12:Map" + n : Kind == "l" ? (5000000000L + n) + "L" : n.ToString()).Prepend(Type.ToString()).ToArray();
            Send(Frame(Command, Fields));

            Assert.True(WaitFor(() => Query("SELECT * FROM tGameLog WHERE nType = ?", Type).Count > 0));
            // Assert.Single fails if the message stored more than one row.
            Object[] Row = Assert.Single(Query("SELECT * FROM tGameLog WHERE nType = ?", Type));
            // Compares sorted values, not positions: the sent fields, with the s12: prefix and L
            // suffix taken off, against the row's non-null columns from the third on as text. Each
            // value sent must therefore be stored once, in any column, and no extra non-null value
            // may appear. Map1 is sent as 12 bytes padded with zeros, yet must be stored as Map1.
            Assert.Equal(Fields.Select(Field => Field.Replace("s12:", "").TrimEnd('L')).Order(), Row[2..].Where(Value => Value is not DBNull).Select(Value => Value.ToString()).Order());
        }

        [Fact]
        public void AnUnknownOrTooShortFrameIsReportedAndTheNextMessageServed()
        {
            Int32 Type = NewNumber();
            // Only text written after this point is searched, so lines from earlier tests don't
            // count.
            Int32 Start = Output.Length;
            // Three frames on one connection. The first has length 2 and command bytes FF 7F, read
            // little-endian as 0x7FFF, which has no handler. The second is a TYPE_1 frame with
            // only two Int32 fields, shorter than its handler reads, so reading fails. The third
            // is a complete TYPE_5 frame, and its row shows the connection kept being served after
            // both errors.
            Send(new Byte[] { 2, 0xFF, 0x7F }, Frame("NC_LOG_GAME_DATA_TYPE_1", "1", "2"), Frame("NC_LOG_GAME_DATA_TYPE_5", Type.ToString(), "1", "2", "3"));

            Assert.True(WaitFor(() => Query("SELECT * FROM tGameLog WHERE nType = ?", Type).Count == 1));
            Assert.Contains("Unknown command 0x7FFF.", Output.Substring(Start));
            Assert.Contains("Message failed: ", Output.Substring(Start));
        }

        [Fact]
        public void LoginAndPickUpOfAKnownCharacterPrintItsNameAndTheItemName()
        {
            Int32 CharNo = NewNumber();
            String Name = AddCharacter(CharNo);
            Send(Frame("NC_LOG_GAME_DATA_TYPE_1", "1", CharNo.ToString(), "s12:Rou", "1", "2", "0"),
                Frame("NC_LOG_GAME_DATA_TYPE_2", "8", CharNo.ToString(), "s12:Rou", "1", "2", "0", "1500", "1"));

            // Both frames share a connection and are handled in order, so once the pick-up line
            // shows, the login line from the first frame is already printed.
            Assert.True(WaitFor(() => Output.Contains(Name + " picked up Red Potion.")));
            Assert.Contains(Name + " logged in.", Output);
        }

        [Fact]
        public void AMessageForAnUnknownCharacterPrintsNothing()
        {
            Int32 CharNo = NewNumber();
            String Name = AddCharacter(CharNo);
            Int32 Start = Output.Length;
            // CharNo ^ 1 flips the lowest bit, for example 4821 to 4820, giving a number other
            // than the added character's.
            Send(Frame("NC_LOG_GAME_DATA_TYPE_1", "1", (CharNo ^ 1).ToString(), "s12:Rou", "1", "2", "0"),
                Frame("NC_LOG_GAME_DATA_TYPE_1", "1", CharNo.ToString(), "s12:Rou", "1", "2", "0"));

            Assert.True(WaitFor(() => Output.Contains(Name + " logged in.")));
            // Waiting for the known character's line means the first frame, sent before it, is
            // done too. Exactly one login line after Start then shows the unknown character
            // printed nothing. xUnit runs the tests of one class one after another, so no other
            // test here adds lines meanwhile.
            Assert.Single(Output.Substring(Start).Split('\n'), Line => Line.Contains("logged in."));
        }
    }
}
