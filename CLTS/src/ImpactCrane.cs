/*
 * Draws one crane on a panel as a small lime frame with a name tag and a distance readout, all
 * built from Labels. CraneCreate must run first: it adds the labels to the panel and records the
 * panel size, which CraneMove later passes to GetXLocation to turn a device X into a pixel column.
 * CraneMove then shifts every label to that column, CraneVisible shows or hides them together, and
 * CraneName sets the tag text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CLTS
{
	/// <summary>
	/// ImpactCrane에 대한 요약 설명입니다.
	/// </summary>
	public class ImpactCrane : EquipDisp
	{
		#region 변수 선언
		private Panel panel;
		private int intScreenXMax;
		private int intScreenYMax;

		private Label lblCrUp = new Label();
		private Label lblCrDn = new Label();
		private Label lblCrLeft = new Label();
		private Label lblCrRight = new Label();
		private Label lblNo = new Label();
		private Label lblLocation = new Label();

		#endregion

		/// <summary>
		/// Only keeps the panel; nothing is drawn and the stored screen size stays zero until
		/// CraneCreate runs.
		/// </summary>
		public ImpactCrane(Panel panel)
		{
			this.panel = panel;
		}

		#region ▒▒▒▒▒▒▒▒▒▒  음영변환기 화면표시 작업 ▒▒▒▒▒▒▒▒▒▒
		public void CraneCreate(int intXPosi)
		{
			//장비위치표시 라벨 생성
			this.panel.Controls.Add(this.lblLocation);
			lblLocation.BackColor = Color.Transparent;
			lblLocation.Font = new Font("굴림체", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			lblLocation.ForeColor = Color.White;
			// The label is offset 20 pixels left to center its 60-pixel width under the 20-pixel
			// frame, as CraneMove places it.
			lblLocation.Location = new Point((intXPosi - 20), (panel.Height - 20));
			lblLocation.Name = "lblLoaction";
			lblLocation.Size = new Size(60, 20);
			lblLocation.TabIndex = 6;
			lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			//상 라벨 생성
			this.panel.Controls.Add(this.lblCrUp);
			lblCrUp.BackColor = Color.Lime;
			// Top and bottom bars span 20 px from intXPosi, and the left and right bars at
			// intXPosi and intXPosi+20 close the frame, which stops 20 px above the panel bottom,
			// where the readout sits.
			lblCrUp.Location = new Point(intXPosi, 2);
			lblCrUp.Name = "lblCrUp";
			lblCrUp.Size = new Size(20, 2);
			lblCrUp.TabIndex = 0;

			//하 라벨 생성
			this.panel.Controls.Add(this.lblCrDn);
			lblCrDn.BackColor = Color.Lime;
			lblCrDn.Location = new Point(intXPosi, (panel.Height-22));
			lblCrDn.Name = "lblCrDn";
			lblCrDn.Size = new Size(20, 2);
			lblCrDn.TabIndex = 2;

			//좌 라벨 생성
			this.panel.Controls.Add(this.lblCrLeft);
			lblCrLeft.BackColor = Color.Lime;
			lblCrLeft.Location = new Point(intXPosi, 2);
			lblCrLeft.Name = "lblCrLeft";
			lblCrLeft.Size = new Size(2, (panel.Height-22));
			lblCrLeft.TabIndex = 3;

			//우 라벨 생성
			this.panel.Controls.Add(this.lblCrRight);
			lblCrRight.BackColor = Color.Lime;
			lblCrRight.Location = new Point((intXPosi+20), 2);
			lblCrRight.Name = "lblRight";
			lblCrRight.Size = new Size(2, (panel.Height-22));
			lblCrRight.TabIndex = 4;

			//곡폭이탈 라벨 생성
			this.panel.Controls.Add(this.lblNo);
			lblNo.BackColor = Color.Gold;
			lblNo.Font = new Font("굴림체", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			lblNo.ForeColor = Color.Black;
			// The name tag sits inside the frame, 80 px above the panel bottom.
			lblNo.Location = new Point(intXPosi, (panel.Height-80));
			lblNo.Name = "lblNo";
			lblNo.Size = new Size(22, 40);
			lblNo.TabIndex = 5;
			lblNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

		
			intScreenXMax = panel.Width;
			intScreenYMax = panel.Height;

			// Raised in this order, so the readout ends up topmost and the name tag lowest.
			lblNo.BringToFront();
			lblCrDn.BringToFront();
			lblCrUp.BringToFront();
			lblCrRight.BringToFront();
			lblCrLeft.BringToFront();
			lblLocation.BringToFront();
		}//CraneCreate(int intXPosi)

		//음영변환기 미인양시 화면 표시 안됨
		public void CraneVisible(bool bVisible)
		{
			lblCrUp.Visible = bVisible;
			lblCrDn.Visible = bVisible;
			lblCrRight.Visible = bVisible;
			lblCrLeft.Visible = bVisible;
			lblNo.Visible = bVisible;
			lblLocation.Visible = bVisible;
		}

		public void CraneMove(int intCurX, int intDirection)
		{
			int intX = 0;			
			intX = this.GetXLocation(Common.strCabinDir, intScreenXMax, intCurX, Common.intMaxDX);
			
			//위치 조정
			lblCrUp.Left = intX-10;
			lblCrDn.Left = intX-10;
			lblCrRight.Left = intX+10;
			lblCrLeft.Left = intX-10;
			lblNo.Left = intX-10;

			// The 60-px readout is centred on the column only for direction 3 or 9; any other
			// value leaves it where it was.
			if(intDirection == 3)
				lblLocation.Left = intX-30;
			
			if(intDirection == 9)
				lblLocation.Left = intX-30;

			// Shows the distance from Common.intDX without sign: intCurX 1500 with intDX 1200
			// gives "300", and so does 900.
			lblLocation.Text = Convert.ToString(Math.Abs(intCurX-Common.intDX));			
		}

		public void CraneName(string strCrName)
		{
			lblNo.Text = strCrName;
		}
		#endregion
	}
}
