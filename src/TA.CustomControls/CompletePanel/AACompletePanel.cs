/*
 * Composes a dialog frame from three child controls: a header docked at the top, a footer docked
 * at the bottom and an inner AAPanel between them. Most public properties keep their value in a
 * field and copy it into one child, so each getter returns the last value set here rather than
 * reading the child back. Clicks raised by the header and footer are re-raised as this control's
 * own events, and controls added to this panel are reported to the inner panel. The type can be
 * used only once LicenseManager accepts a licence for it in the static constructor.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Licensing;

namespace TA.CustomControls
{
  /// <summary>
  /// ParentControlDesigner lets the designer treat this control as a container that other controls
  /// can be dropped into.
  /// </summary>
  [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof (IDesigner))]
  [LicenseProvider(typeof (CipherLicenseProvider))]
  public class AACompletePanel : UserControl
  {
    /// <summary>
    /// Each of these five events is raised with the sender the header or footer passed on, not with
    /// this panel.
    /// </summary>
    [Category("Testing Anywhere Events")]
    [Description("Click event of How To Use ? Link..")]
    public event EventHandler OnHowToUseClick;
    [Description("Click Event of Example Link..")]
    [Category("Testing Anywhere Events")]
    public event EventHandler OnExamplesClick;
    [Category("Testing Anywhere Events")]
    [Description("Click event of Save Button..")]
    public event EventHandler OnSaveClick;
    [Category("Testing Anywhere Events")]
    [Description("Click event of Cancel..")]
    public event EventHandler OnCancelClick;
    [Category("Testing Anywhere Events")]
    [Description("Click event of Help Button..")]
    public event EventHandler OnHelpClick;
    /// <summary>
    /// Backing fields. The constructor presets the non-default ones to the same values
    /// InitializeComponent gives the children, so getters and children agree before any setter
    /// runs.
    /// </summary>
    private string headerText;
    private bool roundedHelp;
    private MouseSymbol mousePointer;
    private string versionText;
    private bool versionTextVisible;
    private bool exampleVisible;
    private bool howToUseVisible;
    private int saveTabIndex;
    private int cancelTabIndex;
    private bool isRoundedPanel;
    private Color innerPanelColor;
    private Color outerBorderColor;
    private int helpIndexExample;
    private int helpIndexHowToUse;
    private int helpIndexRounded;
    private IContainer components;
    private AAPanel aapPanel;
    /// <summary>
    /// These two children are public, so code that changes them directly bypasses the mirrored
    /// fields, and the getters here will no longer match.
    /// </summary>
    public AAFooterPanel aaFooterPanel;
    public AAHeaderPanel aaHeaderPanel1;

    [Description("Set Header Text of the form header..")]
    [Category("Testing Anywhere Properties")]
    public string HeaderText
    {
      get
      {
        return this.headerText;
      }
      set
      {
        this.headerText = value;
        this.aaHeaderPanel1.HeaderText = this.headerText;
      }
    }

    [Description("Set True to show Rounded Help else set False..")]
    [Category("Testing Anywhere Properties")]
    public bool RoundedHelp
    {
      get
      {
        return this.roundedHelp;
      }
      set
      {
        this.roundedHelp = value;
        this.aaHeaderPanel1.RoundedHelp = this.roundedHelp;
      }
    }

    [Category("Testing Anywhere Properties")]
    [Description("Set Help index..")]
    public int HelpIndexRounded
    {
      get
      {
        return this.helpIndexRounded;
      }
      set
      {
        this.helpIndexRounded = value;
        this.aaHeaderPanel1.HelpIndexRounded = this.helpIndexRounded;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Category("Testing Anywhere Properties")]
    [Description("Set Hand to show Hand when mouse over else set Normal..")]
    public MouseSymbol MousePointer
    {
      get
      {
        return this.mousePointer;
      }
      set
      {
        this.mousePointer = value;
        // Maps this class's enum onto the footer's own enum. Any value other than Hand, including
        // one cast from an out-of-range integer, selects Normal.
        switch (this.mousePointer)
        {
          case MouseSymbol.Normal:
          default:
            this.aaFooterPanel.MousePointer = AAFooterPanel.MouseSymbol.Normal;
            break;
          case MouseSymbol.Hand:
            this.aaFooterPanel.MousePointer = AAFooterPanel.MouseSymbol.Hand;
            break;
        }
      }
    }

    [Category("Testing Anywhere Properties")]
    [Description("Set True for rounded panel else false..")]
    public bool IsRoundedPanel
    {
      get
      {
        return this.isRoundedPanel;
      }
      set
      {
        this.isRoundedPanel = value;
        if (!this.isRoundedPanel)
        {
          this.aapPanel.IsRoundedPanel = false;
        }
        else
        {
          this.aapPanel.IsRoundedPanel = true;
        }
      }
    }

    [Category("Testing Anywhere Properties")]
    [Description("Set color of inner panel..")]
    public Color InnerPanelColor
    {
      get
      {
        return this.innerPanelColor;
      }
      set
      {
        this.innerPanelColor = value;
        this.aapPanel.InnerPanelColor = this.innerPanelColor;
      }
    }

    [Category("Testing Anywhere Properties")]
    [Description("Set border color..")]
    public Color OuterBorderColor
    {
      get
      {
        return this.outerBorderColor;
      }
      set
      {
        this.outerBorderColor = value;
        this.aapPanel.OuterBorderColor = this.outerBorderColor;
      }
    }

    [Category("Testing Anywhere Properties")]
    [Description("Set Text for the Version..")]
    public string VersionText
    {
      get
      {
        return this.versionText;
      }
      set
      {
        this.versionText = value;
        this.aaHeaderPanel1.VersionText = this.versionText;
      }
    }

    [Category("Testing Anywhere Properties")]
    [Description("Set True for the version text visibility else false..")]
    public bool VersionTextVisible
    {
      get
      {
        return this.versionTextVisible;
      }
      set
      {
        this.versionTextVisible = value;
        this.aaHeaderPanel1.VersionTextVisible = this.versionTextVisible;
        // Showing the version text moves the inner panel down 9 pixels and shortens it by 9, while
        // the header grows by 4; hiding undoes this. Y equal to 39, the designer position, marks
        // the unshifted layout, so setting the same value twice changes nothing. Example: a panel
        // at 5,39 with height 87 becomes 5,48 with height 78, and the header goes from 44 to 48.
        if (this.versionTextVisible)
        {
          if (this.aapPanel.Location.Y == 39)
          {
            this.aapPanel.Location = new Point(this.aapPanel.Location.X, this.aapPanel.Location.Y + 9);
            this.aapPanel.Height -= 9;
            this.aaHeaderPanel1.Height += 4;
          }
        }
        else
        {
          if (this.aapPanel.Location.Y != 39)
          {
            this.aapPanel.Location = new Point(this.aapPanel.Location.X, this.aapPanel.Location.Y - 9);
            this.aapPanel.Height += 9;
            this.aaHeaderPanel1.Height -= 4;
            this.aapPanel.BringToFront();
          }
        }
        this.SendPanelsToBack();
      }
    }

    [Description("Set True for the example visibility else false..")]
    [Category("Testing Anywhere Properties")]
    public bool ExampleVisible
    {
      get
      {
        return this.exampleVisible;
      }
      set
      {
        this.exampleVisible = value;
        this.aaHeaderPanel1.ExampleVisible = this.exampleVisible;
      }
    }

    [Description("Set Help index for Example..")]
    [Category("Testing Anywhere Properties")]
    public int HelpIndexExample
    {
      get
      {
        return this.helpIndexExample;
      }
      set
      {
        this.helpIndexExample = value;
        this.aaHeaderPanel1.HelpIndexExample = this.helpIndexExample;
      }
    }

    [Category("Testing Anywhere Properties")]
    [Description("Set True for the How to use? visibility else false..")]
    public bool HowToUseVisible
    {
      get
      {
        return this.howToUseVisible;
      }
      set
      {
        this.howToUseVisible = value;
        this.aaHeaderPanel1.HowToUseVisible = this.howToUseVisible;
      }
    }

    [Category("Testing Anywhere Properties")]
    [Description("Set Help index for How To Use?..")]
    public int HelpIndexHowToUse
    {
      get
      {
        return this.helpIndexHowToUse;
      }
      set
      {
        this.helpIndexHowToUse = value;
        this.aaHeaderPanel1.HelpIndexHowToUse = this.helpIndexHowToUse;
      }
    }

    [Description("Set tab index of Save button..")]
    [Category("Testing Anywhere Properties")]
    public int SaveTabIndex
    {
      get
      {
        return this.saveTabIndex;
      }
      set
      {
        this.saveTabIndex = value;
        this.aaFooterPanel.SaveTabIndex = this.saveTabIndex;
      }
    }

    [Category("Testing Anywhere Properties")]
    [Description("Set tab index of Cancel button..")]
    public int CancelTabIndex
    {
      get
      {
        return this.cancelTabIndex;
      }
      set
      {
        this.cancelTabIndex = value;
        this.aaFooterPanel.CancelTabIndex = this.cancelTabIndex;
      }
    }

    /// <summary>
    /// Fields are assigned directly rather than through the properties, because every setter writes
    /// into a child that does not exist until InitializeComponent has run.
    /// </summary>
    public AACompletePanel()
    {
      this.exampleVisible = true;
      this.howToUseVisible = true;
      this.cancelTabIndex = 1;
      this.isRoundedPanel = true;
      this.innerPanelColor = Color.FromArgb(238, 238, 230);
      this.outerBorderColor = Color.FromArgb(190, 190, 160);
      this.InitializeComponent();
      this.SendPanelsToBack();
    }

    /// <summary>
    /// The base method is not called, so each added control is handed only to
    /// aapPanel.CallOnControlAdded. That includes the three built-in children during
    /// InitializeComponent. aapPanel is created before the first Controls.Add, so it is not null
    /// here.
    /// </summary>
    protected override void OnControlAdded(ControlEventArgs e)
    {
      this.aapPanel.CallOnControlAdded(e);
    }

    /// <summary>
    /// Keeps the inner panel 12 pixels narrower than this control and 72 pixels shorter, or 81
    /// pixels shorter when the version text takes 9 more. Example: the designer size of 192 by 159
    /// gives 180 by 87, matching InitializeComponent; with version text the height is 78. The
    /// handler is attached after the designer Size is set, so it runs only on later size changes.
    /// </summary>
    private void AACompletePanel_Resize(object sender, EventArgs e)
    {
      this.aapPanel.Width = this.Width - 12;
      if (this.versionTextVisible)
        this.aapPanel.Height = this.Height - 81;
      else
        this.aapPanel.Height = this.Height - 72;
      this.SendPanelsToBack();
    }

    /// <summary>
    /// Each SendToBack moves a control to the bottom of its parent's z-order. After these calls the
    /// inner panel lies above the header, which lies above the footer, so where the inner panel at
    /// Y 39 overlaps the 44-pixel header it is drawn on top. The last call sends the whole
    /// composite behind its own siblings.
    /// </summary>
    private void SendPanelsToBack()
    {
      this.aapPanel.SendToBack();
      this.aaHeaderPanel1.SendToBack();
      this.aaFooterPanel.SendToBack();
      this.SendToBack();
    }

    /// <summary>
    /// Re-raises only when a handler is attached; with none, the child's click is dropped. The four
    /// handlers below follow the same pattern.
    /// </summary>
    private void aaHeaderPanel1_OnHowToUseClick(object sender, EventArgs e)
    {
      if (this.OnHowToUseClick == null)
        return;
      this.OnHowToUseClick(sender, e);
    }

    private void aaFooterPanel_OnSaveClick(object sender, EventArgs e)
    {
      if (this.OnSaveClick == null)
        return;
      this.OnSaveClick(sender, e);
    }

    private void aaHeaderPanel1_OnExamplesClick(object sender, EventArgs e)
    {
      if (this.OnExamplesClick == null)
        return;
      this.OnExamplesClick(sender, e);
    }

    private void aaFooterPanel_OnCancelClick(object sender, EventArgs e)
    {
      if (this.OnCancelClick == null)
        return;
      this.OnCancelClick(sender, e);
    }

    private void aaHeaderPanel1_OnHelpClick(object sender, EventArgs e)
    {
      if (this.OnHelpClick == null)
        return;
      this.OnHelpClick(sender, e);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// In the designer layout, the inner panel at 5,39 sized 180 by 87 is the unshifted position
    /// that VersionTextVisible tests for. The header starts with its version text hidden, matching
    /// the versionTextVisible field.
    /// </summary>
    private void InitializeComponent()
    {
      this.aapPanel = new AAPanel();
      this.aaFooterPanel = new AAFooterPanel();
      this.aaHeaderPanel1 = new AAHeaderPanel();
      this.SuspendLayout();
      this.aapPanel.BackColor = Color.FromArgb(210, 210, 190);
      this.aapPanel.InnerPanelColor = Color.FromArgb(238, 238, 230);
      this.aapPanel.IsRoundedPanel = true;
      this.aapPanel.Location = new Point(5, 39);
      this.aapPanel.Name = "aap_PANEL";
      this.aapPanel.OuterBorderColor = Color.FromArgb(190, 190, 160);
      this.aapPanel.Size = new Size(180, 87);
      this.aapPanel.TabIndex = 0;
      this.aapPanel.XPosition = 3;
      this.aapPanel.YPosition = 3;
      this.aaFooterPanel.CancelTabIndex = 1;
      this.aaFooterPanel.Dock = DockStyle.Bottom;
      this.aaFooterPanel.Location = new Point(0, 122);
      this.aaFooterPanel.MousePointer = AAFooterPanel.MouseSymbol.Normal;
      this.aaFooterPanel.Name = "aaFooterPanel";
      this.aaFooterPanel.SaveTabIndex = 0;
      this.aaFooterPanel.Size = new Size(192, 37);
      this.aaFooterPanel.TabIndex = 220;
      this.aaFooterPanel.OnSaveClick += new EventHandler(this.aaFooterPanel_OnSaveClick);
      this.aaFooterPanel.OnCancelClick += new EventHandler(this.aaFooterPanel_OnCancelClick);
      this.aaHeaderPanel1.BackColor = Color.FromArgb(210, 210, 190);
      this.aaHeaderPanel1.Dock = DockStyle.Top;
      this.aaHeaderPanel1.ExampleVisible = true;
      this.aaHeaderPanel1.HeaderText = "";
      this.aaHeaderPanel1.HelpIndexExample = 0;
      this.aaHeaderPanel1.HelpIndexHowToUse = 0;
      this.aaHeaderPanel1.HelpIndexRounded = 0;
      this.aaHeaderPanel1.HowToUseVisible = true;
      this.aaHeaderPanel1.Location = new Point(0, 0);
      this.aaHeaderPanel1.Name = "aaHeaderPanel1";
      this.aaHeaderPanel1.RoundedHelp = false;
      this.aaHeaderPanel1.Size = new Size(192, 44);
      this.aaHeaderPanel1.TabIndex = 2;
      this.aaHeaderPanel1.TabStop = false;
      this.aaHeaderPanel1.VersionText = "Version 2.0(Sequel 2.5.00)";
      this.aaHeaderPanel1.VersionTextVisible = false;
      this.aaHeaderPanel1.OnHowToUseClick += new EventHandler(this.aaHeaderPanel1_OnHowToUseClick);
      this.aaHeaderPanel1.OnExamplesClick += new EventHandler(this.aaHeaderPanel1_OnExamplesClick);
      this.aaHeaderPanel1.OnHelpClick += new EventHandler(this.aaHeaderPanel1_OnHelpClick);
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = Color.FromArgb(210, 210, 190);
      this.Controls.Add(this.aapPanel);
      this.Controls.Add(this.aaFooterPanel);
      this.Controls.Add(this.aaHeaderPanel1);
      this.Name = "AACompletePanel";
      this.Size = new Size(192, 159);
      this.Resize += new EventHandler(this.AACompletePanel_Resize);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// LicenseManager.Validate throws LicenseException when the provider grants no licence. Thrown
    /// from a static constructor, it surfaces as TypeInitializationException, and the type stays
    /// unusable for the rest of the application domain.
    /// </summary>
    static AACompletePanel()
    {
      LicenseManager.Validate(typeof (AACompletePanel));
    }

    public enum MouseSymbol
    {
      Normal,
      Hand,
    }
  }
}
