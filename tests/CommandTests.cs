/*
 * Drives the running HmiScreen from the shared Screen: each test sets the static Common state or
 * screen fields, presses a button or key on the UI thread, and reads the frame the crane sends to
 * the Yard peer, checking the body length in the header and the body fields at fixed offsets.
 * Order plays the yard host's YPPCS01 so a test has a work order to check against. Drain before
 * each press makes ReadYard return the frame that press sent. Tests that change shared statics put
 * them back, since every test uses the one screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CLTS;
using Xunit;

/// <summary>The operator's commands to the yard host (C6-C12) and the rules under them.</summary>
[Collection("screen")]
public class CommandTests
{
    readonly Screen screen;
    public CommandTests(Screen screen)
    {
        this.screen = screen;
        Common.strTongMode = "M";   // no automatic pick or put from timer1 in the middle of a test
    }

    void Click(string button) { screen.Do(() => screen.Get<Button>(button).PerformClick()); }

    string Msg { get { return screen.Text("Local_Msg"); } }

    /// <summary>
    /// Sends a work order through the yard host and waits until the screen shows it. Pick window
    /// DX (29800, 30300), DY (9800, 10300), DY2 (19800, 20300); put window DX (39800, 40300),
    /// DY (11800, 12300), DY2 (21800, 22300); both grabs in use.
    /// </summary>
    void Order(string opTp, string upLoc, string downLoc = "B020202020")
    {
        // Cleared first so that the wait below cannot pass on the location left by an earlier
        // order.
        screen.Do(() => screen.Get<Label>("lbl_NOW_JOB_UP").Text = "");
        // Frame pads each named field to its TcRcvJisi width and leaves the rest blank; tolerance
        // MAX 300 and MIN 200 around 30000 give the pick window DX (29800, 30300) of the summary.
        screen.Yard.Send(Screen.Frame<TcRcvJisi>("YPPCS01", "J", "EQP_CD=PCRN01", "OP_TP=" + opTp, "SCHE_CD=SCH00001",
            "CR_OP_INDI_ID=ORDER0000000000001", "CR_INDI_T_SHT=1", "GRAB_USE_CLS=B", "MATL_NO=SLAB000001",
            "UP_LOAD_LOC=" + upLoc, "UP_DAN=01", "UP_CVRING_ALW=30000", "UP_CVRING_ALW_MAX=300", "UP_CVRING_ALW_MIN=200",
            "UP_CSW_ALW1=10000", "UP_CSW_ALW2=20000", "UP_CSW_ALW_MAX=300", "UP_CSW_ALW_MIN=200",
            "DOWN_LOAD_LOC=" + downLoc, "DOWN_DAN=02", "DOWN_CVRING_ALW=40000", "DOWN_CVRING_ALW_MAX=300",
            "DOWN_CVRING_ALW_MIN=200", "DOWN_CSW_ALW1=12000", "DOWN_CSW_ALW2=22000", "DOWN_CSW_ALW_MAX=300", "DOWN_CSW_ALW_MIN=200"));
        Screen.WaitFor(() => screen.Text("lbl_NOW_JOB_UP") == upLoc, "the work order on the screen");
    }

    [Fact]
    public void PickUpButtonReportsThePickInsideTheToleranceElseAnAlarm()
    {
        Order("1", "A010101010");
        Common.strMode = "1";
        Common.intDY = 10000; Common.intDY2 = 20000; Common.intDZ = 123; Common.intWeight = 4500;
        screen.Yard.Drain();
        // 31000 is above 30300, the upper edge of the pick window.
        Common.intDX = 31000;
        Click("btn_TAKE_UP");
        Assert.EndsWith("권상 위치가 허용범위를 벗어났습니다", Msg);            // 2003
        Common.intDX = 30100;
        Common.strJobState = "down";
        Click("btn_TAKE_UP");
        Assert.EndsWith("권상 상태가 아니므로 권상실적을 보낼 수 없습니다", Msg);  // 2001
        Common.strJobState = "up";
        Click("btn_TAKE_UP");
        string frame = screen.Yard.ReadYard("YPPCR01");   // the first one: the refused presses sent nothing
        // The 72 characters from 70 are 6+2+8+18+10+2+7+7+7+5 wide, each number zero-filled, e.g.
        // DX 30100 as 0030100.
        Assert.Equal("0156", frame.Substring(26, 4));
        Assert.Equal(70 + 156, frame.Length);
        // crane, handle mode, OP_TP 2, schedule, order id, place, tier, DX, DY, DY2, height
        Assert.Equal("PCRN01" + "12" + "SCH00001" + "ORDER0000000000001" + "A010101010" + "01"
            + "0030100" + "0010000" + "0020000" + "00123", frame.Substring(70, 72));
        // Offset 219 is body offset 149, the last seven characters of the 156.
        Assert.Equal("0004500", frame.Substring(219));    // load-cell weight
    }

    [Fact]
    public void PutDownKeyReportsThePutInsideTheToleranceElseAnAlarm()
    {
        Order("2", "A030303030");
        // 45000 is outside the put window DX (39800, 40300); the 39900 set later is inside.
        Common.intDY = 12000; Common.intDY2 = 22000; Common.intDZ = 45; Common.intDX = 45000;
        // Calls the form's key handler directly, as a press of the '2' key.
        Action key2 = () => screen.Call("HmiScreen_KeyPress", screen.Form, new KeyPressEventArgs('2'));
        screen.Yard.Drain();
        key2();
        Assert.EndsWith("권하 위치가 허용범위를 벗어났습니다", Msg);            // 2004
        Common.intDX = 39900;
        Common.strJobState = "up";
        key2();
        Assert.EndsWith("권하 상태가 아니므로 권하실적을 보낼 수 없습니다", Msg);  // 2002
        Common.strJobState = "down";
        key2();
        string frame = screen.Yard.ReadYard("YPPCR02");
        // The put report body is 42 characters shorter than the pick report; its first 72 follow
        // the same layout with the put place and tier.
        Assert.Equal("0114", frame.Substring(26, 4));
        Assert.Equal(70 + 114, frame.Length);
        // The handle mode is read back from Common.strMode, which this test does not set.
        Assert.Equal("PCRN01" + Common.strMode + "4" + "SCH00001" + "ORDER0000000000001" + "B020202020" + "02"
            + "0039900" + "0012000" + "0022000" + "00045", frame.Substring(70, 72));
    }

    [Fact]
    public void ModeButtonAsksForTheOppositeMode()
    {
        // Each mode asks for the other, 1 giving 2 and 2 giving 1; the 7-character body is the
        // crane code and that one character.
        foreach (string mode in new[] { "1", "2" })
        {
            Common.strMode = mode;
            screen.Yard.Drain();
            Click("btn_REQ_ONOFFMODE");
            string frame = screen.Yard.ReadYard("YPPCR06");
            Assert.Equal("0007", frame.Substring(26, 4));
            Assert.Equal("PCRN01" + (mode == "1" ? "2" : "1"), frame.Substring(70));
        }
        // Put back because Common is static and the next test sees it.
        Common.strMode = "1";
    }

    [Fact]
    public void FaultButtonReportsBreakdownWhenNormalAndRepairWhenBroken()
    {
        // R asks for breakdown B and B for repair R; the 25-character body is crane 6, that
        // letter, 0000 and 14 digits beginning 20.
        foreach (string fault in new[] { "R", "B" })
        {
            Common.strFault = fault;
            screen.Yard.Drain();
            Click("btn_REQ_FAULT");
            string frame = screen.Yard.ReadYard("YPPCR04");
            Assert.Equal("0025", frame.Substring(26, 4));
            Assert.Equal("PCRN01" + (fault == "R" ? "B" : "R") + "0000", frame.Substring(70, 11));
            Assert.Matches("^20[0-9]{12}$", frame.Substring(81));
        }
        Common.strFault = "R";
    }

    [Fact]
    public void JobButtonAsksForAJobOfTheCurrentStateWithThePosition()
    {
        // These come out zero-filled to seven digits at body offset 34, after crane 6, mode 1,
        // state 1, SCHE_CD 8 and CR_OP_INDI_ID 18.
        Common.intDX = 1234; Common.intDY = 5678; Common.intDY2 = 9012;
        // The state character is 1 for up, 3 for down and W for wait.
        foreach (string[] state in new[] { new[] { "up", "1" }, new[] { "down", "3" }, new[] { "wait", "W" } })
        {
            Common.strJobState = state[0];
            screen.Yard.Drain();
            Click("btn_REQ_JOB");
            string frame = screen.Yard.ReadYard("YPPCR03");
            Assert.Equal("0055", frame.Substring(26, 4));
            Assert.Equal("PCRN01" + Common.strMode + state[1], frame.Substring(70, 8));
            Assert.Equal("000123400056780009012", frame.Substring(104));
        }
    }

    [Fact]
    public void InterlockButtonsSendTheRequestOrSayWhyNot()
    {
        // A label colour other than orange or green skips the confirmation box; it is set in the
        // same UI step as the click because timer2 repaints the scarfing label.
        Action<string> click = name => screen.Do(() =>
        {
            screen.Get<Label>("lbl_IL_" + name).BackColor = Color.White;
            screen.Get<Button>("btn_IL_" + name).PerformClick();
        });
        // Index 0 holds DAPU0101 and index 1 DAPU0201, as the frames below show.
        screen.Get<InitInfo>("initIn").IL_STATUS[0] = "L";   // DAPU0101 set
        screen.Get<InitInfo>("initIn").IL_STATUS[1] = "R";   // DAPU0201 released
        screen.Yard.Drain();
        // The hand-scarfing button is refused with a message, as the initial information has no
        // such zone.
        click("Sca");
        Assert.EndsWith("초기정보에 핸드스카핑 인터락 구간이 없습니다", Msg);
        Order("1", "DAPU0201AA");                            // a pick at the piler
        // The car button asks about DAPU0101 and sends the opposite of its status, set L giving
        // release R; the 17-character body is crane 6, the code padded to 10, and that letter.
        click("Car");
        string frame = screen.Yard.ReadYard("YPPCR08");   // the first one: the refused button sent nothing
        Assert.Equal("0017", frame.Substring(26, 4));
        Assert.Equal("PCRN01" + "DAPU0101  " + "R", frame.Substring(70));
        Assert.EndsWith("DAPU0101 디파일러 인터락 해제 요청되었습니다", Msg);
        // The pick button asks about DAPU0201, which is released R, so it asks to set L.
        click("Pick");
        frame = screen.Yard.ReadYard("YPPCR08");
        Assert.Equal("PCRN01" + "DAPU0201  " + "L", frame.Substring(70));
        Assert.EndsWith("DAPU0201 파일러 인터락 설정 요청되었습니다", Msg);
    }

    [Fact]
    public void InterlockLabelsShowThePilerOnPickAndTheDePilerOnCar()
    {
        var init = screen.Get<InitInfo>("initIn");
        try
        {
            init.IL_STATUS[0] = "R";     // DAPU0101, the de-piler
            init.IL_STATUS[1] = "L";     // DAPU0201, the piler
            // CraneInfoSet fills both labels from IL_STATUS: Pick shows the piler DAPU0201 (L, 설정)
            // and Car the de-piler DAPU0101 (R, 해제).
            screen.Call("CraneInfoSet");
            Assert.Equal(new[] { "설정", "해제" }, new[] { screen.Text("lbl_IL_Pick"), screen.Text("lbl_IL_Car") });

            // a put order shows the interlock of the machine it puts down at
            init.IL_STATUS[0] = "L";
            // Cleared so the asserts below see what the put order writes.
            screen.Do(() => screen.Get<Label>("lbl_IL_Car").Text = "");
            Order("2", "DAPU0201AA", "DAPU0101BB");
            Assert.Equal("설정", screen.Text("lbl_IL_Car"));
            Assert.Equal(Color.LawnGreen, screen.Get<Label>("lbl_IL_Car").BackColor);
        }
        finally { screen.Call("Req_Init_Info"); }
    }

    [Fact]
    public void TongKeyOpeningAtThePickPointGivesTheHeightThatRaisingIsMeasuredFrom()
    {
        Order("1", "A060606060");
        Common.intDX = 30000; Common.intDY = 10000; Common.intDY2 = 20000;
        screen.Yard.Drain();
        // Kept so it can be put back inside the same UI step.
        bool loadCell = Common.bLoadCellUsed;
        screen.Do(() =>     // one UI step, so that timer1 does not run between
        {
            // WorkBeep runs three times in one Invoke: key closed at height 1000, key opened at
            // 1000, then height 1201.
            Common.strTongMode = "A"; Common.bDzStat = true; Common.bPickPutUsed = false; Common.bLoadCellUsed = false;
            Common.intDZ = 1000; Common.strTongKey = "1";
            screen.Form.WorkBeep();
            Common.strTongKey = "0";        // the key opens at 1000
            screen.Form.WorkBeep();
            Common.intDZ = 1201;            // more than intTongPickDz (200) above it
            screen.Form.WorkBeep();
            Common.strTongMode = "M"; Common.bLoadCellUsed = loadCell;
        });
        // Offset 137 is body offset 67, the 5-digit height after place, tier and the three
        // coordinates.
        Assert.Equal("01201", screen.Yard.ReadYard("YPPCR01").Substring(137, 5));
    }

    [Fact]
    public void BogieStopButtonsAskToStopTheBogieNamedOnTheButton()
    {
        // Each of the five buttons sends YPPCR09 with a 12-character body: crane 6 and the first
        // six characters of the button's text.
        for (int n = 1; n <= 5; n++)
        {
            string button = "btnNO" + n + "_BGY_STOP";
            screen.Yard.Drain();
            Click(button);
            string frame = screen.Yard.ReadYard("YPPCR09");
            Assert.Equal("0012", frame.Substring(26, 4));
            Assert.Equal("PCRN01" + screen.Text(button).Substring(0, 6), frame.Substring(70));
        }
        // Only the message of the last press is checked.
        Assert.EndsWith("부기 정지를 요청하였습니다", Msg);
    }

    [Fact]
    public void PickPutCheckAcceptsOnlyStrictlyInsideTheWindowOnTheAxesOfTheGrabsInUse()
    {
        Order("1", "A050505050");
        var jisi = screen.Get<EditRcvJisi>("jisi");
        // Sets the grab class and position, then runs PickPutCheck on the UI thread and returns
        // its result.
        Func<string, int, int, int, bool> check = (grab, dx, dy, dy2) =>
        {
            jisi.strGRAB_USE_CLS = grab;
            Common.intDX = dx; Common.intDY = dy; Common.intDY2 = dy2;
            return (bool)screen.Call("PickPutCheck");
        };
        // Edges are excluded: the pick window DX (29800, 30300) accepts 29801 and 30299 and
        // rejects 29800 and 30300; DY and DY2 likewise.
        Assert.True(check("B", 30299, 10299, 20299));
        Assert.True(check("B", 29801, 9801, 19801));
        Assert.False(check("B", 30300, 10000, 20000));
        Assert.False(check("B", 29800, 10000, 20000));
        Assert.False(check("B", 30000, 10300, 20000));
        Assert.False(check("B", 30000, 10000, 19800));
        Assert.True(check("1", 30000, 10000, 0));        // grab 1: DY only
        Assert.False(check("1", 30000, 9800, 20000));
        Assert.True(check("2", 30000, 0, 20000));        // grab 2: DY2 only
        Assert.False(check("2", 30000, 10000, 20300));
        Assert.True(check(" ", 30000, 0, 0));            // no grab class: DX alone
        // In the down state the check uses the put window DX (39800, 40300), DY (11800, 12300),
        // DY2 (21800, 22300).
        Common.strJobState = "down";
        Assert.True(check("B", 40299, 11801, 22299));
        Assert.False(check("B", 40300, 12000, 22000));
        Assert.False(check("B", 40000, 12300, 22000));
        Assert.False(check("B", 40000, 12000, 21800));
        Assert.True(check("1", 40000, 12000, 0));
    }

    [Fact]
    public void SeekMachineZoneFindsTheZoneOfAMachineLocationAndNoneForAYardSlot()
    {
        // DAPU0201 gives 1 with mach_gbn 0, DAPU0199 gives 0 with mach_gbn 1, and a yard slot
        // gives -1 for both.
        Assert.Equal(1, screen.Call("SeekMachineZone", "DAPU0201AA"));
        Assert.Equal(0, screen.Get<int>("mach_gbn"));     // piler
        Assert.Equal(0, screen.Call("SeekMachineZone", "DAPU0199ZZ"));   // the first six characters decide
        Assert.Equal(1, screen.Get<int>("mach_gbn"));     // de-piler
        Assert.Equal(-1, screen.Call("SeekMachineZone", "A010101010"));
        Assert.Equal(-1, screen.Get<int>("mach_gbn"));
    }
}
