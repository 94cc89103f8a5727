using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace TA.CustomControls
{
	[System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.CipherLicenseProvider))]
	public class AAListView : System.Windows.Forms.ListView
	{
		#region " COMPONENT DESIGNER GENERATED CODE "

		private System.ComponentModel.IContainer components;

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
			// 
			// AAListView
			// 
			this.SuspendLayout();
			this.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ResumeLayout(false);
		}//InitializeComponent

		#endregion  
		#region " CONSTRUCTOR "

		/// <summary>
		/// Class Constructor..
		/// </summary>
		public AAListView()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
			//Set styles..
			//Enables double buffering..
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer , true);
			//Set notify message to true..
			this.SetStyle(ControlStyles.EnableNotifyMessage , true);
		}//AAListView

		#endregion
		#region " LISTVIEW EVENT "

		/// <summary>
		/// On Create control event..
		/// </summary>
		protected override void OnCreateControl()
		{
			//Call base class..
			base.OnCreateControl ();
		}//OnCreateControl

		/// <summary>
		/// On notify message event..
		/// </summary>
		/// <param name="m">Windows message..</param>
		protected override void OnNotifyMessage(Message m)
		{
			//Check messaage component..
			if(m.Msg != 0x0014)//Erase message component..
			{
				//call base class based on messages..
				base.OnNotifyMessage (m);
			}//if
		}//OnNotifyMessage

		#endregion
		#region " LICENSE VALIDATION "

		/// <summary>
		/// Validate license of control type..
		/// </summary>
		static AAListView()
		{
			System.ComponentModel.LicenseManager.Validate(typeof(AAListView));
		}//AAListView

		#endregion
	}//AAListView
}//TA.CustomControls
