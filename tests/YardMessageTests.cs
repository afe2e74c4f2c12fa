/*
 * Sends the yard host's frames through screen.Yard and checks the job state, labels and flags each
 * one leaves: work orders (YPPCS01), settings (YPPCS02) and results (YPPCS03). Order and Result
 * build frames for this crane. Expect clears the server message box, sends one or more writes and
 * waits for a text, so a test can chain frames and end with a result of an unknown class as a
 * marker. The same link is checked for header search, split and short frames, the position report
 * each second and the message shown while it is down.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CLTS;
using Xunit;

/// <summary>The yard host's messages (YPPCS01-03) through screen.Yard, the position report and the link-down alarm.</summary>
[Collection("screen")]
public class YardMessageTests
{
    readonly Screen screen;
    public YardMessageTests(Screen screen) { this.screen = screen; }

    static string Order(string system, params string[] fields)
    {
        // EQP_CD=PCRN01 goes first so that the frame is for the crane under test.
        return Screen.Frame<TcRcvJisi>("YPPCS01", system, new[] { "EQP_CD=PCRN01" }.Concat(fields).ToArray());
    }

    static string Result(string cls, string cd = "0000", string crane = "PCRN01")
    {
        return Screen.Frame<TcRcvInfo>("YPPCS03", "J", "EQP_CD=" + crane, "RESULT_CLS=" + cls, "RESULT_CD=" + cd);
    }

    /// <summary>Sends what the host sends and waits until the server message box shows text.</summary>
    void Expect(string text, params string[] writes)
    {
        // The box is cleared first so that text left by an earlier frame is not matched.
        screen.Do(() => screen.Get<Control>("Sever_Msg").Text = "");
        for (int i = 0; i < writes.Length; i++)
        {
            if (i > 0) Thread.Sleep(100);   // let the screen's link read the part before the next one
            screen.Yard.Send(writes[i]);
        }
        Screen.WaitFor(() => screen.Text("Sever_Msg").Contains(text), text);
    }

    const string Unknown = "정의되지 않은 응답";   // YPPCS03 of an unknown class: a marker that all before it is done

    [Fact]
    public void WorkOrderPickIsShownAndPutGoesDown()
    {
        Common.strJobState = "wait";
        screen.Do(() => screen.Get<Control>("lbl_NOW_JOB_NAME").Text = "");
        // OP_TP=1 makes this a pick order carrying full job data.
        screen.Yard.Send(Order("J", "OP_TP=1", "SCHE_NAME=PLATE MOVE", "CR_INDI_T_SHT=2", "CR_INDI_T_THK=25000",
            "CR_MAX_WTH=15000", "MATL_NO=SLAB000001", "MATL_NO2=SLAB000002", "MAT_THK=012500", "MAT_WTH2=18000",
            "MAT_LEN=12000", "UP_LOAD_LOC=A010203", "DOWN_LOAD_LOC=B040506", "UP_CVRING_ALW=12340",
            "UP_CVRING_ALW_MAX=100", "UP_CVRING_ALW_MIN=200", "UP_CSW_ALW1=5670", "UP_HEIT=900"));
        Screen.WaitFor(() => screen.Text("lbl_NOW_JOB_NAME") == "PLATE MOVE", "pick order shown");
        Assert.Equal("up", Common.strJobState);
        // The pick location is shown padded to ten characters.
        Assert.Equal("A010203   ", screen.Text("lbl_NOW_JOB_UP"));
        // Label 16 of lblJisi shows the first slab number.
        Assert.Equal("SLAB000001", screen.Get<Label[]>("lblJisi")[16].Text);
        Assert.Equal("12.34", screen.Text("lbl_CRANE_LOCATION_TARGET_DX"));
        Assert.Equal("5.67", screen.Text("lbl_CRANE_LOCATION_TARGET_DY"));
        // The tolerance adds UP_CVRING_ALW_MAX and subtracts UP_CVRING_ALW_MIN: 12340 + 100 =
        // 12440 and 12340 - 200 = 12140.
        Assert.Equal(12440, screen.Get<int>("intPickTolDxPlus"));
        Assert.Equal(12140, screen.Get<int>("intPickTolDxMinus"));
        // numbers as TcEdit scales them: thickness in 1/1000, width in 1/10, length as sent, blank 0
        var jisi = screen.Get<EditRcvJisi>("jisi");
        // For example, CR_INDI_T_THK 25000 becomes 25.0 and CR_MAX_WTH 15000 becomes 1500.0.
        Assert.Equal(25.0, jisi.dblCR_INDI_T_THK, 6);
        Assert.Equal(1500.0, jisi.dblCR_MAX_WTH, 6);
        Assert.Equal(12.5, jisi.dblMAT_THK[0], 6);
        Assert.Equal(1800.0, jisi.dblMAT_WTH[1], 6);
        Assert.Equal(12000, jisi.intMAT_LEN[0]);
        Assert.Equal(0, jisi.intCR_MAX_LEN);

        // OP_TP=2 makes this a put order, which moves the state to "down".
        screen.Yard.Send(Order("J", "OP_TP=2", "SCHE_NAME=PLATE MOVE", "CR_INDI_T_SHT=1", "MATL_NO=SLAB000001",
            "UP_LOAD_LOC=A010203", "DOWN_LOAD_LOC=B040506", "DOWN_CVRING_ALW=23450"));
        Screen.WaitFor(() => screen.Text("lbl_CRANE_LOCATION_TARGET_DX") == "23.45", "put order shown");
        Assert.Equal("down", Common.strJobState);

        // a field that does not convert (CAR_REM_SHT) stops the decoding before the slab numbers:
        // they are empty, not the last order's
        screen.Yard.Send(Order("J", "OP_TP=1", "SCHE_NAME=BAD FIELD", "CR_INDI_T_SHT=1", "CAR_REM_SHT=xx",
            "MATL_NO=SLAB000009", "UP_LOAD_LOC=A010203"));
        Screen.WaitFor(() => screen.Text("lbl_NOW_JOB_NAME") == "BAD FIELD", "order shown");
        Assert.Equal("", screen.Get<Label[]>("lblJisi")[16].Text);
    }

    [Fact]
    public void WorkOrderCancelDoneWaitAndUnknownType()
    {
        Common.strJobState = "up";
        // System "D" cancels the job, returns the state to "wait" and clears the pick location.
        Expect("작업이 취소", Order("D", "OP_TP=1", "SCHE_NAME=PLATE MOVE", "UP_LOAD_LOC=A010203"));
        Assert.Equal("wait", Common.strJobState);
        Assert.Equal("", screen.Get<EditRcvJisi>("jisi").strUP_LOAD_LOC);
        Assert.Equal("", screen.Text("lbl_NOW_JOB_NAME"));

        Common.strJobState = "down";
        Expect("권하 작업완료", Order("J", "OP_TP=4"));
        Assert.Equal("wait", Common.strJobState);

        Common.strJobState = "up";
        Expect("작업정보 대기", Order("J", "OP_TP=C"));
        Assert.Equal("wait", Common.strJobState);

        Common.strJobState = "up";
        // An unknown OP_TP only shows the message and keeps the state.
        Expect("정의되지 않은 작업진행", Order("J", "OP_TP=X"));
        Assert.Equal("up", Common.strJobState);
    }

    [Fact]
    public void InitInfoAppliesTheSettingsAgain()
    {
        // Each value is set away from what the settings give, so every assertion below proves
        // YPPCS02 applied them again.
        Common.strFault = "B";
        Common.strJobState = "up";
        Common.intMaxDX = 1;
        screen.Set("m_nYardZoneCount", 0);
        screen.Set("bCraneInitFlag", false);
        screen.Yard.Send(Screen.Frame<TcRcvInit>("YPPCS02", "J", "EQP_CD=PCRN01"));
        Screen.WaitFor(() => screen.Get<bool>("bCraneInitFlag"), "init info applied");
        Assert.Equal(3, screen.Get<int>("m_nYardZoneCount"));
        Assert.Equal("R", Common.strFault);
        Assert.Equal(60000, Common.intMaxDX);
        Assert.Equal("wait", Common.strJobState);
        Assert.Equal("정상", screen.Text("btnFAULT_INFO"));
    }

    [Fact]
    public void PickUpResultMovesTheJobDown()
    {
        Common.strJobState = "up";
        // Class U with code 0000 moves the job from "up" to "down".
        Expect("권상실적 처리 정상", Result("U"));
        Assert.Equal("down", Common.strJobState);
    }

    [Fact]
    public void ResultSwitchRules()
    {
        Common.strJobState = "up";
        Common.strFault = "R";
        Common.strMode = "1";
        // U and D need 0000, J needs 9999; B and E do nothing; an unknown class only shows the message
        Expect(Unknown, Result("U", "0001"), Result("D", "0001"), Result("J", "0000"), Result("B"), Result("E"), Result("Z"));
        Assert.Equal("up", Common.strJobState);
        Assert.Equal("R", Common.strFault);
        Assert.Equal("1", Common.strMode);

        // Class F ends the job even with a code other than 0000.
        Expect("강제 권하실적", Result("F", "1234"));
        Assert.Equal("wait", Common.strJobState);

        Common.strJobState = "up";
        // Class R toggles the fault: the first sets "B" and ends the job, and the second sets "R"
        // back.
        Expect("크레인 고장 처리", Result("R"));
        Assert.Equal("B", Common.strFault);
        Assert.Equal("wait", Common.strJobState);
        Expect("고장복구", Result("R"));
        Assert.Equal("R", Common.strFault);

        Common.strJobState = "up";
        // Class M toggles the mode: going to "2" sets the job to "wait", and the next M goes back
        // to "1".
        Expect("OFF-LINE", Result("M"));
        Assert.Equal("2", Common.strMode);
        Assert.Equal("wait", Common.strJobState);
        Expect("ON-LINE", Result("M"));
        Assert.Equal("1", Common.strMode);

        Common.strJobState = "up";
        Expect("대기상태로 변경", Result("J", "9999"));
        Assert.Equal("wait", Common.strJobState);
    }

    [Fact]
    public void HostLinkFindsTheHeaderJoinsSplitFramesAndDropsOthers()
    {
        Common.strMode = "1";
        Common.strJobState = "up";
        // another crane's mode change is dropped; bytes before the next header are skipped
        Expect(Unknown, Result("M", "0000", "PCRN02") + "xyz" + Result("Z"));
        Assert.Equal("1", Common.strMode);

        // one frame in three writes: inside the header, inside the body, the rest
        string frame = Result("M");
        // The splits fall at characters 20 and 50.
        Expect("OFF-LINE", frame.Substring(0, 20), frame.Substring(20, 30), frame.Substring(50));
        Assert.Equal("2", Common.strMode);
        Expect("ON-LINE", Result("M"));

        // an order whose name has characters of more than one byte, split inside one of them
        string name = "\uAC00\uB098";
        // Encoding.Default gives the name's bytes; the '#' placeholders reserve the same number of
        // bytes in the ASCII frame.
        byte[] nameBytes = System.Text.Encoding.Default.GetBytes(name);
        byte[] order = System.Text.Encoding.ASCII.GetBytes(Order("J", "OP_TP=1", "SCHE_NAME=" + new string('#', nameBytes.Length), "UP_LOAD_LOC=A010203"));
        int at = Array.IndexOf(order, (byte)'#');
        Array.Copy(nameBytes, 0, order, at, nameBytes.Length);
        // The first write ends after the name's first byte.
        screen.Yard.Stream.Write(order, 0, at + 1);
        Thread.Sleep(100);
        screen.Yard.Stream.Write(order, at + 1, order.Length - at - 1);
        Screen.WaitFor(() => screen.Text("lbl_NOW_JOB_NAME") == name, "the name whole");

        // a frame shorter than its layout is refused (CheckRecvLength) and logged
        Common.strJobState = "up";
        string log = Path.Combine(Screen.BinDir, "Log", DateTime.Now.ToString("yyyyMMdd") + "_Error.log");
        // The log's length beforehand lets only the lines appended by this test be read.
        long logged = File.Exists(log) ? new FileInfo(log).Length : 0;
        string shortFrame = Result("U").Substring(0, 76);
        shortFrame = shortFrame.Substring(0, 26) + "0006" + shortFrame.Substring(30);
        Expect(Unknown, shortFrame, Result("Z"));
        Assert.Equal("up", Common.strJobState);
        // FileShare.ReadWrite lets the log be read while the screen still has it open for writing.
        using (var stream = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {
            stream.Seek(logged, SeekOrigin.Begin);
            // The error log reports 76 characters against the 81 the layout needs.
            Assert.Contains("길이 부족 [76/81]", new StreamReader(stream).ReadToEnd());
        }
    }

    [Fact]
    public void PositionReportEverySecondTickOnceInitInfoIsIn()
    {
        Common.intDX = 12345;
        Common.intDY = 2345;
        Common.intDY2 = 345;
        // While the flag is false, no position report is sent.
        screen.Set("bCraneInitFlag", false);
        screen.Yard.Drain();
        int ticks = screen.Get<int>("intLogDelCnt");
        // Three changes of intLogDelCnt leave time for several reports to have been sent if they
        // were going to be.
        Screen.WaitFor(() => Math.Abs(screen.Get<int>("intLogDelCnt") - ticks) >= 3, "timer1 ticks");
        Assert.False(screen.Yard.Stream.DataAvailable, "position sent before init info");

        screen.Set("bCraneInitFlag", true);
        string report = screen.Yard.ReadYard("YPPCR07");
        var clock = Stopwatch.StartNew();
        // After the 70-character head come the crane code and DX, DY and DY2 as seven zero-padded
        // digits, so 12345 becomes 0012345.
        Assert.Equal("PCRN01" + "0012345" + "0002345" + "0000345", report.Substring(70));
        screen.Yard.ReadYard("YPPCR07");
        // Two reports in a row must be at least 800 ms apart, allowing for a timer that ticks
        // every second.
        Assert.True(clock.ElapsedMilliseconds >= 800, "reports " + clock.ElapsedMilliseconds + " ms apart");
    }

    [Fact]
    public void HostCommandsWithTheLinkDownGiveAlarm2015()
    {
        screen.Set("bCraneInitFlag", false);    // no position report into the closing link
        screen.Yard.Stop();
        try
        {
            Screen.WaitFor(() => !Common.bTcpStat, "host link down");
            // Each of these keys needs the host link and shows the link-down message.
            foreach (int key in new[] { 0, 1, 3, 4, 5 })
            {
                screen.Do(() => screen.Get<Control>("Local_Msg").Text = "");
                screen.Do(() => screen.Get<Button[]>("btnKey")[key].PerformClick());
                Assert.Contains("서버 통신이 끊어져", screen.Text("Local_Msg"));
            }
        }
        finally
        {
            screen.Yard.Restart();   // the next use of screen.Yard.Stream accepts the new connection
            Screen.WaitFor(() => Common.bTcpStat, "host link back");
            // The flag is set back on so the position reports resume for later tests.
            screen.Set("bCraneInitFlag", true);
        }
    }
}
