/*
 * Extends the WinForms ComboBox with three additions: a font swap when the handle is created, an
 * optional form shown on F2, and a settable tooltip. The static constructor checks the license
 * once before the type is first used. Each instance constructor calls
 * Runtime.Bootstrap.Initializer.Initialize and then InitializeComponent, which wires the KeyDown
 * handler. The ToolTip property and Dispose both work on the one ToolTip instance that the
 * constructor creates.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
namespace TELLAVEL.CustomControls
{
    /// <summary>
    /// LicenseManager reads this attribute to choose the provider it uses when a license check
    /// names this type.
    /// </summary>
    [LicenseProvider(typeof(Licensing.CipherLicenseProvider))]
    public class AACombobox : ComboBox
    {
        #region Variable Declartion..

        /// <summary>
        /// Set to true in the constructor, so F2 handling is on unless a caller turns it off.
        /// </summary>
        bool _EnableF2Support;
        /// <summary>
        /// Typed as object, but the KeyDown handler casts it to Form, so any other non-null value
        /// throws InvalidCastException when F2 is pressed.
        /// </summary>
        object _F2Form;
        bool _DoNotChangeFont;
        /// <summary>
        /// One instance per control; it holds the text set through ToolTip and is disposed with the
        /// control.
        /// </summary>
        private ToolTip OToolTip;
        string _ToolTip;

        #endregion..

        #region "Auto Generated Code..."

        private System.ComponentModel.IContainer components;

        public AACombobox()
        {
            Runtime.Bootstrap.Initializer.Initialize();
            //Initalise all property...
            _EnableF2Support = true;
            //ToolTip..
            OToolTip = new ToolTip();
            _ToolTip = string.Empty;
            //Initailse Application..
            InitializeComponent();
        }

        protected override void OnCreateControl()
        {
            // Unless DoNotChangeFont is set, any font whose name differs from the value returned
            // for 2510 is replaced by an 8-point font, and only the bold style is kept.
            if (!_DoNotChangeFont && this.Font.Name != ProcessMemory.MemoryPatcher.LoadEncryptedString(2510))
            {
                //Change Font here..
                if (this.Font.Bold)
                {
                    this.Font = new System.Drawing.Font(ProcessMemory.MemoryPatcher.LoadEncryptedString(2554), 8.0F, System.Drawing.FontStyle.Bold);
                    // Returning here skips the regular-font assignment below, so a bold font stays
                    // bold.
                    return;
                }
                this.Font = new System.Drawing.Font(ProcessMemory.MemoryPatcher.LoadEncryptedString(2598), 8.0F);
            }
        }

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

        [Category("Testing Anywhere Properties")]
        [Description("Set True if combobox support F2 else set False..")]
        public bool EnableF2Support
        {
            get
            {
                return _EnableF2Support;
            }
            set
            {
                _EnableF2Support = value;
            }
        }

        [Category("Testing Anywhere Properties"),
        Description("Set form to open when F2 press..")]
        public object F2Form
        {
            get
            {
                return _F2Form;
            }
            set
            {
                _F2Form = value;
            }
        }

        public string ToolTip
        {
            get
            {
                return _ToolTip;
            }
            set
            {
                _ToolTip = value;
                // Registers the text for this control on the shared ToolTip each time it is set,
                // replacing any earlier text.
                OToolTip.SetToolTip(this, _ToolTip);
            }
        }
        #endregion..

        #region "Events..."

        /// <summary>
        /// Runs for every key through the handler added in InitializeComponent, but acts only when
        /// the key is F2, support is enabled and F2Form is set.
        /// </summary>
        private void AACombobox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != Keys.F2)
            {
                return;
            }
            if (!this.EnableF2Support)
            {
                return;
            }
            if (F2Form != null)
            {
                Form form = (Form)F2Form;
                // A disposed form is skipped because it cannot be shown again; Show opens the form
                // modelessly and returns at once.
                if (!form.IsDisposed && !string.IsNullOrEmpty(form.ToString()))
                {
                    form.Show();
                }
            }

        }
        #endregion..

        #region "System Functions..."

        public void FillCombo(string[] Lst)
        {
            // Binds the array as the item source, so the list shows the strings in array order.
            DataSource = Lst;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The tooltip is released only on explicit disposal, not on the finalizer path.
            if (disposing)
            {
                OToolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Turns off IntegralHeight so the control's height is not rounded to whole items, and
        /// subscribes the F2 handler once per instance.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.IntegralHeight = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(AACombobox_KeyDown);
            this.ResumeLayout(false);
        }

        static AACombobox()
        {
            // Runs once before the class is first used; LicenseManager.Validate throws when no
            // valid license is granted for the resolved type, and the type initializer failure
            // then blocks every later use.
            LicenseManager.Validate(Type.GetTypeFromHandle(Runtime.Metadata.MetadataResolver.GetTypeHandle(33554461)));
        }

        #endregion..
    }
}
