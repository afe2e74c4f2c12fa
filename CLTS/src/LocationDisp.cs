/*
 * Draws crane position markers on a WinForms panel: a product label and two small target labels.
 * The labels are created hidden, then moved and recoloured as the pick, put and ready calls come
 * in. CreateControl must run first so the labels are in the panel. Each placement maps a position
 * through GetXLocation and GetYLocation using Common.strCabinDir, the Common.intMaxDX and intMaxDY
 * limits, and the panel size taken at construction. In approach mode (Common.m_bApproach) the X
 * value is ignored and the marker sits on the panel's centre line.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CLTS
{
	public class LocationDisp : EquipDisp
	{
		private Panel panel;
		private ImageList imgList;
		private Label lblTarget	= new Label();
		private Label lblTarget2	= new Label();
		private Label lblProduct	= new Label();
		/// <summary>
		/// The panel size is read once in the constructor, so resizing the panel later does not
		/// change where markers land.
		/// </summary>
		private int intScreenXMax;
		private int intScreenYMax;

		public LocationDisp(Panel panel, ImageList imgList)
		{
			this.panel = panel;
			this.imgList = imgList;

			intScreenXMax = panel.Width;
			intScreenYMax = panel.Height;
		}

		public void CreateControl()
		{
			panel.Controls.Add(lblProduct);
			lblProduct.BackColor		= Color.Yellow;
			lblProduct.BorderStyle		= BorderStyle.Fixed3D;
			lblProduct.Location		= new System.Drawing.Point(0, 0);
			lblProduct.Name			= "lblProduct";
			lblProduct.Size			= new System.Drawing.Size(60, 30);
			lblProduct.TabIndex		= 1;
			lblProduct.Visible		= false;

			panel.Controls.Add(lblTarget);
			lblTarget.BackColor		= Color.Red;
			lblTarget.BorderStyle		= BorderStyle.Fixed3D;
			lblTarget.Location		= new System.Drawing.Point(0, 0);
			lblTarget.Name			= "lblTarget";
			lblTarget.Size			= new System.Drawing.Size(10, 10);
			lblTarget.TabIndex		= 0;
			lblTarget.Visible		= false;
			// lblProduct is brought forward after lblTarget, so it covers it. lblTarget2 is
			// brought forward last below, so it sits above both.
			lblTarget.BringToFront();
			lblProduct.BringToFront();

			panel.Controls.Add(lblTarget2);
			lblTarget2.BackColor		= Color.Red;
			lblTarget2.BorderStyle		= BorderStyle.Fixed3D;
			lblTarget2.Location		= new System.Drawing.Point(0, 0);
			lblTarget2.Name			= "lblTarget2";
			lblTarget2.Size			= new System.Drawing.Size(10, 10);
			lblTarget2.TabIndex		= 0;
			lblTarget2.Visible		= false;
			lblTarget2.BringToFront();
		}

		public void WaitDisp()
		{
			// Only hides the labels; their positions, sizes and colours stay for the next call.
			lblTarget.Visible = false;
			lblTarget2.Visible = false;
			lblProduct.Visible = false;
		}

		public void PickDisp(int intX, int intY, bool bVisible, int intOrdCnt)
		{
			int intXPos = 0;	
			int intYPos = 0;	

			// A false bVisible does not hide the marker. It keeps its current visibility and turns
			// light green, so a marker that was never shown stays hidden.
			if(bVisible)
			{
				lblTarget.Visible = bVisible;
				lblTarget.BackColor = Color.Red;
			}				
			else
			{
				lblTarget.BackColor = Color.LightGreen;
			}

			intYPos = GetYLocation(Common.strCabinDir, intScreenYMax, intY, Common.intMaxDY);

			// Normal mode draws an 8x8 square moved up and left by 3, so a mapped point at (100,
			// 50) puts the label at (97, 47). Approach mode draws a 15x15 square on the panel's
			// centre: with a 400-wide panel intXPos is 200 and the label starts at x 195.
			if(false == Common.m_bApproach)
			{
				intXPos = GetXLocation(Common.strCabinDir, intScreenXMax, intX, Common.intMaxDX);
				lblTarget.Size = new Size(8, 8);
				lblTarget.Location = new Point(intXPos-3, intYPos-3);
			}
			else
			{
				intXPos = intScreenXMax/2;
				lblTarget.Size = new Size(15, 15);
				lblTarget.Location = new Point(intXPos-5, intYPos-5);
			}
		}

		public void PutDisp(int intX, int intY, bool bVisible)
		{
			int intXPos = 0;	
			int intYPos = 0;	

			if(bVisible)
			{
				lblTarget.Visible = bVisible;
				lblTarget.BackColor = Color.Red;
			}
			else
			{
				lblTarget.BackColor = Color.LightGreen;
			}

			intYPos = GetYLocation(Common.strCabinDir, intScreenYMax, intY, Common.intMaxDY);

			if(false == Common.m_bApproach)
			{
				intXPos = GetXLocation(Common.strCabinDir, intScreenXMax, intX, Common.intMaxDX);

				lblTarget.Size = new Size(8, 8);
				lblTarget.Location = new Point(intXPos-3, intYPos-3);
			}
			else
			{
				intXPos = intScreenXMax/2;

				lblTarget.Size = new Size(15, 15);
				lblTarget.Location = new Point(intXPos-5, intYPos-5);
			}
			// Unlike PickDisp, a put also clears any image on lblProduct.
			lblProduct.Image = null;
		}

		/// <summary>
		/// Same steps as PickDisp, but on the second target label, lblTarget2.
		/// </summary>
		public void PickDisp2(int intX, int intY, bool bVisible, int intOrdCnt)
		{
			int intXPos = 0;	
			int intYPos = 0;	

			if(bVisible)
			{
				lblTarget2.Visible = bVisible;
				lblTarget2.BackColor = Color.Red;
			}
			else
			{
				lblTarget2.BackColor = Color.LightGreen;
			}

			intYPos = GetYLocation(Common.strCabinDir, intScreenYMax, intY, Common.intMaxDY);

			if(false == Common.m_bApproach)
			{
				intXPos = GetXLocation(Common.strCabinDir, intScreenXMax, intX, Common.intMaxDX);
				
				lblTarget2.Size = new Size(8, 8);
				lblTarget2.Location = new Point(intXPos-3, intYPos-3);
			}
			else
			{
				intXPos = intScreenXMax/2;
				lblTarget2.Size = new Size(15, 15);
				lblTarget2.Location = new Point(intXPos-5, intYPos-5);
			}
		}

		/// <summary>
		/// Same steps as PutDisp, but on lblTarget2. It still clears the image on lblProduct, which
		/// is the one product label shared by both targets.
		/// </summary>
		public void PutDisp2(int intX, int intY, bool bVisible)
		{
			int intXPos = 0;	
			int intYPos = 0;	

			if(bVisible)
			{
				lblTarget2.Visible = bVisible;
				lblTarget2.BackColor = Color.Red;
			}				
			else
			{
				lblTarget2.BackColor = Color.LightGreen;
			}

			intYPos = GetYLocation(Common.strCabinDir, intScreenYMax, intY, Common.intMaxDY);

			if(false == Common.m_bApproach)
			{
				intXPos = GetXLocation(Common.strCabinDir, intScreenXMax, intX, Common.intMaxDX);

				lblTarget2.Size = new Size(8, 8);
				lblTarget2.Location = new Point(intXPos-3, intYPos-3);
			}
			else
			{
				intXPos = intScreenXMax/2;
				lblTarget2.Size = new Size(15, 15);
				lblTarget2.Location = new Point(intXPos-5, intYPos-5);
			}
			lblProduct.Image = null;
		}

		public void ReadyDisp(int intX, int intY, bool bVisible)
		{
			// Here bVisible sets visibility directly, so false hides both labels, unlike the Pick
			// and Put methods.
			lblTarget.Visible = bVisible;
			lblProduct.Visible = bVisible;

			int intXPos = GetXLocation(Common.strCabinDir, intScreenXMax, intX, Common.intMaxDX);
			int intYPos = GetYLocation(Common.strCabinDir, intScreenYMax, intY, Common.intMaxDY);
			// With a 60x30 lblProduct, subtracting 30 and 15 centres it on the point. lblTarget is
			// offset by 3, as in Pick/Put, so it marks the same point.
			lblTarget.Location	= new Point(intXPos - 3, intYPos - 3);
			lblProduct.Location = new Point(intXPos - 30, intYPos - 15);
			lblProduct.Image = null;
		}
	}
}
