/*
 * Extends the WinForms Label with fixed defaults and a font swap at handle creation that
 * DoNotChangeFont can turn off. InitializeComponent sets the colour, size, text and an 8.25-point
 * font. OnCreateControl may then replace that font with an 8-point one before the base handling
 * runs. A static constructor checks the license once per type.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
namespace TELLAVEL.CustomControls
{
    [LicenseProvider(typeof(Licensing.CipherLicenseProvider))]
    public class AALabel : Label
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// When true, OnCreateControl keeps whatever font the designer or caller set.
        /// </summary>
        bool _DoNotChangeFont;

        [Description("Set false for the TALRETRA Default font else true..")]
        [Category("Testing Anywhere Properties")]
        public bool DoNotChangeFont
        {
            get
            {
                return _DoNotChangeFont;
            }
            set
            {
                _DoNotChangeFont = value;
            }
        }

        public AALabel()
        {
            Runtime.Bootstrap.Initializer.Initialize();
            InitializeComponent();
        }
        protected override void OnCreateControl()
        {
            if (!_DoNotChangeFont)
            {
                // Fonts already named as the value for 2642 are left alone; any other font becomes
                // 8-point and stays bold only if it was bold, so italic or underline is dropped.
                if (this.Font.Name != ProcessMemory.MemoryPatcher.LoadEncryptedString(2642))
                {
                    //Change Font here..
                    if (this.Font.Bold)
                    {
                        this.Font = new System.Drawing.Font(ProcessMemory.MemoryPatcher.LoadEncryptedString(2656), 8.0F, System.Drawing.FontStyle.Bold);
                    }
                    else
                    {
                        this.Font = new System.Drawing.Font(ProcessMemory.MemoryPatcher.LoadEncryptedString(2670), 8.0F);
                    }
                }

            }
            // Called after the swap, so the base handling runs with the final font.
            base.OnCreateControl();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the defaults every new label starts with: a light grey background, black text, a
        /// 116 by 88 size and an 8.25-point regular font that OnCreateControl may later replace.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AALabel
            // 
            this.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.Font = new System.Drawing.Font(ProcessMemory.MemoryPatcher.LoadEncryptedString(2684), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Size = new System.Drawing.Size(116, 88);
            this.Text = ProcessMemory.MemoryPatcher.LoadEncryptedString(2700);
            this.ResumeLayout(false);
        }

        static AALabel()
        {
            // The same one-time license check as the other controls, using this class's own type
            // handle value.
            LicenseManager.Validate(Type.GetTypeFromHandle(Runtime.Metadata.MetadataResolver.GetTypeHandle(33554462)));
        }
    }
}
