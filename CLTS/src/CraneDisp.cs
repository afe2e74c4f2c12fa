/*
 * Draws a crane's position on a panel as crosshair lines plus a picked-load image, converting raw
 * coordinates to pixels through the EquipDisp helpers. The constructor adds the labels to the
 * panel once and records its size. CraneMove or CraneMove2 is then called with each new position
 * to move the lines and the image. Both read axis maxima, cabin direction and approach mode from
 * Common, and scale against the size captured at construction, so a later resize is not reflected.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CLTS
{
	/// <summary>
	/// CraneDisp에 대한 요약 설명입니다.
	/// </summary>
	public class CraneDisp : EquipDisp
	{
		#region 변수 선언
		private Panel panel;
		private ImageList imgList;
		private int intScreenXMax;
		private int intScreenYMax;

		private Label lblCrHor = new Label();
		/// <summary>
		/// Second horizontal line, positioned only by CraneMove2; CraneMove leaves it wherever it
		/// was last put.
		/// </summary>
		private Label lblCrHor2 = new Label();
		private Label lblCrVer = new Label();
		private Label lblPickSlab = new Label();

		#endregion

		public CraneDisp(Panel panel, ImageList imgList)
		{
			this.panel = panel;
			this.imgList = imgList;
      
			//라벨 생성
			this.panel.Controls.Add(this.lblCrHor);
			lblCrHor.BackColor = Color.White;
			lblCrHor.Location = new Point(0, 0);
			lblCrHor.Name = "lblCrHor";
			lblCrHor.Size = new Size(this.panel.Width , 2);
			lblCrHor.TabIndex = 0;

			this.panel.Controls.Add(this.lblCrHor2);
			lblCrHor2.BackColor = Color.White;
			lblCrHor2.Location = new Point(0, 0);
			lblCrHor2.Name = "lblCrHor2";
			lblCrHor2.Size = new Size(this.panel.Width , 2);
			lblCrHor2.TabIndex = 0;

			this.panel.Controls.Add(this.lblCrVer);
			lblCrVer.BackColor = Color.White;
			lblCrVer.Location = new Point(0, 0);
			lblCrVer.Name = "lblCrVer";
			lblCrVer.Size = new Size(2, this.panel.Height);
			lblCrVer.TabIndex = 1;

			this.panel.Controls.Add(this.lblPickSlab);
			lblPickSlab.BackColor = Color.Transparent;
			// Uses the third image of the supplied list, so the list needs at least three entries.
			lblPickSlab.Image = imgList.Images[2];
			lblPickSlab.Location = new Point(0,0);
			lblPickSlab.Name = "lblPickCoil";
			lblPickSlab.Size =new Size(60, 30);
			lblPickSlab.TabIndex = 0;
			lblPickSlab.Visible = false;
		
			intScreenXMax =panel.Width;
			intScreenYMax =panel.Height;

			// Raised in this order so the pick image ends up topmost, above the three lines.
			lblCrHor.BringToFront();
			lblCrHor2.BringToFront();
			lblCrVer.BringToFront();
			lblPickSlab.BringToFront();
		}

		public void CraneMove(int intCurX, int intCurY, bool bVisible)
		{
			int intX = 0;
			int intY = 0;
            
			lblPickSlab.Visible = bVisible;
			intY = GetYLocation(Common.strCabinDir, intScreenYMax, intCurY, Common.intMaxDY);
			
			//위치 변경
			if(!Common.m_bApproach)
			{
				intX = GetXLocation(Common.strCabinDir, intScreenXMax, intCurX, Common.intMaxDX);
				lblCrHor.Size = new Size(this.panel.Width , 2);
				lblCrVer.Size = new Size(2, this.panel.Height);
			}
			else
			{
				// Approach mode rescales: with a 400-px panel and intCurX 6000, (10000-6000)/400 =
				// 10 against a maximum of 20000/400 = 50, so GetXLocation places 10 of 50 across
				// the width; integer division truncates both before scaling. Lines are drawn 5 px
				// thick here instead of 2.
				intX = GetXLocation(Common.strCabinDir, intScreenXMax, (10000-intCurX)/intScreenXMax, 20000/intScreenXMax);
				lblCrHor.Size = new Size(this.panel.Width , 5);
				lblCrVer.Size = new Size(5, this.panel.Height);
			}

			// The horizontal line moves vertically to the Y pixel and the vertical line
			// horizontally to the X pixel; their crossing marks the crane.
			lblCrHor.Top = intY;
			lblCrVer.Left = intX;
			
			lblPickSlab.Location = new Point(intX-30, intY-15);
		}

		public void CraneMove2(int intCurX, int intCurY, int intCurY2,bool bVisible)
		{
			int intX = 0;
			int intY = 0;
			int intY2 = 0;
            
			lblPickSlab.Visible = bVisible;
			//Line Layout상 장비측 인양물 Front,Rear 가 Center를 중심으로 대칭을 이루지 않고 약간씩 틀려지는 관계로
			//양쪽 인양물 Curruent를 각각 별도로 읽어서 표시하도록 조정
			intY = GetYLocation(Common.strCabinDir, intScreenYMax, intCurY, Common.intMaxDY);
			intY2 = GetYLocation(Common.strCabinDir, intScreenYMax, intCurY2, Common.intMaxDY);
			
			//위치 변경
			if(!Common.m_bApproach)
			{
				intX = GetXLocation(Common.strCabinDir, intScreenXMax, intCurX, Common.intMaxDX);
				lblCrHor.Size = new Size(this.panel.Width , 2);
				lblCrHor2.Size = new Size(this.panel.Width , 2);
				lblCrVer.Size = new Size(2, this.panel.Height);
			}
			else
			{
				intX = GetXLocation(Common.strCabinDir, intScreenXMax, (10000-intCurX)/intScreenXMax, 20000/intScreenXMax);
				lblCrHor.Size = new Size(this.panel.Width , 5);
				lblCrHor2.Size = new Size(this.panel.Width , 5);
				lblCrVer.Size = new Size(5, this.panel.Height);
			}
			lblCrHor.Top = intY;
			// The second horizontal line gets its own Y, while the pick image below follows the
			// first Y only.
			lblCrHor2.Top = intY2;
			lblCrVer.Left = intX;

			// As in CraneMove, the pick image is centred on the crossing point.
			lblPickSlab.Location = new Point(intX-30, intY-15);
		}
	}//public class CraneDisp
}
