/*
 * Drives the running screen through its sensor and PLC links. Each test writes readings or replies
 * on a Peer for a DX, DY, DZ, load cell, height PLC or collision PLC link, then waits for the
 * Common fields, labels and buttons the screen derives from them. ReadDz and ReadPlc parse what
 * the screen sends back, and PlcReply builds height PLC replies. The Feed class collects the log
 * lines a port raises, so a test can tell when its input was read. Every class in the "screen"
 * collection shares one running screen, so tests that change Common settings save them first and
 * put them back in finally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CLTS;
using Xunit;

[Collection("screen")]
public class SensorPlcTests
{
    readonly Screen screen;
    public SensorPlcTests(Screen screen) { this.screen = screen; }

    /// <summary>
    /// These are the control characters that frame DZ and load-cell traffic.
    /// </summary>
    const string STX = "\x02", ETX = "\x03";

    /// <summary>
    /// The click runs through screen.Do because WinForms controls must be used from the thread that
    /// created them.
    /// </summary>
    void Click(string button) { screen.Do(() => screen.Get<Button>(button).PerformClick()); }

    /// <summary>What a port raises on one of its EventTrans *Log events (the communication window's feed).</summary>
    class Feed : List<string>
    {
        public TransEventHandler Handler;
        /// <summary>
        /// Has and All take the same lock as the handler, so the list is never read while a line is
        /// being added.
        /// </summary>
        public Feed() { Handler = a => { lock (this) Add(a.TransMsg); }; }
        public bool Has(string text) { lock (this) return Contains(text); }
        public string[] All { get { lock (this) return ToArray(); } }
    }

    /// <summary>Text of the next STX ... ETX frame from a DZ laser link, whose check character is the XOR of text and ETX.</summary>
    static string ReadDz(Peer dz)
    {
        // Anything before STX is skipped, so a partial frame at the start is thrown away.
        while (dz.Read(1) != STX) { }
        string text = "";
        // The check starts at 3, the value of ETX. After XORing every text character it equals the
        // XOR of the text and ETX, which the link sends after ETX.
        int check = 3;
        // For example, for the text "A" (65) the check is 3 ^ 65 = 66, so the character after ETX
        // must be 'B'.
        for (string ch; (ch = dz.Read(1)) != ETX; check ^= ch[0]) text += ch;
        Assert.Equal((char)check, dz.Read(1)[0]);
        return text;
    }

    /// <summary>Next MC-protocol request with this command (0401 read, 1401 write), framed by its data length.</summary>
    string ReadPlc(string command)
    {
        while (true)
        {
            // The first 18 characters hold the fixed header, with the data length in hex at
            // positions 14 to 17.
            string head = screen.Plc.Read(18);
            Assert.StartsWith("500000FF03FF00", head);
            // For example, the read request's header ends in "0018", so 24 more characters are
            // read and the frame is 42 characters long.
            string frame = head + screen.Plc.Read(Convert.ToInt32(head.Substring(14, 4), 16));
            // The command sits at positions 22 to 25. A frame with another command is still read
            // whole and skipped, so the next read starts at a frame boundary.
            if (frame.Substring(22, 4) == command) return frame;
        }
    }

    /// <summary>A 66-character read reply: header, complete code 0000, the 11 words from D300.</summary>
    static string PlcReply(string hit, string mode, string state, string updown, string tongKey)
    {
        // The header's length "0030" is 48 characters: the complete code 0000, the hit value
        // twice, four 4-character fields, "0001" and 16 zeros, giving 66 in all.
        return "D00000FF03FF000030" + "0000" + hit + hit + mode + state + updown + tongKey + "0001" + "0000000000000000";
    }

    [Fact]
    public void DxReadingBecomesThePositionShownAsNowGapAndOnTheMap()
    {
        // These laser settings are saved so that finally can restore them for the tests that
        // follow.
        string dir = Common.strLaserXDir;
        int rev = Common.intLaserXRevision;
        try
        {
            Common.strLaserXDir = "+";
            Common.intLaserXRevision = 0;
            // The pick target is set 10000 past the middle, so the gap label should read "10.00".
            screen.Get<EditRcvJisi>("jisi").intUP_CVRING_ALW = Common.intMaxDX / 2 + 10000;
            Common.strJobState = "up";
            int mid = Common.intMaxDX / 2;
            // For example, with intMaxDX 60000, mid is 30000 and the line sent is "30.000", in
            // metres with three decimals.
            screen.Dx.Send((mid / 1000) + "." + (mid % 1000).ToString("000") + "\n");
            // With direction "+" and revision 0, intDX is the reading itself in millimetres.
            Screen.WaitFor(() => Common.intDX == mid, "DX");
            Screen.WaitFor(() => screen.Text("lbl_CRANE_LOCATION_NOW_DX") == (mid / 1000.0).ToString("#0.#0")
                && screen.Text("lbl_CRANE_LOCATION_GAP_DX") == "10.00", "NOW and GAP");
            // the crane's vertical line on the map: mid-yard is mid-panel
            Panel map = screen.Get<Panel>("pnlCrane");
            int left = 0, width = 0;
            // Left and Width are read on the UI thread.
            screen.Do(() => { left = map.Controls["lblCrVer"].Left; width = map.Width; });
            // One pixel either way allows for rounding when the position is scaled to the panel.
            Assert.InRange(left, width / 2 - 1, width / 2 + 1);
        }
        finally { Common.strLaserXDir = dir; Common.intLaserXRevision = rev; Common.strJobState = "wait"; }
    }

    [Fact]
    public void DxMirrorsAMinusAxisAndKeepsThePositionOnAReadingWithoutAPoint()
    {
        string dir = Common.strLaserXDir;
        int rev = Common.intLaserXRevision;
        var feed = new Feed();
        EventTrans.transDxLog += feed.Handler;
        try
        {
            Common.strLaserXDir = "-";
            Common.intLaserXRevision = 100;
            screen.Dx.Send("12.345\n");
            // For example, with intMaxDX 60000 this is 60000 - 12345 + 100 = 47755.
            int mirrored = Common.intMaxDX - 12345 + 100;
            Screen.WaitFor(() => Common.intDX == mirrored, "mirrored DX");
            // no point, a point first, an empty line: each only logged
            screen.Dx.Send("12345\n.5\n\n");
            // Waiting for this log text shows the bad lines were read before intDX is checked.
            Screen.WaitFor(() => feed.Has("0 : "), "the bad readings read");
            Assert.Equal(mirrored, Common.intDX);
        }
        finally { EventTrans.transDxLog -= feed.Handler; Common.strLaserXDir = dir; Common.intLaserXRevision = rev; }
    }

    [Fact]
    public void DyAndDy2ReadingsBecomeTheirPositionsOnBothAxisDirections()
    {
        string dir = Common.strLaserYDir, dir2 = Common.strLaserYDir2;
        int rev = Common.intLaserYRevision1, rev2 = Common.intLaserYRevision2;
        try
        {
            // With direction "+" and revision 50, DY becomes 8250 + 50 = 8300. DY2, with direction
            // "-" and revision -30, becomes intMaxDY - 8250 - 30.
            Common.intLaserYRevision1 = 50;
            Common.intLaserYRevision2 = -30;
            Common.strLaserYDir = "+"; Common.strLaserYDir2 = "-";
            screen.Dy.Send("8.250\n");
            screen.Dy2.Send("8.250\n");
            Screen.WaitFor(() => Common.intDY == 8300 && Common.intDY2 == Common.intMaxDY - 8250 - 30, "DY +, DY2 -");
            Screen.WaitFor(() => screen.Text("lbl_CRANE_LOCATION_NOW_DY") == "8.30", "DY shown");
            // With the directions swapped, DY becomes intMaxDY - 9100 + 50, and DY2 becomes 9100 -
            // 30 = 9070.
            Common.strLaserYDir = "-"; Common.strLaserYDir2 = "+";
            screen.Dy.Send("9.100\n");
            screen.Dy2.Send("9.100\n");
            Screen.WaitFor(() => Common.intDY == Common.intMaxDY - 9100 + 50 && Common.intDY2 == 9070, "DY -, DY2 +");
            // a second Start while running is refused
            Assert.False(screen.Get<DyPort>("GySs").Start("127.0.0.1", screen.Dy.Port));
            Assert.False(screen.Get<DyPort2>("GySs2").Start("127.0.0.1", screen.Dy2.Port));
        }
        finally
        {
            Common.strLaserYDir = dir; Common.strLaserYDir2 = dir2;
            Common.intLaserYRevision1 = rev; Common.intLaserYRevision2 = rev2;
        }
    }

    void ConfirmReset(string button, Peer dz)
    {
        // The test treats a button colour other than DarkOrange as the DZ link shown as up.
        Screen.WaitFor(() => screen.Get<Button>(button).BackColor != Color.DarkOrange, button + " up");
        // Draining makes the frame loop below start at a fresh frame.
        dz.Drain();
        // BeginInvoke is used rather than screen.Do because the click opens a modal question, and
        // waiting on the click would block until that question closed.
        screen.Form.BeginInvoke((Action)(() => screen.Get<Button>(button).PerformClick()));
        Form box = null;
        // The question is found by its title among the open forms, searched on the UI thread.
        Screen.WaitFor(() => { screen.Do(() => box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "높이값 초기화")); return box != null; }, "the reset question");
        // Setting DialogResult closes the modal question as if Yes were chosen.
        screen.Do(() => box.DialogResult = DialogResult.Yes);
        // Height polls that arrive before the reset frame are allowed; any other frame fails the
        // test.
        string text;
        while ((text = ReadDz(dz)) != "0100030050100") Assert.StartsWith("01000010", text);
    }

    [Fact]
    public void DzPollsAreAnsweredWithHeightsAndTheResetButtonsSendTheResetFrame()
    {
        double cal = Common.dblDZcal;
        int rev = Common.intLaserZRevision1, rev2 = Common.intLaserZRevision2;
        try
        {
            Common.dblDZcal = 0.5;
            Common.intLaserZRevision1 = 20;
            Common.intLaserZRevision2 = 30;
            screen.Dz.Drain();
            screen.Dz2.Drain();
            Common.intDzRcvCnt = 0;     // DZ is polled again once marked up
            // Both lasers are polled with the same frame.
            Assert.Equal("010000101C00002000001", ReadDz(screen.Dz));
            Assert.Equal("010000101C00002000001", ReadDz(screen.Dz2));
            // a frame is taken when the next frame's STX arrives
            screen.Dz.Send(STX + "010000101C0000" + "000003E8" + ETX + "x" + STX);
            screen.Dz2.Send(STX + "010000101C0000" + "000007D0" + ETX + "x" + STX);
            // For example, 0x3E8 is 1000; times dblDZcal 0.5 is 500, plus revision 20 gives 520.
            // 0x7D0 is 2000; halved and plus 30 it gives 1030.
            Screen.WaitFor(() => Common.intDZ == 520 && Common.intDZ2 == 1030, "DZ and DZ2");
            // Each reset button must send the reset frame on its own link.
            ConfirmReset("btnDZLASER_INFO", screen.Dz);
            ConfirmReset("btnDZLASER_INFO2", screen.Dz2);
        }
        finally { Common.dblDZcal = cal; Common.intLaserZRevision1 = rev; Common.intLaserZRevision2 = rev2; }
    }

    [Fact]
    public void DzTakesEightHexDigitsAt14OnlyWhenEtxFollowsThem()
    {
        double cal = Common.dblDZcal;
        int rev = Common.intLaserZRevision1;
        var feed = new Feed();
        EventTrans.transDzLog += feed.Handler;
        try
        {
            // With calibration 1.0 and revision 0, intDZ is the hex value itself.
            Common.dblDZcal = 1.0;
            Common.intLaserZRevision1 = 0;
            // The 14 characters before the digits put them at positions 14 to 21, with ETX at 22.
            // The trailing STX lets the last frame be taken.
            screen.Dz.Send(STX + "010000101C0000" + "0000ABCD" + ETX + "x"      // taken
                + STX + "010000101C0000" + "00000FFF" + "Xx"                    // no ETX at 22
                + STX + "010000101C000" + "00000EEE" + ETX + "x"                // digits one early
                + STX + "010000101C0000" + "00000064" + ETX + "x" + STX);
            Screen.WaitFor(() => feed.Has("00000064"), "the last frame");
            // Only the two frames with ETX at 22 reach the log, in the order sent.
            Assert.Equal(new[] { "0000ABCD", "00000064" }, feed.All);
            // 0x64 is 100, the value of the last frame taken.
            Assert.Equal(100, Common.intDZ);
        }
        finally { EventTrans.transDzLog -= feed.Handler; Common.dblDZcal = cal; Common.intLaserZRevision1 = rev; }
    }

    [Fact]
    public void LoadCellFramesBecomeTheWeightShownOnScreen()
    {
        screen.LoadCell.Send("04.321" + ETX + "T");     // two grabs: a frame ends at 'T'
        // "04.321" is taken as 4321 kg and held in both intWeight and dblLoadCell.
        Screen.WaitFor(() => Common.intWeight == 4321 && Common.dblLoadCell == 4321, "weight in kg");
        // The label shows tonnes with one decimal, so 4321 kg reads as 4.3.
        Screen.WaitFor(() => screen.Text("lbl_NOW_JOB_LEN") == "4.3", "weight shown in t");
    }

    [Fact]
    public void DxLoadCellAndDzLinksComeBackWhenTheGatewayClosesAndListensAgain()
    {
        screen.Dx.Stop();
        screen.LoadCell.Stop();
        screen.Dz.Stop();
        // All three flags must go false first, so the true values checked later can only come from
        // the new links.
        Screen.WaitFor(() => !Common.bDxStat && !Common.bLoadStat && !Common.bDzStat, "DX, load cell and DZ links down");
        Common.intDzRcvCnt = 7;     // a long outage: the DZ watchdog has run out
        screen.Dx.Restart();
        screen.LoadCell.Restart();
        screen.Dz.Restart();
        // Setting intDX to -1 lets the wait below see a value written after the restart.
        Common.intDX = -1;
        screen.Dx.Send("1.234\n");      // the first use of Stream accepts the new connection
        screen.LoadCell.Send("03.210" + ETX + "T");
        // A poll frame on the new connection shows the DZ link is back; bDzStat itself is not
        // checked.
        ReadDz(screen.Dz);              // the height polls start again
        Screen.WaitFor(() => Common.bDxStat && Common.bLoadStat && Common.intDX != -1 && Common.intWeight == 3210, "a reading on each new link");
    }

    [Fact]
    public void ABadReadingClosesTheSensorLinkAndItComesBackForTheNextOne()
    {
        // intDZ2 is restored at the end because this test overwrites it.
        int dz2 = Common.intDZ2;
        try
        {
            screen.Dx.Send("a.b\n");                                                   // no digits
            screen.Dz.Send(STX + "010000101C0000" + "0000XYZW" + ETX + "x" + STX);      // not hex
            screen.Dz2.Send(STX + "010000101C0000" + "0000XYZW" + ETX + "x" + STX);
            screen.LoadCell.Send("ab.cde" + ETX + "T");                                 // not a number
            // Drop is called on each peer so that the next Send goes over a new connection from
            // the screen.
            foreach (Peer peer in new[] { screen.Dx, screen.Dz, screen.Dz2, screen.LoadCell }) peer.Drop();
            // The -1 values let the wait below tell readings on the new links from older ones.
            Common.intDX = -1;
            Common.intDZ2 = -1;
            screen.Dx.Send("1.234\n");      // the first use of Stream accepts the new connection
            screen.Dz2.Send(STX + "010000101C0000" + "00000064" + ETX + "x" + STX);
            screen.LoadCell.Send("03.456" + ETX + "T");
            ReadDz(screen.Dz);              // the height polls go to the new link
            Screen.WaitFor(() => Common.intDX != -1 && Common.intDZ2 != -1 && Common.intWeight == 3456, "a reading on each new link");
        }
        finally { Common.intDZ2 = dz2; }
    }

    [Fact]
    public void StoppedLinksStayClosedAndStartAgain()
    {
        // Each pair is the screen's port field and the peer at the other end of that link.
        var links = new[] { Tuple.Create("GxSs", screen.Dx), Tuple.Create("GySs", screen.Dy), Tuple.Create("GySs2", screen.Dy2),
            Tuple.Create("GzSs", screen.Dz), Tuple.Create("GzSs2", screen.Dz2), Tuple.Create("Glss", screen.LoadCell),
            Tuple.Create("PlcSs", screen.Plc), Tuple.Create("PlcCDSs", screen.PlcCD), Tuple.Create("SerSs", screen.Yard) };
        // Calls a public port method by reflection, choosing the overload by the runtime types of
        // the arguments.
        Func<string, string, object[], object> call = (field, method, args) =>
        {
            object port = screen.Get<object>(field);
            return port.GetType().GetMethod(method, args.Select(a => a.GetType()).ToArray()).Invoke(port, args);
        };
        foreach (var link in links) call(link.Item1, "Stop", new object[0]);
        System.Threading.Thread.Sleep(1500);     // a reader that reconnects does so within 100 ms
        // A stopped port must not connect again, so no peer may have a connection pending.
        foreach (var link in links) Assert.False(link.Item2.Pending, link.Item1 + " connected again after Stop");
        foreach (var link in links)
        {
            // Start must return true once the port has been stopped.
            Assert.True((bool)call(link.Item1, "Start", new object[] { "127.0.0.1", link.Item2.Port }), link.Item1 + " refused Start");
            link.Item2.Drop();
            // The Stream access accepts the connection; it is wrapped so that a failure names the
            // port.
            try { Assert.NotNull(link.Item2.Stream); } catch (Exception e) { throw new Exception(link.Item1 + ": " + e.Message); }
        }
        // The four link flags must come up again after the restarts.
        Screen.WaitFor(() => Common.bTcpStat && Common.bSbPlcStat && Common.bCDPlcStat && Common.bLoadStat, "links up");
    }

    [Fact]
    public void LoadCellFrameEndsAtTForTwoGrabsAtStxForOneAndNeedsEtxAtByte6()
    {
        int grabs = Common.intGrabNum;
        var feed = new Feed();
        EventTrans.transLoadCellLog += feed.Handler;
        try
        {
            // With two grabs, a frame ends at 'T' and needs ETX at byte 6.
            Common.intGrabNum = 2;
            screen.LoadCell.Send(STX + "09.000" + ETX + "T"     // STX is no end here: byte 6 is '0'
                + "5.000" + ETX + "T" + "06.000" + ETX + "T");     // ETX at 5: dropped
            // Only "06.000" fits that rule, giving 6000 kg.
            Screen.WaitFor(() => Common.intWeight == 6000, "two-grab frame");
            Common.intGrabNum = 1;
            // With one grab, frames end at STX. "T07.000" has '0' at byte 6 and ETX at byte 7, so
            // it is dropped. "07.500" has ETX at byte 6 and gives 7500.
            screen.LoadCell.Send("T07.000" + ETX + STX + "07.500" + ETX + STX);
            Screen.WaitFor(() => Common.intWeight == 7500, "one-grab frame");
            // The log holds only the two frames that were taken.
            Assert.Equal(new[] { "06.000", "07.500" }, feed.All);
        }
        finally { EventTrans.transLoadCellLog -= feed.Handler; Common.intGrabNum = grabs; }
    }

    [Fact]
    public void HeightPlcReadReplyFillsTheTongPanelAndTheTongKey()
    {
        // strTongKey starts at "0", so the "1" asserted below shows the reply was applied.
        Common.strTongKey = "0";
        // Draining makes ReadPlc start at a request boundary.
        screen.Plc.Drain();
        Assert.Equal("500000FF03FF000018001004010000D*000300000B", ReadPlc("0401"));
        // The hit value 0123 shows as "123" in both the now and target labels. Mode 0002 shows as
        // "S", the up/down field 0001 as "S/B UP", and tong key 0001 sets strTongKey to "1".
        screen.Plc.Send(PlcReply("0123", "0002", "0000", "0001", "0001"));
        Screen.WaitFor(() => screen.Text("lbl_Soft_LOCATION_NOW") == "123", "tong panel");
        Assert.Equal("123", screen.Text("lbl_Soft_LOCATION_TARGET"));
        Assert.Equal("S", Common.strTongMode);
        Assert.Equal("S/B UP", screen.Text("lblSheave1"));
        Assert.Equal("통키잠김", screen.Text("lblTongKey"));
        Assert.Equal("1", Common.strTongKey);
        Assert.Equal("모터정상", screen.Text("lblMotor"));
    }

    [Fact]
    public void HeightPlcReplyOfAnotherLengthThan66IsIgnored()
    {
        var feed = new Feed();
        EventTrans.transPlcLog += feed.Handler;
        try
        {
            // A full reply first sets known values, which the shorter reply must leave untouched.
            screen.Plc.Send(PlcReply("0200", "0002", "0001", "0000", "0001"));
            Screen.WaitFor(() => screen.Text("lbl_Soft_LOCATION_NOW") == "200" && Common.strTongKey == "1", "a 66-character reply");
            // Cutting off the last character gives 65 characters.
            string shorter = PlcReply("0300", "0002", "0001", "0000", "0000").Substring(0, 65);
            screen.Plc.Send(shorter);
            // The log line shows the reply was read, so the unchanged values prove it was ignored.
            Screen.WaitFor(() => feed.Has(shorter), "the 65-character reply read");
            Assert.Equal("200", screen.Text("lbl_Soft_LOCATION_NOW"));
            Assert.Equal("1", Common.strTongKey);
        }
        finally { EventTrans.transPlcLog -= feed.Handler; }
    }

    [Fact]
    public void APickOrderAndTheModeKeysWriteTheHeightPlc()
    {
        string mode = Common.strTongMode;
        Common.strTongMode = "S";
        screen.Plc.Drain();
        // This is a pick order for this crane with three sheets and slab data; the screen answers
        // by writing the order to the height PLC.
        screen.Yard.Send(Screen.Frame<TcRcvJisi>("YPPCS01", "I", "EQP_CD=PCRN01", "OP_TP=1", "CR_INDI_T_SHT=3",
            "CR_MAX_WTH=15005", "CR_INDI_T_THK=0025000", "MAT_THK=012000", "MAT_THK2=013000", "UP_LOAD_LOC=A010101"));
        string order = ReadPlc("1401");
        // Only the first 42 characters are fixed: the header, write command 1401 and the start
        // device. Positions 38 to 41 hold the word count.
        Assert.Equal("500000FF03FF00004000101401" + "0000D*000350000A", order.Substring(0, 42));
        // Each word is four hex characters, so the data after position 42 is four times the word
        // count long.
        Assert.Equal(Convert.ToInt32(order.Substring(38, 4), 16) * 4, order.Length - 42);
        // sheets, width (tenths), slab thickness, the five slab thicknesses, ..., mode (S)
        Assert.StartsWith("0003" + "1500" + "0025" + "0012" + "0013" + "0000", order.Substring(42));
        // The last word is the tong mode, 0002 for "S".
        Assert.EndsWith("0002", order);
        try
        {
            Common.strTongMode = "";    // both mode keys enabled
            Screen.WaitFor(() => screen.Get<Button>("btnModCha").Enabled && screen.Get<Button>("btnModAuto").Enabled, "mode keys");
            Click("btnModCha");
            // Each mode key writes one word at the mode device: 0002 for this key and 0001 for the
            // other.
            Assert.Equal("500000FF03FF00001C001014010000D*00036000010002", ReadPlc("1401"));
            Click("btnModAuto");
            Assert.Equal("500000FF03FF00001C001014010000D*00036000010001", ReadPlc("1401"));
        }
        finally { Common.strTongMode = mode; Common.strJobState = "wait"; }
    }

    [Fact]
    public void CollisionKeyTogglesCd0AndSendsTheFlagsAndTheReplySetsTheButtons()
    {
        // Flags CD0 to CD6 are sent as seven characters in this order; CD2 and CD6 start at "1".
        Common.strPlcCD0 = "0"; Common.strPlcCD1 = "0"; Common.strPlcCD2 = "1"; Common.strPlcCD3 = "0";
        Common.strPlcCD4 = "0"; Common.strPlcCD5 = "0"; Common.strPlcCD6 = "1";
        screen.PlcCD.Drain();
        // The key toggles CD0 from "0" to "1" and sends all seven flags as "1010001".
        Click("btnModPLCCD");
        Assert.Equal("1010001", screen.PlcCD.Read(7));
        screen.PlcCD.Send("YHRCD1000001");
        Screen.WaitFor(() => screen.Text("btnModPLCCD") == "충돌방지OFF", "collision on");
        Assert.Equal("제어 없음", screen.Text("btnPLCCDCommand"));
        Assert.True(screen.Get<Button>("btnPLCCDCommand").Visible);
        // The second press toggles CD0 back to "0" and sends "0010001".
        Click("btnModPLCCD");
        Assert.Equal("0", Common.strPlcCD0);
        Assert.Equal("0010001", screen.PlcCD.Read(7));
    }

    /// <summary>Each reply must change the buttons, so the next is not read with it.</summary>
    void CdReply(string digits, string text, Color color)
    {
        screen.PlcCD.Send("YHRCD" + digits);
        // Both text and colour are waited on, so every reply is seen on its own.
        Screen.WaitFor(() => screen.Text("btnPLCCDCommand") == text && screen.Get<Button>("btnPLCCDCommand").BackColor == color, digits);
    }

    [Fact]
    public void CollisionReplySlowDownDigitsWinOverStopDigitsAndDigit6SwitchesControlOff()
    {
        // The side each slow-down or stop digit is shown for depends on CD2 and CD3, so the
        // expected texts are checked with CD2 at "0" and then at "1".
        Common.strPlcCD2 = "0"; Common.strPlcCD3 = "1";
        CdReply("1001101", "왼쪽 감속", Color.DarkOrange);       // slow-down (3) before stop (4)
        CdReply("1000101", "오른쪽 정지", Color.OrangeRed);
        // Neither slow-down nor stop digits are set here.
        CdReply("1000001", "제어 없음", Color.LightGreen);
        Common.strPlcCD2 = "1";
        CdReply("1010001", "오른쪽 감속", Color.DarkOrange);
        CdReply("1000011", "왼쪽 정지", Color.OrangeRed);
        CdReply("1100101", "제어 없음", Color.LightGray);        // digit 1 set: no control
        CdReply("1000010", "충돌방지  제어OFF", Color.LightGray);
        // Clearing the first digit switches collision control off and hides the command button.
        screen.PlcCD.Send("YHRCD0000001");
        Screen.WaitFor(() => screen.Text("btnModPLCCD") == "충돌방지ON" && !screen.Get<Button>("btnPLCCDCommand").Visible, "collision off");
        // CD2 and CD3 are put back to "0" for the tests that follow.
        Common.strPlcCD2 = Common.strPlcCD3 = "0";
    }
}
