/*
 * Builds a log window in code, with no designer file. It has a read-only monospaced box filled
 * from the seven EventTrans log events, and a top label rebuilt each second from the Common link
 * flags. The constructor subscribes seven stored lambdas and starts the timer; FormClosed stops
 * the timer and removes the same lambdas. Port threads call AddLine, which formats the line on
 * their own thread and queues the append onto the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CLTS
{
    /// <summary>
    /// 통신 상태 화면: shows the traffic the ports raise on the EventTrans *Log events as lines,
    /// with the link states from Common refreshed by a timer. It unsubscribes when closed.
    /// </summary>
    public class CommStat : Form
    {
        /// <summary>
        /// Checked before each append: past 60000 characters the text is cut to its later half,
        /// e.g. 60010 characters keep the last 30005, so the box stays bounded without trimming on
        /// every line.
        /// </summary>
        private const int CONSTMAXTEXT = 60000;     // 텍스트 길이 상한 (넘으면 앞쪽 절반 삭제)

        private Label lblStat;
        private TextBox txtLog;
        private Timer timerStat;

        /// <summary>
        /// Kept in fields because -= must be given the same delegate instances that += added; a
        /// fresh lambda written in FormClosed would match nothing and leave the form subscribed.
        /// </summary>
        private TransEventHandler hTcp, hDx, hDy, hDz, hLoadCell, hPlc, hPlcCD;

        public CommStat(HmiScreen hmi)
        {
            this.Owner = hmi;
            this.Text = "통신 상태";
            this.Size = new Size(760, 480);
            this.StartPosition = FormStartPosition.CenterScreen;

            txtLog = new TextBox();
            txtLog.Multiline = true;
            txtLog.ReadOnly = true;
            txtLog.ScrollBars = ScrollBars.Vertical;
            txtLog.WordWrap = false;
            txtLog.Dock = DockStyle.Fill;
            txtLog.Font = new Font(FontFamily.GenericMonospace, 9F);

            lblStat = new Label();
            lblStat.Dock = DockStyle.Top;
            lblStat.Height = 24;
            lblStat.TextAlign = ContentAlignment.MiddleLeft;

            // txtLog is added before lblStat so the Top label is docked first and the Fill box
            // takes only the space left below it.
            this.Controls.Add(txtLog);
            this.Controls.Add(lblStat);

            timerStat = new Timer();
            timerStat.Interval = 1000;
            timerStat.Tick += new EventHandler(timerStat_Tick);

            hTcp = args => AddLine("TCP", args);
            hDx = args => AddLine("DX", args);
            hDy = args => AddLine("DY", args);
            hDz = args => AddLine("DZ", args);
            hLoadCell = args => AddLine("LOAD", args);
            hPlc = args => AddLine("PLC", args);
            hPlcCD = args => AddLine("PLCCD", args);

            EventTrans.transTcpLog += hTcp;
            EventTrans.transDxLog += hDx;
            EventTrans.transDyLog += hDy;
            EventTrans.transDzLog += hDz;
            EventTrans.transLoadCellLog += hLoadCell;
            EventTrans.transPlcLog += hPlc;
            EventTrans.transPlcCDLog += hPlcCD;

            this.FormClosed += new FormClosedEventHandler(CommStat_FormClosed);

            // Filled once here so the label is not blank for the first second, before the timer's
            // first tick.
            ShowStat();
            timerStat.Start();
        }

        private void CommStat_FormClosed(object sender, FormClosedEventArgs e)
        {
            timerStat.Stop();
            EventTrans.transTcpLog -= hTcp;
            EventTrans.transDxLog -= hDx;
            EventTrans.transDyLog -= hDy;
            EventTrans.transDzLog -= hDz;
            EventTrans.transLoadCellLog -= hLoadCell;
            EventTrans.transPlcLog -= hPlc;
            EventTrans.transPlcCDLog -= hPlcCD;
        }

        private void timerStat_Tick(object sender, EventArgs e)
        {
            ShowStat();
        }

        /// <summary>
        /// 통신 연결 상태 표시
        /// </summary>
        private void ShowStat()
        {
            lblStat.Text = "L2:" + OnOff(Common.bTcpStat) + "  DX:" + OnOff(Common.bDxStat) +
                "  DY:" + OnOff(Common.bDyStat) + "  DY2:" + OnOff(Common.bDyStat2) +
                "  DZ:" + OnOff(Common.bDzStat) + "  DZ2:" + OnOff(Common.bDzStat2) +
                "  LOAD:" + OnOff(Common.bLoadStat) + "  PLC:" + OnOff(Common.bSbPlcStat) +
                "  PLC CD:" + OnOff(Common.bCDPlcStat);
        }

        private static string OnOff(bool bStat)
        {
            return bStat ? "ON" : "OFF";
        }

        /// <summary>
        /// Called on the port threads: the line is handed to the UI thread with BeginInvoke.
        /// </summary>
        private void AddLine(string strSrc, TransEventArgs args)
        {
            // Built on the raising thread; PadRight(6) lines up the messages, so "DX" gets four
            // spaces and "PLCCD" one.
            string strLine = "[" + DateTime.Now.ToString("HH:mm:ss.fff") + "] " + strSrc.PadRight(6) + args.TransMsg + Environment.NewLine;
            try
            {
                // BeginInvoke needs a window handle, so lines that arrive before the handle exists
                // or after disposal are dropped.
                if (this.IsDisposed || !this.IsHandleCreated) return;
                this.BeginInvoke((MethodInvoker)delegate
                {
                    // The form may close between queuing and running, so the box is checked again
                    // on the UI thread.
                    if (txtLog.IsDisposed) return;
                    if (txtLog.TextLength > CONSTMAXTEXT)
                    {
                        txtLog.Text = txtLog.Text.Substring(txtLog.TextLength / 2);
                    }
                    txtLog.AppendText(strLine);
                });
            }
            catch (InvalidOperationException)
            {
                // 창이 닫히는 중
            }
        }
    }
}
