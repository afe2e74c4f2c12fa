/*
 * Checks how settings are read and applied, and the smaller screen features: rereading radio.ini
 * with its lamp, InitInfo's parsing and key check, and CraneInfoSet's checks of crane and yard. It
 * also covers the form's key handling, the communication window's log listener, the test keys and
 * LogManage's log files. Tests that move or rewrite radio.ini put it back in finally, because the
 * shared screen reads the same file. Raise calls protected Control handlers by reflection so that
 * events can be sent without real input.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CLTS;
using Xunit;

[Collection("screen")]
public class SettingsScreenTests
{
    readonly Screen screen;
    public SettingsScreenTests(Screen screen) { this.screen = screen; }

    /// <summary>
    /// This is the radio.ini beside the test binaries, the same file the screen reads.
    /// </summary>
    static string IniPath { get { return Path.Combine(Screen.BinDir, "radio.ini"); } }

    void Click(string button) { screen.Do(() => screen.Get<Button>(button).PerformClick()); }

    static void Raise(Control control, string method, EventArgs args)
    {
        // The On... methods are protected on Control, so they are looked up among the non-public
        // instance methods and invoked with the given arguments.
        typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { args });
    }

    [Fact]
    public void InitInfoButtonRereadsTheSettingsAndLightsTheLamp()
    {
        // The lamp is set to Gray first, so LawnGreen afterwards shows that the click set it.
        screen.Do(() => screen.Get<Button>("btnINIT_INFO").BackColor = Color.Gray);
        Click("btn_REQ_INIT");
        Assert.Equal(Color.LawnGreen, screen.Get<Button>("btnINIT_INFO").BackColor);
        // With radio.ini moved away, the reread fails and the lamp turns DarkOrange.
        File.Move(IniPath, IniPath + ".away");
        try
        {
            Click("btn_REQ_INIT");
            Assert.Equal(Color.DarkOrange, screen.Get<Button>("btnINIT_INFO").BackColor);
        }
        finally { File.Move(IniPath + ".away", IniPath); }
        // With the file back, the lamp returns to LawnGreen.
        Click("btn_REQ_INIT");
        Assert.Equal(Color.LawnGreen, screen.Get<Button>("btnINIT_INFO").BackColor);
    }

    [Fact]
    public void InitInfoReadsTheIniNextToTheExeAndRefusesAMissingKey()
    {
        // The whole file is saved so that finally restores what the running screen uses.
        string saved = File.ReadAllText(IniPath);
        var init = new InitInfo();
        try
        {
            // Screen.Ini writes the listed keys; the keys not listed have the values the
            // assertions below expect.
            File.WriteAllText(IniPath, Screen.Ini("CR_NAME=PCRN07", "GW_DY2_PORT=0", "ILNum=2", "IL_STATUS2=L"));
            Assert.True(init.Req_InitInfo("test"));
            Assert.Equal("PCRN07", init.CR_NAME);
            Assert.Equal("0", init.GW_DY2_PORT);
            Assert.Equal("1", init.GW_HEIGHT_PLC);
            Assert.Equal(2, init.ILNum);
            // ILNum 2 fills two entries, so the third stays null.
            Assert.Equal(new[] { "DAPU0101", "DAPU0201", null }, new[] { init.IL_EQP_CD[0], init.IL_EQP_CD[1], init.IL_EQP_CD[2] });
            Assert.Equal("L", init.IL_STATUS[1]);
            Assert.Equal("54000", init.CROSS_CRD_END[1]);
            Assert.Null(init.FORWARD_CRD_OFFSET[2]);
            DateTime dtKorea = DateTime.UtcNow.AddHours(9);     // the yard host's time, whatever this machine's zone
            // The stamp must fall within the five seconds before now, at UTC+9.
            Assert.InRange(DateTime.ParseExact(init.strDate + init.strTime, "yyyyMMddHHmmss", null), dtKorea.AddSeconds(-5), dtKorea);

            // Renaming GW_PLC_CD_PORT removes that key, so Req_InitInfo returns false.
            File.WriteAllText(IniPath, Screen.Ini().Replace("GW_PLC_CD_PORT=", "X="));
            Assert.False(new InitInfo().Req_InitInfo("test"));
        }
        finally { File.WriteAllText(IniPath, saved); }
    }

    [Fact]
    public void CraneInfoSetStopsAtAWrongCraneOrYardAndSetsTheDirections()
    {
        // This is the screen's own InitInfo, changed in place.
        var init = screen.Get<InitInfo>("initIn");
        try
        {
            // wrong crane code: nothing applied, the job state is kept
            Common.strJobState = "up";
            Common.strLaserXDir = "+";
            init.EQP_CD = "PCRN99"; init.CRN_CVRING_INDEC_TP = "1";
            // CraneInfoSet stops at the wrong code, so the laser direction and the job state are
            // unchanged.
            screen.Call("CraneInfoSet");
            Assert.Contains("CRANE 번호 에러 [PCRN99]", screen.Text("Sever_Msg"));
            Assert.Equal("+", Common.strLaserXDir);
            Assert.Equal("up", Common.strJobState);
            // codes 1/1: X "-", Y "-" (Y2 the opposite); yard under 10000 stops before "wait"
            init.EQP_CD = "PCRN01"; init.CRN_CSW_INDEC_TP = "1"; init.MAX_CROSS_CRD = "9999";
            screen.Call("CraneInfoSet");
            Assert.Contains("YARD 길이 이상 [9999]", screen.Text("Sever_Msg"));
            // Y2 always takes the opposite direction to Y.
            Assert.Equal(new[] { "-", "-", "+" }, new[] { Common.strLaserXDir, Common.strLaserYDir, Common.strLaserYDir2 });
            Assert.Equal("up", Common.strJobState);
            // The yard width is checked only once the length is valid.
            init.MAX_CROSS_CRD = "60000"; init.MAX_FORWARD_CRD = "9999";
            screen.Call("CraneInfoSet");
            Assert.Contains("YARD 폭 이상 [9999]", screen.Text("Sever_Msg"));
            // codes 0/0 and a valid yard: "+" "+" "-", state "wait"
            init.CRN_CVRING_INDEC_TP = "0"; init.CRN_CSW_INDEC_TP = "0"; init.MAX_FORWARD_CRD = "30000";
            screen.Call("CraneInfoSet");
            Assert.Equal(new[] { "+", "+", "-" }, new[] { Common.strLaserXDir, Common.strLaserYDir, Common.strLaserYDir2 });
            Assert.Equal("wait", Common.strJobState);
        }
        finally { screen.Call("Req_Init_Info"); }
        // Req_Init_Info in finally reloads the file, which restores PCRN01.
        Assert.Equal("PCRN01", init.EQP_CD);
    }

    [Fact]
    public void FormKeyPressOneAndTwoReachPickAndPutReports()
    {
        Common.strJobState = "wait";
        // In "wait" state, key '1' and key '2' are each refused with a message.
        screen.Do(() => Raise(screen.Form, "OnKeyPress", new KeyPressEventArgs('1')));
        Assert.Contains("권상 상태가 아니므로", screen.Text("Local_Msg"));
        screen.Do(() => Raise(screen.Form, "OnKeyPress", new KeyPressEventArgs('2')));
        Assert.Contains("권하 상태가 아니므로", screen.Text("Local_Msg"));
    }

    [Fact]
    public void CommWindowShowsLinkTrafficUntilClosed()
    {
        // transTcpLog is a private static event field, read by reflection to count its handlers.
        FieldInfo tcpLog = typeof(EventTrans).GetField("transTcpLog", BindingFlags.Static | BindingFlags.NonPublic);
        // A null field means no handler is attached.
        Func<int> listeners = () => tcpLog.GetValue(null) == null ? 0 : ((Delegate)tcpLog.GetValue(null)).GetInvocationList().Length;
        int before = listeners();
        CommStat window = null;
        screen.Do(() =>
        {
            // Entering "9" and pressing button1 opens the CommStat window.
            screen.Get<TextBox>("textBox1").Text = "9";
            screen.Get<Button>("button1").PerformClick();
            foreach (Form form in Application.OpenForms) if (form is CommStat) window = (CommStat)form;
        });
        Assert.NotNull(window);
        // Opening the window adds exactly one handler.
        Assert.Equal(before + 1, listeners());
        // a frame for another crane is dropped by TcpYard but still shown as traffic
        screen.Yard.Send(Screen.Frame<TcRcvInfo>("YPPCS03", "I", "EQP_CD=PCRN77", "RESULT_CLS=U", "RESULT_CD=0000"));
        // txtLog is private in CommStat, so it is read by reflection.
        var log = (TextBox)typeof(CommStat).GetField("txtLog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
        Screen.WaitFor(() => { string t = null; screen.Do(() => t = log.Text); return t.Contains("PCRN77"); }, "traffic line");
        screen.Do(window.Close);
        // Closing the window removes that handler again.
        Assert.Equal(before, listeners());
    }

    [Fact]
    public void TestKeysJumpToTheOrderTargetsAndKeypadMovesThePosition()
    {
        screen.Yard.Send(Screen.Frame<TcRcvJisi>("YPPCS01", "J", "EQP_CD=PCRN01", "OP_TP=1",
            "UP_CVRING_ALW=0012345", "UP_CSW_ALW1=06789", "DOWN_CVRING_ALW=0023456", "DOWN_CSW_ALW1=04321"));
        // DOWN_CSW_ALW1 is checked as a sign that the whole order has been applied.
        Screen.WaitFor(() => screen.Get<EditRcvJisi>("jisi").intDOWN_CSW_ALW1 == 4321, "the order");
        screen.Do(() =>
        {
            var box = screen.Get<TextBox>("textBox1");
            // "3" sets the position to the pick targets and "4" to the put targets.
            box.Text = "3";
            screen.Get<Button>("button1").PerformClick();
            Assert.Equal(new[] { 12345, 6789 }, new[] { Common.intDX, Common.intDY });
            box.Text = "4";
            screen.Get<Button>("button1").PerformClick();
            Assert.Equal(new[] { 23456, 4321 }, new[] { Common.intDX, Common.intDY });
            // NumPad4 and NumPad6 move DX by -500 and +500, NumPad8 and NumPad2 move DY by +500
            // and -500, and Left changes nothing. So X goes 23456 - 500 - 500 + 500 = 22956 and Y
            // goes 4321 + 500 - 500 - 500 = 3821.
            foreach (Keys key in new[] { Keys.NumPad4, Keys.NumPad4, Keys.NumPad6, Keys.NumPad8, Keys.NumPad2, Keys.NumPad2, Keys.Left })
                Raise(box, "OnKeyDown", new KeyEventArgs(key));
            Assert.Equal(new[] { 22956, 3821 }, new[] { Common.intDX, Common.intDY });
        });
    }

    [Fact]
    public void LogManageSetsTheMessagesWritesTheLogAndDeletesOldFiles()
    {
        var log = new LogManage();
        // Code "1002" is looked up and its message text is stored.
        log.EventMsg("1002");
        Assert.Equal("초기정보를 수신하였습니다", Common.EventMsg1);
        // Text that is not a code is stored as it is.
        log.AlarmMsg("plain alarm t4");
        Assert.Equal("plain alarm t4", Common.AlarmMsg1);
        string dir = Path.Combine(Screen.BinDir, "Log");
        // Both lines go to the day's _Log.log in the Log folder beside the binaries.
        string text = File.ReadAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + "_Log.log"));
        Assert.Contains("[1002] 초기정보를 수신하였습니다", text);
        Assert.Contains("[plain alarm t4] plain alarm t4", text);

        string old = Path.Combine(dir, "t4_old.log"), recent = Path.Combine(dir, "t4_recent.log");
        File.WriteAllText(old, "");
        File.WriteAllText(recent, "");
        File.SetLastWriteTime(old, DateTime.Now.AddDays(-31));
        File.SetLastWriteTime(recent, DateTime.Now.AddDays(-29));
        // LogDel(-30) deletes files last written more than 30 days ago, so the 31-day-old file
        // goes and the 29-day-old one stays.
        log.LogDel(-30);
        Assert.False(File.Exists(old));
        Assert.True(File.Exists(recent));
        File.Delete(recent);
    }
}
