using System.Drawing;
using System.Windows.Forms;
using CLTS;
using Xunit;

[Collection("screen")]
public class StartTests
{
    readonly Screen screen;
    public StartTests(Screen screen) { this.screen = screen; }

    [Fact]
    public void LoadReadsTheSettingsOpensTheLinksAndAsksForAJob()
    {
        Assert.Equal("01 후판 제품 Crane 차상국 화면", screen.Text("lblTitle"));
        Assert.Equal("PCRN01", Common.strCraneNo);
        Assert.Equal(60000, Common.intMaxDX);
        Assert.Equal(2, Common.intGrabNum);
        // job request: crane code at 70, handle mode, OP_TP W
        Assert.Equal("PCRN01", screen.StartRequest.Substring(70, 6));
        Assert.Equal('W', screen.StartRequest[77]);
        // timers: clock, position report, PLC poll
        Screen.WaitFor(() => screen.Text("lblTimer") != "", "clock");
        Assert.StartsWith("YPPCR07", screen.Yard.ReadYard("YPPCR07"));
        screen.Plc.Drain();     // what earlier tests made CLTS write
        Assert.Equal("500000FF03FF000018001004010000D*000300000B", screen.Plc.Read(42));
    }
}
