using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TA.CustomControls;


namespace TA.CustomControls
{
	[System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.CipherLicenseProvider))]
	public class AAPanel : System.Windows.Forms.Panel
	{
		#region " VARIABLE DECLARATION "

		private bool isRoundedPanel;
		private Color innerPanelColor;
		private Color outerBorderColor;
		private int  xPosition;
		private int  yPosition;
		private System.ComponentModel.IContainer components;

		#endregion
		#region " PROPERTIES DECLARATION "

		/// <summary>
		/// Set True for rounded panel else false..
		/// </summary>
		[Category("Testing Anywhere Properties"),Description("Set True for rounded panel else false..")]
		public bool IsRoundedPanel
		{
			set{this.isRoundedPanel = value;}
			get{return this.isRoundedPanel;}
		}//IsRoundedPanel

		/// <summary>
		/// Set color of inner panel..
		/// </summary>
		[Category("Testing Anywhere Properties"),Description("Set color of inner panel..")]
		public Color InnerPanelColor
		{
			set{this.innerPanelColor = value;}
			get{return this.innerPanelColor;}
		}//InnerPanelColor

		/// <summary>
		/// Set border color..
		/// </summary>
		[Category("Testing Anywhere Properties"),Description("Set border color..")]
		public Color OuterBorderColor
		{
			set{this.outerBorderColor = value;}
			get{return this.outerBorderColor;}
		}//OuterBorderColor

		/// <summary>
		/// Set Rounded Rectangle's X Point..
		/// </summary>
		[Category("Testing Anywhere Properties"),Description("Set Rounded Rectangle's X Point..")]
		public int XPosition
		{
			set{this.xPosition = value;}
			get{return this.xPosition;}
		}//XPosition

		/// <summary>
		/// Set Rounded Rectangle's Y Point..
		/// </summary>
		[Category("Testing Anywhere Properties"),Description("Set Rounded Rectangle's Y Point..")]
		public int YPosition
		{
			set{this.yPosition = value;}
			get{return this.yPosition;}
		}//YPosition


		#endregion
		#region " CONSTRUCTOR "

		/// <summary>
		/// Class Constructor..
		/// </summary>
		public AAPanel()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
			//Default value of first three property..
			this.IsRoundedPanel   =  true;
			this.InnerPanelColor  =  System.Drawing.Color.FromArgb(238,238,230);
			this.OuterBorderColor =  System.Drawing.Color.FromArgb(190,190,160);
			this.XPosition        =  3;
			this.YPosition        =  3;
			//Send panel to back of controls..
			this.SendToBack();
		}//AAPanel

		/// <summary>
		/// Call OnControlAdded..
		/// </summary>
		/// <param name="e">Object of Control Event..</param>
		public void CallOnControlAdded(ControlEventArgs e)
		{
			this.OnControlAdded(e);
		}//CallOnControlAdded

		/// <summary>
		/// on add control event..
		/// </summary>
		/// <param name="e">Object of Control Event..</param>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			//Call base OnControlAdded event..
			base.OnControlAdded (e);
			//Call bring to front method..
			this.BringControlToFront(e.Control);
		}//OnControlAdded

		/// <summary>
		/// Method is used for bring control to front of list of controls..
		/// </summary>
		/// <param name="control">Control object..</param>
		private void BringControlToFront(Control control)
		{
			control.BringToFront();
		}//BringControlToFront


		#endregion
		#region " RESIZE EVENT "

		/// <summary>
		/// Resize event is fire when panel is resized..
		/// </summary>
		/// <param name="e">Object of Event..</param>
		private void Panel_Resize(object sender , System.EventArgs e)
		{
			//Refresh control..
			this.Invalidate();
		}//Panel_Resize

		#endregion
		#region " ONPAINT EVENT "

		/// <summary>
		/// Onpaint Method is used for draw the defind area..
		/// </summary>
		/// <param name="e">Object of PaintEvent..</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			//Call base method..
			base.OnPaint (e);
			//Define graphics object..
			Graphics g = e.Graphics;
			//Define pen..
			Pen p = new Pen(this.outerBorderColor,1);
			try
			{
				//Check backcolor..
				if(!this.BackColor.Equals(System.Drawing.Color.FromArgb(210,210,210)))
				{
					//Clear old drawings..
					g.Clear(this.BackColor);
				}
				else
				{
					//Default color..
					g.Clear(System.Drawing.Color.FromArgb(210,210,190));
				}//else
				//Draw area of panel..
				//Set Smoothing mode..
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				//Check rounded property..
				if(isRoundedPanel == true)
				{
					//Draw rounded rectangle according to specified values..
					DrawRoundedRectangle(g,new System.Drawing.Rectangle(this.xPosition,this.yPosition,
						this.Width - (this.xPosition*2),this.Height - (this.yPosition*2)),20,p);
				}//if
				else
				{
					//Draw simple rectangle according to specifies values..
					DrawRoundedRectangle(g,new System.Drawing.Rectangle(this.xPosition,this.yPosition,this.Width - (this.xPosition*2),this.Height - (this.yPosition*2)),0,p);
				}//else
			}//try
			catch{}
			finally
			{
				//Dispose object..
				p.Dispose();
			}//finally
		}//OnPaint

		#endregion
		#region " DRAW ROUNDED RECTANGLE "

		/// <summary>
		/// Draw Rounded Rectangle..
		/// </summary>
		/// <param name="g">Graphics object..</param>
		/// <param name="r">Rectangle area..</param>
		/// <param name="radius">Radius of rectangle..</param>
		/// <param name="p">Pen object of border..</param>
		public void DrawRoundedRectangle(Graphics g,System.Drawing.Rectangle r, int radius , Pen p)
		{
			//Define solid brush..
			SolidBrush sb = new SolidBrush(innerPanelColor);
			//Check radius..
			if(radius != 0)
			{
				//Define graph path..
				System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
				//Add arc..
				gp.AddArc(r.X,r.Y,radius,radius, 180, 90);
				//Add arc..
				gp.AddArc(r.X + r.Width - radius, r.Y,radius,radius, 270, 90);
				//Add arc..
				gp.AddArc(r.X + r.Width - radius, r.Y + r.Height - radius,radius,radius, 0, 90);
				//Add arc..
				gp.AddArc(r.X ,r.Y + r.Height - radius,radius,radius, 90, 90);
				//Add line..
				gp.AddLine(r.X,r.Y + r.Height  - radius , r.X,r.Y + radius/2);
				gp.Flatten();
				//Fill path..
				g.FillPath(sb,gp);
				//Draw path..
				g.DrawPath(p,gp);
				gp.Dispose();
			}//if
			else
			{
				//Draw simple rectangle..
				g.FillRectangle(sb,r);
				g.DrawRectangle(p,r);
			}//else
			sb.Dispose();
		}//DrawRoundedRectangle

		#endregion
		#region " DISPOSE METHOD "

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}//if
			}
			base.Dispose( disposing );
		}//Dispose

		#endregion
		#region " COMPONENT DESIGNER GENERATED CODE "

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// AAPanel
			// 
			this.BackColor = System.Drawing.Color.FromArgb(210,210,190);
			this.Resize += new System.EventHandler(this.Panel_Resize);
			this.ResumeLayout(false);
		}//InitializeComponent


		#endregion
		#region " LICENSE VALIDATION "

		/// <summary>
		/// Validate license of control type..
		/// </summary>
		static AAPanel()
		{
			System.ComponentModel.LicenseManager.Validate(typeof(AAPanel));
		}//AAPanel

		#endregion
	}//AAPanel
}//TA.CustomControls
