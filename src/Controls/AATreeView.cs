/*
 * A TreeView that, when its control is first created, swaps any font not named Verdana for 8-point
 * Verdana. It carries over only the Bold style. The static constructor checks the license once,
 * before the first instance.
 */
using System.Windows.Forms;
using System.Drawing;

namespace TA.CustomControls
{
    /// <summary>
    /// This is inherited from TreeView control.
    /// Font is changed to Verdana Font, keeping the Bold style.
    /// </summary>
    [System.ComponentModel.LicenseProvider(typeof(Licensing.CipherLicenseProvider))]
    public class AATreeView :TreeView
    {
        private System.ComponentModel.IContainer components = null;

        static AATreeView()
        {
            System.ComponentModel.LicenseManager.Validate(typeof(AATreeView));
        }

        public AATreeView()
        {
            this.InitializeComponent();
        }
        protected override void OnCreateControl()
        {
            // Only the font name is compared, so a Verdana font of any size or style is left as
            // is. For example, Arial 10 pt bold italic becomes Verdana 8 pt bold, and the italic
            // is dropped.
            if(this.Font.Name != "Verdana")
            {                
                if(this.Font.Bold == true)
                {
                    this.Font = new System.Drawing.Font("Verdana", 8F,System.Drawing.FontStyle.Bold);
                }
                else
                {
                    this.Font = new System.Drawing.Font("Verdana", 8F);
                }
            }
            // The font is replaced before the base handler runs.
            base.OnCreateControl();
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
