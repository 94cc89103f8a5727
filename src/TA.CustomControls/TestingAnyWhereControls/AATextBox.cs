/*
 * Extends TextBox with a licence check, tooltip text, a font swap when the control is created, a
 * caret placed at the end on entry, and an F2 key that shows a form the caller supplies. The
 * licence is validated once per type in the static constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Licensing;

namespace TA.CustomControls
{
  [LicenseProvider(typeof (CipherLicenseProvider))]
  public class AATextBox : TextBox
  {
    private IContainer components;
    private bool enableF2Support;
    private bool doNotChangeFont;
    private object f2Form;
    private System.Windows.Forms.ToolTip toolTip;
    private string toolTipText;

    /// <summary>
    /// The tooltip is created in the constructor, so it exists here whenever disposing is true.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      if (disposing)
        this.toolTip.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.BackColor = Color.White;
      this.BorderStyle = BorderStyle.FixedSingle;
      this.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.ForeColor = Color.Black;
      this.Size = new Size(141, 20);
      this.KeyDown += new KeyEventHandler(this.AATextBox_KeyDown);
      this.ResumeLayout(false);
    }

    public AATextBox()
    {
      this.enableF2Support = true;
      this.toolTip = new System.Windows.Forms.ToolTip();
      this.toolTipText = string.Empty;
      this.InitializeComponent();
    }

    /// <summary>
    /// Runs when the control is created. Unless DoNotChangeFont is already true, the designer's
    /// Courier New 8.25 becomes Microsoft Sans Serif 8, keeping bold if the font was bold. Setting
    /// DoNotChangeFont after creation does not undo a swap already made.
    /// </summary>
    protected override void OnCreateControl()
    {
      if (!this.doNotChangeFont && this.Font.Name != "MS Sans Serif")
      {
        if (this.Font.Bold)
          this.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold);
        else
          this.Font = new Font("Microsoft Sans Serif", 8f);
      }
    }

    [Category("Testing Anywhere Properties")]
    [Description("Set True if it support F2 else set False ..")]
    public bool EnableF2Support
    {
      get
      {
        return this.enableF2Support;
      }
      set
      {
        this.enableF2Support = value;
      }
    }

    [Category("Testing Anywhere Properties")]
    [Description("Set Form Name to show on F2 press ..")]
    public object F2Form
    {
      get
      {
        return this.f2Form;
      }
      set
      {
        this.f2Form = value;
      }
    }

    [Description("Set control's Tool Tip Text.")]
    [Category("Testing Anywhere Properties")]
    public string ToolTip
    {
      get
      {
        return this.toolTipText;
      }
      set
      {
        this.toolTipText = value;
        this.toolTip.SetToolTip(this, this.toolTipText);
      }
    }

    [Category("Testing Anywhere Properties")]
    [Description("Set false for the AA Default font else true..")]
    public bool DoNotChangeFont
    {
      get
      {
        return this.doNotChangeFont;
      }
      set
      {
        this.doNotChangeFont = value;
      }
    }

    private void AATextBox_KeyDown(object sender, KeyEventArgs e)
    {
      // F2 is ignored unless support is on and F2Form is set. F2Form must hold a Form, since any
      // other object makes the cast throw InvalidCastException.
      if (e.KeyCode != Keys.F2 || !this.EnableF2Support || this.F2Form == null)
        return;
      Form form = (Form) this.F2Form;
      // A disposed form is skipped rather than shown.
      if (form.IsDisposed || string.IsNullOrEmpty(form.ToString()))
        return;
      form.Show();
    }

    protected override void OnEnter(EventArgs e)
    {
      // Places the caret after the last character, with nothing selected, each time focus enters.
      this.Select(this.Text.Length, 0);
      base.OnEnter(e);
    }

    static AATextBox()
    {
      LicenseManager.Validate(typeof (AATextBox));
    }
  }
}
