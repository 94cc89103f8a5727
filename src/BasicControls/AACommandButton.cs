using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace TA.CustomControls
{
	[System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.CipherLicenseProvider))]
	[DefaultEvent("OnButtonClick")]
	public class AACommandButton : System.Windows.Forms.Button
	{
		#region " EVENTS "

		/// <summary>
		/// Click of button..
		/// </summary>
		[Description("Click of button..")]
		[Category("Testing Anywhere Events")]
		public event System.EventHandler OnButtonClick;
		/// <summary>
		/// Mouse down..
		/// </summary>
		public event System.Windows.Forms.MouseEventHandler OnMouseDown;
		/// <summary>
		/// Mouse up..
		/// </summary>
		public event System.Windows.Forms.MouseEventHandler OnMouseUp;
		/// <summary>
		/// Mouse click..
		/// </summary>
		public event System.EventHandler OnMouseClick;

		#endregion
		#region " VARIABLE DECLARATION "

		private string buttonText;
		private Font   buttonTextFont;
		private Image  buttonBackGroundImage;
		private Image  buttonDisableImage;
		private bool   buttonEnabled;
		private MouseSymbol mousePointer;

		private ToolTip buttonToolTip;
		private string toolTipText;

		//Button mode..
		private DialogResult dialogResult;

		//Gradient colors of button background..
		private Color gradientStartColor;
		private Color gradientEndColor;

		private bool isDefault;

		#endregion
		#region " ENUM DECLARATION "

		/// <summary>
		/// Enum of MouseSymbol..
		/// </summary>
		public enum MouseSymbol
		{
			Normal,
			Hand
		}//MouseSymbol

		#endregion
		#region " PROPERTIES DECLARATION "

		/// <summary>
		/// Button tooltip..
		/// </summary>
		public string ToolTip
		{
			//Get and set value..
			set
			{
				//Set tooltip text..
				this.toolTipText = value;
				//Set tooltip..
				this.buttonToolTip.SetToolTip(this , this.toolTipText);
			}//Set

			get{return toolTipText;}
		}//ToolTip

		/// <summary>
		/// Set Button Text..
		/// </summary>
		[Category("Testing Anywhere Properties"),Description("Set Button Text..")]
		public string ButtonText
		{
			//Get and set value..
			set
			{
				//Set text..
				this.buttonText = value;
				//Set text to base text propery..
				this.Text = buttonText;
			}//Set

			get{return buttonText;}

		}//ButtonText

		/// <summary>
		/// Set Button Text Font..
		/// </summary>
		[Category("Testing Anywhere Properties"),Description("Set Button Text Font..")]
		public Font ButtonTextFont
		{
			set
			{
				this.buttonTextFont = value;
				this.Font      = buttonTextFont;
				this.Invalidate();
			}//set
			get
			{
				return buttonTextFont;
			}//get
		}//ButtonTextFont

		/// <summary>
		/// Set Button Background Image..
		/// </summary>
		[Category("Testing Anywhere Properties"),Description("Set Button Background Image..")]
		public Image ButtonBackGroundImage
		{
			//Get and set values..
			set
			{
				//Set button image..
				this.buttonBackGroundImage = value;
				//Invalidate control..
				this.Invalidate();
			}//set

			get{return buttonBackGroundImage;}
		}//ButtonBackGroundImage

		/// <summary>
		/// Set Button Disable Background Image..
		/// </summary>
		[Category("Testing Anywhere Properties"),Description("Set Button Disable Background Image..")]
		public Image ButtonDisableImage
		{
			//Get and set value..
			set
			{
				//Set back ground image..
				this.buttonDisableImage = value;
				//Invalidate..
				this.Invalidate();
			}//set

			get{return buttonDisableImage;}
		}//ButtonDisableImage

		/// <summary>
		/// Set True if button is enable else disable..
		/// </summary>
		[Category("Testing Anywhere Properties"),Description("Set True if button is enable else disable..")]
		public bool ButtonEnabled
		{
			//Get and set values..
			set
			{
				//Set button enable..
				this.buttonEnabled = value;
				//Base property set..
				this.Enabled = buttonEnabled;
				//Invalidate..
				this.Invalidate();
			}//set

			get{return buttonEnabled;}
		}//ButtonEnabled

		/// <summary>
		/// Set Mouse Over Symbol..
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Testing Anywhere Properties"),Description("Set Mouse Over Symbol..")]
		public MouseSymbol MousePointer
		{
			//Get and set values..
			set
			{
				//Set mouse symbol..
				this.mousePointer = value;
				//Set cursor symbol..
				this.Cursor = mousePointer == MouseSymbol.Hand ? Cursors.Hand : Cursors.Default;
			}//Set

			get{return mousePointer;}

		}//MousePointer


		#endregion
		#region " CONSTRUCTOR "

		/// <summary>
		/// Class Constructor..
		/// </summary>
		public AACommandButton()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
			//Some default values..
			//Button enable..
			this.buttonEnabled     = true;
			//Defind tool tip..
			this.buttonToolTip        = new ToolTip();
			//Defind tool tip text..
			this.toolTipText      = string.Empty;
			this.gradientStartColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.gradientEndColor = System.Drawing.Color.FromArgb(205, 205, 182);
		}//AACommandButton


		#endregion
		#region " RERISE EVENT "

		/// <summary>
		/// Resize, control is resized when button is resize..
		/// </summary>
		/// <param name="e">Object of event..</param>
		private void CommandButton_Resize(object sender, System.EventArgs e)
		{
		}//CommandButton_Resize

		#endregion
		#region " CLICK EVENT "

		/// <summary>
		/// Click event of button..
		/// </summary>
		/// <param name="e">Object of event..</param>
		private void CommandButton_Click(object sender, System.EventArgs e)
		{
			//Check control..
			if(OnButtonClick != null)
			{
				//Raise event..
				OnButtonClick(this , e);
			}//if
		}//CommandButton_Click

		#endregion
		#region " ENTER EVENT "

		/// <summary>
		/// Enter event of button..
		/// </summary>
		/// <param name="e">Object of event..</param>
		private void CommandButton_Enter(object sender, System.EventArgs e)
		{
		}//CommandButton_Enter

		#endregion
		#region " LEAVE EVENT "

		/// <summary>
		/// Leave event of button..
		/// </summary>
		/// <param name="e">Object of event..</param>
		private void CommandButton_Leave(object sender, System.EventArgs e)
		{
		}//CommandButton_Leave

		#endregion
		#region " KEYUP EVENT "

		/// <summary>
		/// keyUp event of button..
		/// </summary>
		/// <param name="e">Object of key event..</param>
		private void CommandButton_KeyUp(object sender , System.Windows.Forms.KeyEventArgs e)
		{
		}//CommandButton_KeyUp

		#endregion
		#region " MOUSE DOWN EVENT "

		/// <summary>
		/// Mouse down event of button..
		/// </summary>
		/// <param name="e">Object of event..</param>
		private void CommandButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//Check for mouse down event..
			if(OnMouseDown != null)
			{
				//Raise event..
				OnMouseDown(this , e);
			}//if
		}//CommandButton_MouseDown

		#endregion
		#region " MOUSE CLICK EVENT "

		/// <summary>
		/// Mouse click event of button..
		/// </summary>
		/// <param name="e">Object of event..</param>
		private void CommandButton_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//Check for mouse click event..
			if(OnMouseClick != null)
			{
				//Raise event..
				OnMouseClick(this , e);
			}//if
		}//CommandButton_MouseClick

		#endregion
		#region " MOUSE UP EVENT "

		/// <summary>
		/// Mouse up event of button..
		/// </summary>
		/// <param name="e">Object of event..</param>
		private void CommandButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//Check for mouse up event..
			if(OnMouseUp != null)
			{
				//Raise event..
				OnMouseUp(this , e);
			}//if
		}//CommandButton_MouseUp

		#endregion
		#region " PROPERTIES "

		/// <summary>
		/// Check for is default button in window form..
		/// </summary>
		public bool IsDefault
		{
			get{return isDefault;}
			set{this.isDefault = value;}
		}//IsDefault

		#endregion
		//Background implementation event..
		#region " ONPAINT EVENT "

		/// <summary>
		/// Onpaint event is used for draw and fill interior..
		/// </summary>
		/// <param name="pevent">Object of paint enent..</param>
		protected override void OnPaint(PaintEventArgs pevent)
		{
			//Graphics object..
			Graphics g = pevent.Graphics;

			try
			{
				//Clear graph..
				g.Clear(this.BackColor);
				//Check back ground image..
				if(this.ButtonBackGroundImage != null)
				{
					//Draw back ground image..
					DrawBackgroundImage(g);
				}//if
				else
				{
					//Call draw background method..
					DrawBackground(g);
				}//else
				//Check text..
				if(!String.IsNullOrEmpty(this.Text))
				{
					//Write text..
					DrawButtonText(g);
				}//if
				//Check image..
				if(this.Image != null)
				{
					//Set image..
					DrawButtonImage(g);
				}//if
				//Check for forcus..
				if(this.ContainsFocus)
				{
					//Draw button focus..
					ControlPaint.DrawFocusRectangle(g,new Rectangle(this.ClientRectangle.X + 3,
						this.ClientRectangle.Y + 1,this.ClientRectangle.Width - 6,this.ClientRectangle.Height - 2),Color.Gray, Color.Gray);
				}//if
			}//try
			catch{}

		}//OnPaint

		#endregion
		#region " DRAW BACKGROUND "

		/// <summary>
		/// Draw background..
		/// </summary>
		/// <param name="graphics">Object of Graphics..</param>
		private void DrawBackground(Graphics graphics)
		{
			//Get button rectangle..
			Rectangle buttonRect;
			buttonRect = new Rectangle(this.ClientRectangle.X , this.ClientRectangle.Y , 
				this.ClientRectangle.Width - 1 , this.ClientRectangle.Height - 1);

			//Use of anti aliase..
			graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			//Define pen..
			Pen borderPen = new Pen(System.Drawing.Color.FromArgb(152 , 152 , 152),1.5F);
			//Set radius for path..
			int radius = 10;

			//Define path object..
			GraphicsPath gp  = new GraphicsPath();
			gp.AddArc(buttonRect.X,buttonRect.Y,radius,radius, 180, 90);
			gp.AddArc(buttonRect.X + buttonRect.Width - radius, buttonRect.Y,radius,radius, 270, 90);
			gp.AddArc(buttonRect.X + buttonRect.Width - radius, buttonRect.Y + buttonRect.Height - 
				radius,radius,radius, 0, 90);
			gp.AddArc(buttonRect.X ,buttonRect.Y + buttonRect.Height - radius,radius,radius, 90, 90);
			gp.AddLine(buttonRect.X,buttonRect.Y + buttonRect.Height  - radius , 
				buttonRect.X,buttonRect.Y + radius/2);
			gp.Flatten();

			//Define linear gradient brush..
			System.Drawing.Drawing2D.LinearGradientBrush gradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Point(0,0) , new System.Drawing.Point(0 , this.Height) , 
				this.gradientStartColor , this.gradientEndColor);

			//Fill button with defined path and brush..
			graphics.FillPath(gradientBrush , gp);
			//Draw border..
			graphics.DrawPath(borderPen , gp);
			borderPen.Dispose();
			gp.Dispose();
			gradientBrush.Dispose();

		}//DrawBackground

		#endregion
		#region " DRAW BACKGROUND IMAGE "

		/// <summary>
		/// Draw background image..
		/// </summary>
		/// <param name="graphics">Object of graphics..</param>
		private void DrawBackgroundImage(Graphics graphics)
		{
			//Get rectangle..
			Rectangle imageRect;
			imageRect = new Rectangle(this.ClientRectangle.X , this.ClientRectangle.Y , 
				this.ClientRectangle.Width , this.ClientRectangle.Height);

			//Check for button enable and disable image..
			if(this.ButtonEnabled == false && this.ButtonDisableImage != null)
			{

				//Draw button disable image..
				graphics.DrawImage(this.ButtonDisableImage , imageRect);

			}//if
			else
			{
				//Draw button image..
				graphics.DrawImage(this.ButtonBackGroundImage , imageRect);
			}//else
		}//DrawBackgroundImage

		#endregion
		#region " WRITE TEXT ON IMAGE "

		/// <summary>
		/// Write text at defined place..
		/// </summary>
		/// <param name="graphics">Object of graphics..</param>
		private void DrawButtonText(Graphics graphics)
		{
			//Foreground color..
			Color textColor;
			//Check for enable..
			if(this.Enabled == true && this.ButtonEnabled == true)
			{
				//Set color..
				textColor = this.ForeColor;
			}//if
			else
			{
				//Set Gray color..
				textColor = SystemColors.GrayText;
			}//else

			//Defin solid brush..
			SolidBrush textBrush = new SolidBrush(textColor);
			//Get rectangle area..
			SizeF textSize = graphics.MeasureString(this.Text , this.Font);
			Rectangle textRect = this.GetTextRectangle();

			//Find talignment..
			Point textPoint = this.GetAlignedPoint(this.TextAlign , textRect ,
				(int)textSize.Width , (int)textSize.Height);

			//Draw string..
			graphics.DrawString(this.Text , this.Font , textBrush , textPoint);
			textBrush.Dispose();
		}//DrawButtonText

		#endregion
		#region " WRITE IMAGE ON IMAGE "

		/// <summary>
		/// Write given image on image..
		/// </summary>
		/// <param name="graphics">Object of graphics..</param>
		private void DrawButtonImage(Graphics graphics)
		{
			//Retangle..
			Rectangle imageRect;
			//Find retangle image..
			imageRect = this.GetImageRectangle();
			//Draw image..
			graphics.DrawImage(this.Image , imageRect);
		}//DrawButtonImage

		#endregion
		#region " GET RECTANGLE FROM IMAGE "

		/// <summary>
		/// Method is used for find image rectangle..
		/// </summary>
		/// <returns>Rectangle of image..</returns>
		private Rectangle GetImageRectangle()
		{
			//Set rectangle variable..
			Rectangle imageRect = new Rectangle(0 , 0, 0 , 0);
			//Set image..
			Image image = this.Image;
			//Check image..
			if(image != null)
			{
				//Set retangle width & height..
				imageRect.Width = image.Width;
				imageRect.Height = image.Height;
				//Defin temp rectangle..
				Rectangle buttonRect = new Rectangle(0 , 0 , this.Width , this.Height);
				//Set point..
				Point imagePoint = this.GetAlignedPoint(this.ImageAlign , buttonRect , image.Width , image.Height);
				//Offset rectangle..
				imageRect.Offset(imagePoint);
			}//if
			//Reurn rectangle..
			return imageRect;
		}//GetImageRectangle

		#endregion
		#region " GET POINT FROM ALIGNMENT "

		/// <summary>
		/// Method is used for find point according to alignment..
		/// </summary>
		/// <param name="alignment">Alignment value..</param>
		/// <param name="area">Rectangle area..</param>
		/// <param name="width">Width of string..</param>
		/// <param name="height">Height of string..</param>
		/// <returns>Point according to alignment..</returns>
		private Point GetAlignedPoint(ContentAlignment alignment , Rectangle area , int width , int height)
		{
			//Set retun value..
			Point point = new Point(0 , 0);
			//Check value passes..
			switch(alignment)
			{
					//TopLeft
				case ContentAlignment.TopLeft:
					point.X = 0;
					point.Y = 0;
					break;
					//TopCenter
				case ContentAlignment.TopCenter:
					point.X = (area.Width - width ) / 2;
					point.Y = 0;
					break;
					//TopRight
				case ContentAlignment.TopRight:
					point.X = area.Width - width;
					point.Y = 0;
					break;
					//MiddleLeft
				case ContentAlignment.MiddleLeft:
					point.X = 0;
					point.Y = (area.Height - height ) / 2;
					break;
					//MiddleCenter
				case ContentAlignment.MiddleCenter:
					point.X = (area.Width - width ) / 2;
					point.Y = (area.Height - height ) / 2;
					break;
					//MiddleRight
				case ContentAlignment.MiddleRight:
					point.X = area.Width - width;
					point.Y = (area.Height - height ) / 2;
					break;
					//BottomLeft
				case ContentAlignment.BottomLeft:
					point.X = 0;
					point.Y = area.Height - height;
					break;
					//BottomCenter
				case ContentAlignment.BottomCenter:
					point.X = (area.Width - width ) / 2;
					point.Y = area.Height  - height;
					break;
					//BottomRight
				case ContentAlignment.BottomRight:
					point.X = area.Width  - width;
					point.Y = area.Height - height;
					break;
			}//switch
			point.X += area.Left;
			point.Y += area.Top;
			//Return point..
			return point;
		}//GetAlignedPoint

		#endregion
		#region " GET RECTANGLE AFTER IMAGE ALLOCATRION "

		/// <summary>
		/// Method is used for find rectangle after allocating image..
		/// </summary>
		/// <returns>Rectangle left for text..</returns>
		private Rectangle GetTextRectangle()
		{
			//Set image rectangle..
			Rectangle imageRect = this.GetImageRectangle();
			//Temp rectangle..
			Rectangle textRect = new Rectangle(0 , 0, 0, 0);
			//Switch on image allocation..
			switch(this.ImageAlign)
			{
					//If it contains top..
				case ContentAlignment.TopLeft:
				case ContentAlignment.TopCenter:
				case ContentAlignment.TopRight:
					//Set bottom ractangle..
					textRect = new Rectangle(0 , imageRect.Bottom , 
						this.Width , this.Height - imageRect.Bottom);
					break;
					//If it contains middle..
				case ContentAlignment.MiddleLeft:
					//Set right rectangle..
					textRect = new Rectangle(imageRect.Right , 0 , 
						this.Width - imageRect.Right , this.Height);
					break;
				case ContentAlignment.MiddleRight:
					//Set left rectangle..
					textRect = new Rectangle(0 , 0 , 
						imageRect.Left , this.Height);
					break;
				case ContentAlignment.MiddleCenter:
					//Set bottom rectangle..
					textRect = new Rectangle(0 , imageRect.Bottom , 
						this.Width , this.Height - imageRect.Bottom);
					break;
					//If it contains bottom..
				case ContentAlignment.BottomLeft:
					//Set top rectangle..
					textRect = new Rectangle(0 , 0 , 
						this.Width , imageRect.Top);
					break;
				case ContentAlignment.BottomCenter:
					//Set top rectangle..
					textRect = new Rectangle(0 , 0 , 
						this.Width , imageRect.Top);
					break;
				case ContentAlignment.BottomRight:
					//Set top rectangle..
					textRect = new Rectangle(0 , 0 , 
						this.Width , imageRect.Top);
					break;
			}//switch
			//Return retangle..
			return textRect;
		}//GetTextRectangle

		#endregion

		#region " DISPOSE METHOD "

		/// <summary>
		/// Clean up any resources being used..
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}//if
				this.buttonToolTip.Dispose();
			}
			base.Dispose( disposing );
		}//Dispose

		#endregion
		#region " COMPONENT DESIGNER GENERATED CODE "

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor..
		/// </summary>
		private void InitializeComponent()
		{
			//inti component..
			this.SuspendLayout();
			this.Name = "AACommandButton";
			this.BackColor = System.Drawing.Color.FromArgb(210,210,190);
			this.Size = new System.Drawing.Size(68, 29);
			this.Click += new System.EventHandler(this.CommandButton_Click);
			this.Resize += new System.EventHandler(this.CommandButton_Resize);
			this.Enter += new System.EventHandler(this.CommandButton_Enter);
			this.Leave += new System.EventHandler(this.CommandButton_Leave);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CommandButton_KeyUp);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommandButton_MouseDown);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CommandButton_MouseClick);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CommandButton_MouseUp);
			this.ResumeLayout(false);

		}//InitializeComponent

		#endregion
		#region " LICENSE VALIDATION "

		/// <summary>
		/// Validate license of control type..
		/// </summary>
		static AACommandButton()
		{
			System.ComponentModel.LicenseManager.Validate(typeof(AACommandButton));
		}//AACommandButton

		#endregion
	}//AACommandButton
}//TA.CustomControls
