/*
 * Extends the WinForms ListBox with the same license check and font swap as the other controls,
 * but has no switch to turn the swap off. The constructor calls the bootstrap initializer and
 * creates an empty component container, which Dispose releases.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
namespace TELLAVEL.CustomControls
{
    [LicenseProvider(typeof(Licensing.CipherLicenseProvider))]
    public class AAListBox : ListBox
    {
        #region Auto Generated Code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion..

        public AAListBox()
        {
            Runtime.Bootstrap.Initializer.Initialize();
            InitializeComponent();
        }

        protected override void OnCreateControl()
        {
            // Any font not named as the value for 2718 is replaced when the handle is created; for
            // example, a 12-point bold font becomes 8-point bold, while other styles and sizes are
            // dropped.
            if (this.Font.Name != ProcessMemory.MemoryPatcher.LoadEncryptedString(2718))
            {
                //Change Font here..
                if (this.Font.Bold)
                {
                    this.Font = new System.Drawing.Font(ProcessMemory.MemoryPatcher.LoadEncryptedString(2732), 8.0F, System.Drawing.FontStyle.Bold);
                }
                else
                {
                    this.Font = new System.Drawing.Font(ProcessMemory.MemoryPatcher.LoadEncryptedString(2746), 8.0F);
                }
                
            }
            // Runs after the swap, as in AALabel.
            base.OnCreateControl();
        }

        static AAListBox()
        {
            // Validates once when the type is first used; a failed check stops the class from
            // being used at all.
            LicenseManager.Validate(Type.GetTypeFromHandle(Runtime.Metadata.MetadataResolver.GetTypeHandle(33554463)));
        }
    }
}
