using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace TA.CustomControls
{
	[System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.CipherLicenseProvider))]
	public class AACheckBox : System.Windows.Forms.CheckBox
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
			// AACheckBox
			// 
			this.SuspendLayout();
			this.BackColor = System.Drawing.Color.FromArgb(238,238,230);
			this.UseVisualStyleBackColor = false;
			this.ResumeLayout(false);
		}//InitializeComponent

		#endregion  
		#region " CONSTRUCTOR "

		/// <summary>
		/// Class Constructor..
		/// </summary>
		public AACheckBox()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}//AACheckBox

		#endregion
		#region " LICENSE VALIDATION "

		/// <summary>
		/// Validate license of control type..
		/// </summary>
		static AACheckBox()
		{
			System.ComponentModel.LicenseManager.Validate(typeof(AACheckBox));
		}//AACheckBox

		#endregion
	}//AACheckBox
}//TA.CustomControls
