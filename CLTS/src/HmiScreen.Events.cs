/*
 * Event handlers and screen helpers for the HMI form. SetIrState picks a load location from the
 * shared job state and asks SeekMachineZone for its zone index. SeekMachineZone also sets
 * mach_gbn, so it must run before SetIrState tests the machine type; SetIrState then colours the
 * pick or car label from the initIn status and side arrays. The other handlers close the form,
 * move the shared scroll offsets, open a status window, send height-reset frames after a
 * confirmation, and send a periodic PLC request while recording its identifier.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CLTS
{
    public partial class HmiScreen : Form
    {

        private void SetIrState()
        {
            // The up location is the default, so a job state other than "up" or "down" also checks
            // the up-load location.
            string strCheckPos = jisi.strUP_LOAD_LOC;
            if (Common.strJobState == "up") //회전판에서 내릴 중이면...
            {
                strCheckPos = jisi.strUP_LOAD_LOC;
            }
            else if (Common.strJobState == "down") //회전판에서 올릴 중이면...
            {
                strCheckPos = jisi.strDOWN_LOAD_LOC;
            }

            // This call sets mach_gbn as a side effect. When it returns -1, both labels keep
            // whatever they showed before.
            int nMachineCheckNum = SeekMachineZone(strCheckPos);
            if (nMachineCheckNum == -1) return;
            if (mach_gbn == PILER)
            {
                // Status "L" shows green and status "R" shows orange. The side decides the text.
                // Any other status or side value leaves the label as it was.
                if (initIn.IL_STATUS[nMachineCheckNum] == "L") //지정 on
                {
                    lbl_IL_Pick.BackColor = Color.LawnGreen; 
                    if (initIn.IL_SIDE[nMachineCheckNum] == "L")
                        lbl_IL_Pick.Text = "L 설정";
                    if (initIn.IL_SIDE[nMachineCheckNum] == "R")
                        lbl_IL_Pick.Text = "R 설정";
                }
                if (initIn.IL_STATUS[nMachineCheckNum] == "R") //지정 off
                {
                    lbl_IL_Pick.BackColor = Color.DarkOrange; 
                    if (initIn.IL_SIDE[nMachineCheckNum] == "L")
                        lbl_IL_Pick.Text = "L 해제";
                    if (initIn.IL_SIDE[nMachineCheckNum] == "R")
                        lbl_IL_Pick.Text = "R 해제";
                }
            }

            // For this machine type only the car label changes, and the side is not shown.
            if (mach_gbn == DEPILER)
            {
                if (initIn.IL_STATUS[nMachineCheckNum] == "L") //지정 on
                {
                    lbl_IL_Car.BackColor = Color.LawnGreen; lbl_IL_Car.Text = "설정";
                }
                if (initIn.IL_STATUS[nMachineCheckNum] == "R") //지정 off
                {
                    lbl_IL_Car.BackColor = Color.DarkOrange; lbl_IL_Car.Text = "해제";
                }
            }
        }

        //주소를 받아서 철판기 존 배열에서 인덱스 찾기...
        private int SeekMachineZone(string addr)
        {
            if (m_nYardZoneCount == 0) return -1;//배열이 없으면 리턴
            // An empty address returns -1 here, before the six-character prefix is read below.
            if (addr.Length == 0) return -1;

            // Only the first six characters decide the machine type. mach_gbn is set before the
            // zone search, so it stays set even when no zone matches.
            if ("DAPU02" == addr.Substring(0, 6))
                mach_gbn = PILER; //이씨 상하
            else if ("DAPU01" == addr.Substring(0, 6))
                mach_gbn = DEPILER; //차량 상하
            else
            {
                mach_gbn = -1; //둘다 아니면...
                return -1;
            }

            int i;
            // A linear scan that stops at the first equipment code with the same six-character
            // prefix. If the loop reaches m_nYardZoneCount, nothing matched.
            for (i = 0; i < m_nYardZoneCount; i++)
            {
                if (initIn.IL_EQP_CD[i].Substring(0, 6) == addr.Substring(0, 6))
                    break;
            }
            if (i == m_nYardZoneCount)
            {
                return -1;
            }

            return i;
        }

        private void button2_Click(object sender, EventArgs e) //종료버튼
        { 
            log.LogWrite(TASK, "프로그램 종료"); 
            this.Close(); 
        }

        // 화살표 키를 이용해서 스크롤
        private void textBox1_KeyDown(object sender, KeyEventArgs e) //화살표키로 화면있동
        {
            // Each listed key moves the shared offset by 500 in the direction its comment gives.
            // Any other key leaves the offsets unchanged.
            switch (e.KeyValue)
            {
                case 100:
                    Common.intDX = Common.intDX - 500; //왼쪽으로 이동
                    break;
                case 102:
                    Common.intDX = Common.intDX + 500; //오른쪽으로 이동
                    break;
                case 104:
                    Common.intDY = Common.intDY + 500; //위쪽으로 이동
                    break;
                case 98:
                    Common.intDY = Common.intDY - 500; //아래쪽으로 이동
                    break;
            }
        }

        private void lblTimer_DoubleClick(object sender, EventArgs e)
        {
            // The window opens only when EMER_STOP is "1". Each double-click creates a new
            // non-modal window.
            if (initIn.EMER_STOP == "1")
            {
                Form cs = new CommStat(this);
                cs.Show();
            }
        }

        private void btnDZLASER_INFO_Click(object sender, EventArgs e)
        {
            //리셋 버튼
            if (btnDZLASER_INFO.BackColor != Color.DarkOrange)
            {
                // A DarkOrange button blocks the reset, and the user must answer Yes to continue.
                DialogResult result = MessageBox.Show("높이값 '0'으로 리셋하겠습니까?", "높이값 초기화", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    DzSend(STX + "0100030050" + "100" + ETX + "5");
                }
            }
        }

        private void btnDZLASER_INFO2_Click(object sender, EventArgs e)
        {
            //리셋 버튼
            if (btnDZLASER_INFO2.BackColor != Color.DarkOrange)
            {
                DialogResult result = MessageBox.Show("높이값 '0'으로 리셋하겠습니까?", "높이값 초기화", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // This sends the same frame as the first reset button, but through DzSend2
                    // instead of DzSend.
                    DzSend2(STX + "0100030050" + "100" + ETX + "5");
                }
            }
        }

        /// <summary>
        /// The digit keys "1" and "2" call KeyEdit with "0" and "1", as a second way to move the
        /// screen.
        /// </summary>
        private void HmiScreen_KeyPress(object sender, KeyPressEventArgs e) //이상하게 화면이동을 해도 KeyDown 이벤트가 발생하지 않는 경우가 있음....
        {
            if (e.KeyChar.ToString() == "1")
            {
                KeyEdit("0", false); //왼쪽으로 이동
            }
            else if (e.KeyChar.ToString() == "2")
            {
                KeyEdit("1", false); //오른쪽으로 이동
            }
        }

        private void timer4_Tick(object sender, EventArgs e)
        {
            // The field is cleared first, so it stays empty when the PLC link is down and nothing
            // is sent on this tick.
            m_Str_Old_Plc_Send_Id = "";
            if (Common.bSbPlcStat) //PLC통신 가능 상태면...
            {
                PlcSend("500000FF03FF000018001004010000D*000300000B");

                m_Str_Old_Plc_Send_Id = "PLC_RREQ";
            }
        }

        private void label10_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Standard form dispose: it releases the designer components only when disposing is true,
        /// then calls the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
