/*
 * Builds a header strip for a form: a large title, an optional version caption and, on the right,
 * either two text links or a help icon with a label, chosen by RoundedHelp. The properties write
 * straight into child controls that InitializeComponent creates, so those controls must exist
 * before any setter runs. Every click on a link or help element first calls ShowHelp with the
 * index stored for that element, then raises the matching public event. The static constructor
 * checks the license before the first instance is made. The public isHelpTopMost field decides
 * whether the help window that ShowHelp opens is pushed to the top of the Z-order.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace TA.CustomControls
{
    /// <summary>
    /// LicenseProvider names the provider that LicenseManager.Validate consults in the static
    /// constructor.
    /// </summary>
    [System.ComponentModel.LicenseProvider(typeof(Licensing.CipherLicenseProvider))]
    public class AAHeaderPanel : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.TableLayoutPanel tlpHeaders;
        private System.Windows.Forms.TableLayoutPanel tlpLinks;
        private System.Windows.Forms.LinkLabel lnkHowToUse;
        private System.Windows.Forms.LinkLabel lnkExamples;
        private System.Windows.Forms.TableLayoutPanel tlpHelp;
        private System.Windows.Forms.PictureBox picHelp;
        private System.Windows.Forms.Label lblRoundedHelp;
        /// <summary>
        /// lblVersion is not placed in tlpHeaders but directly on the user control, anchored to the
        /// bottom left, so it draws over the lower part of the header area.
        /// </summary>
        private System.Windows.Forms.Label lblVersion;

        /// <summary>
        /// HTML Help method to show the Help File.
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="pszFile"></param>
        /// <param name="uCommand"></param>
        /// <param name="dwData"></param>
        /// <returns></returns>
        [DllImport("hhctrl.ocx", SetLastError = true)]
        private static extern IntPtr HtmlHelp(IntPtr hWnd, string pszFile, uint uCommand, int dwData);

        /// <summary>
        /// Change Windows Form Z-index.
        /// </summary>
        /// <param name="hWnd1"></param>
        /// <param name="hWnd2"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="cx"></param>
        /// <param name="cy"></param>
        /// <param name="uFlags"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd1, IntPtr hWnd2, int X, int Y, int cx, int cy, uint uFlags);

        /// <summary>
        /// Event handler for How to Use link.
        /// </summary>
        [Category("Testing Anywhere Events"),
        Description("Click event of How To Use ? link button..")]
        public event EventHandler OnHowToUseClick;
        /// <summary>
        /// Event handler for Examples link
        /// </summary>
        [Category("Testing Anywhere Events"),
        Description("Click event Example link button..")]
        public event EventHandler OnExamplesClick;
        /// <summary>
        /// Event handler for Rounded Help Image
        /// </summary>
        [Description("Click event of Help ? Button..")]
        [Category("Testing Anywhere Events")]
        public event EventHandler OnHelpClick;

        /// <summary>
        ///Boolean Member for Rounded Help
        /// </summary>
        private bool roundedHelp;
        /// <summary>
        /// Switches the right-hand area between the two links (false) and the help icon with its
        /// label (true); the two panels sit at nearly the same spot, so the setter shows exactly
        /// one of them. The default false matches the designer, where tlpHelp starts hidden.
        /// </summary>
        [Category("Testing Anywhere Properties"),
        Description("Set True to show Rounded Help else set False..")]
        public bool RoundedHelp
        {
            get
            {
                return this.roundedHelp;
            }
            set
            {
                this.roundedHelp = value;
                if(this.roundedHelp == true)
                {
                    this.tlpLinks.Visible = false;
                    this.tlpHelp.Visible = true;
                }
                else
                {
                    this.tlpLinks.Visible = true;
                    this.tlpHelp.Visible = false;
                }
            }
        }

        /// <summary>
        /// Member variable for Header Text
        /// </summary>
        private string headerText;
        /// <summary>
        /// Keeps the field and the label in step. The constructor assigns the field directly, so
        /// until this setter runs the getter returns " Header", with a leading space, while the
        /// label shows "Header".
        /// </summary>
        [Category("Testing Anywhere Properties"),
        Description("Set Text for the Header..")]
        public string HeaderText
        {
            get
            {
                return this.headerText;
            }
            set
            {
                this.headerText = value;
                this.lblHeader.Text = this.headerText;
            }
        }

        /// <summary>
        /// Member variable for Version Text
        /// </summary>
        private string versionText;
        /// <summary>
        /// Setting the text does not make the label visible; VersionTextVisible does that.
        /// </summary>
        [Category("Testing Anywhere Properties"),
        Description("Set Text for the Version..")]
        public string VersionText
        {
            get
            {
                return this.versionText;
            }
            set
            {
                this.versionText = value;
                this.lblVersion.Text = this.versionText;
            }
        }

        /// <summary>
        /// Member variable for version Text visibility
        /// </summary>
        private bool versionTextVisible = false;
        /// <summary>
        /// The setter is not called during construction, so the designer's 71.79/28.21 row split
        /// stays in place until this property is first assigned.
        /// </summary>
        [Category("Testing Anywhere Properties"),
        Description("Set True for the version text visibility else false..")]
        public bool VersionTextVisible
        {
            get
            {
                return this.versionTextVisible;
            }
            set
            {
                this.versionTextVisible = value;
                this.lblVersion.Visible = this.versionTextVisible;
                // lblVersion is not a child of tlpHeaders, so the row sizes only reserve or
                // release the empty space under the title that the version caption overlays.
                if(this.versionTextVisible == true)
                {
                    // With tlpHeaders 41 pixels high, the split gives the title row about 29
                    // pixels (41 × 0.7179 ≈ 29.4), which matches the label's designed height of
                    // 29, and leaves about 12 pixels below for the caption.
                    this.tlpHeaders.RowStyles[0].SizeType = SizeType.Percent;
                    this.tlpHeaders.RowStyles[0].Height = 71.79F;
                    this.tlpHeaders.RowStyles[1].SizeType = SizeType.Percent;
                    this.tlpHeaders.RowStyles[1].Height = 28.21F;
                    this.lblHeader.AutoSize = true;
                    // The label is undocked while its margin changes and docked again afterwards,
                    // in the same order the hidden branch uses.
                    this.lblHeader.Dock = DockStyle.None;
                    this.lblHeader.Margin = new Padding(3,0,3,0);
                    this.lblHeader.Dock = DockStyle.Fill;
                    this.lblVersion.AutoSize = true;
                }
                else
                {
                    this.lblHeader.Dock = DockStyle.None;
                    this.lblHeader.Margin = new Padding(3,3,3,0);                    
                    // With AutoSize off and a zero size, the hidden label takes up no area.
                    this.lblVersion.AutoSize = false;
                    this.lblVersion.Size = new Size(0,0);
                    // All the height goes to the title row and the second row drops to 0 percent,
                    // so the title fills the whole header area.
                    this.tlpHeaders.RowStyles[0].SizeType = SizeType.Percent;
                    this.tlpHeaders.RowStyles[0].Height = 100F;
                    this.lblHeader.Dock = DockStyle.Fill;
                    this.tlpHeaders.RowStyles[1].SizeType = SizeType.Percent;
                    this.tlpHeaders.RowStyles[1].Height = 0F;
                }
            }
        }

        /// <summary>
        /// Member variable for Example link visibility
        /// </summary>
        private bool exampleVisible = true;
        /// <summary>
        /// Hiding lnkExamples leaves the row styles of tlpLinks unchanged, so the How To Use link
        /// keeps its position.
        /// </summary>
        [Category("Testing Anywhere Properties"),
        Description("Set True for the example visibility else false..")]
        public bool ExampleVisible
        {
            get
            {
                return this.exampleVisible;
            }
            set
            {
                this.exampleVisible = value;
                this.lnkExamples.Visible = this.exampleVisible;
            }            
        }

        /// <summary>
        /// Member variable for Help Index Example Link
        /// </summary>
        private int helpIndexExample;
        /// <summary>
        /// Only stored; linkLabelExamples_LinkClicked reads it at click time, so a change takes
        /// effect on the next click.
        /// </summary>
        [Category("Testing Anywhere Properties"),
        Description("Set Help index for Example..")]
        public int HelpIndexExample
        {
            get
            {
                return this.helpIndexExample;
            }
            set
            {
                this.helpIndexExample = value;
            }
        }
        /// <summary>
        /// Member variable for How to Use link visibility
        /// </summary>
        private bool howToUseVisible = true;
        /// <summary>
        /// Hiding lnkHowToUse leaves its row reserved in tlpLinks.
        /// </summary>
        [Category("Testing Anywhere Properties"),
        Description("Set True for the How to use? visibility else false..")]
        public bool HowToUseVisible
        {
            get
            {
                return howToUseVisible;
            }
            set
            {
                howToUseVisible = value;
                this.lnkHowToUse.Visible = this.howToUseVisible;
            }
        }

        /// <summary>
        /// Member variable for Help Index How to use Link
        /// </summary>
        private int helpIndexHowToUse;
        /// <summary>
        /// Read by linkLabelHelp_LinkClicked when the How To Use link is clicked.
        /// </summary>
        [Category("Testing Anywhere Properties"),
        Description("Set Help index for How To Use?..")]
        public int HelpIndexHowToUse
        {
            get
            {
                return this.helpIndexHowToUse;
            }
            set
            {
                this.helpIndexHowToUse = value;
            }
        }
        /// <summary>
        /// Member variable to set the Z-index of the Help forms.
        /// </summary>
        public bool isHelpTopMost = false;

        /// <summary>
        /// Member variable for Help Index Rounded Help Image
        /// </summary>
        private int helpIndexRounded;
        /// <summary>
        /// Shared by all three help click targets (the panel, the picture and the label), which
        /// pass the same value to ShowHelp.
        /// </summary>
        [Category("Testing Anywhere Properties"),
        Description("Set Help index..")]
        public int HelpIndexRounded
        {
            get
            {
                return this.helpIndexRounded;
            }
            set
            {
                this.helpIndexRounded = value;
            }
        }

        /// <summary>
        /// Runs once, before the first instance is created. If Validate throws, the exception
        /// surfaces as a TypeInitializationException, and the type cannot be used for the rest of
        /// the application domain.
        /// </summary>
        static AAHeaderPanel()
        {
            System.ComponentModel.LicenseManager.Validate(typeof(AAHeaderPanel));
        }
      
        /// <summary>
        /// The fields are assigned directly instead of through the properties, because the property
        /// setters touch child controls that stay null until InitializeComponent runs.
        /// </summary>
        public AAHeaderPanel()
        {
           this.headerText = " Header";
           this.exampleVisible = true;
           this.howToUseVisible = true;
           this.InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container if one was assigned, then lets the base class dispose
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tlpMain has three columns: 0 pixels, 100 percent and a fixed 80 pixels. It has two rows:
        /// a 3-pixel top gap and then the rest. The title grid sits in the middle column and the
        /// links in the 80-pixel column. lblVersion and tlpHelp are added before tlpMain, which
        /// puts them above it in the Z-order, so they draw over it.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlpLinks = new System.Windows.Forms.TableLayoutPanel();
            this.lnkHowToUse = new System.Windows.Forms.LinkLabel();
            this.lnkExamples = new System.Windows.Forms.LinkLabel();
            this.tlpHeaders = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.tlpHelp = new System.Windows.Forms.TableLayoutPanel();
            this.lblRoundedHelp = new System.Windows.Forms.Label();
            this.picHelp = new System.Windows.Forms.PictureBox();
            this.tlpMain.SuspendLayout();
            this.tlpLinks.SuspendLayout();
            this.tlpHeaders.SuspendLayout();
            this.tlpHelp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpMain.Controls.Add(this.tlpLinks, 2, 1);
            this.tlpMain.Controls.Add(this.tlpHeaders, 1, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(253, 50);
            this.tlpMain.TabIndex = 0;
            // 
            // tlpLinks
            // 
            this.tlpLinks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLinks.ColumnCount = 1;
            this.tlpLinks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.70588F));
            this.tlpLinks.Controls.Add(this.lnkHowToUse, 0, 0);
            this.tlpLinks.Controls.Add(this.lnkExamples, 0, 1);
            this.tlpLinks.Location = new System.Drawing.Point(176, 6);
            this.tlpLinks.Name = "tlpLinks";
            this.tlpLinks.RowCount = 2;
            this.tlpLinks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 46.65026F));
            this.tlpLinks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 53.34974F));
            this.tlpLinks.Size = new System.Drawing.Size(74, 41);
            this.tlpLinks.TabIndex = 9;
            // 
            // lnkHowToUse
            // 
            this.lnkHowToUse.ActiveLinkColor = System.Drawing.Color.Black;
            this.lnkHowToUse.AutoSize = true;
            this.lnkHowToUse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnkHowToUse.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkHowToUse.ForeColor = System.Drawing.Color.Black;
            this.lnkHowToUse.LinkColor = System.Drawing.Color.FromArgb(48, 48, 36);
            this.lnkHowToUse.Location = new System.Drawing.Point(3, 0);
            this.lnkHowToUse.Name = "lnkHowToUse";
            this.lnkHowToUse.Size = new System.Drawing.Size(68, 19);
            this.lnkHowToUse.TabIndex = 0;
            this.lnkHowToUse.TabStop = true;
            this.lnkHowToUse.Text = "How To Use ?";
            this.lnkHowToUse.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHelp_LinkClicked);
            // 
            // lnkExamples
            // 
            this.lnkExamples.ActiveLinkColor = System.Drawing.Color.Black;
            this.lnkExamples.AutoSize = true;
            this.lnkExamples.Dock = System.Windows.Forms.DockStyle.Top;
            this.lnkExamples.ForeColor = System.Drawing.Color.Black;
            this.lnkExamples.LinkColor = System.Drawing.Color.FromArgb(48, 48, 36);
            this.lnkExamples.Location = new System.Drawing.Point(3, 19);
            this.lnkExamples.Name = "lnkExamples";
            this.lnkExamples.Size = new System.Drawing.Size(68, 13);
            this.lnkExamples.TabIndex = 1;
            this.lnkExamples.TabStop = true;
            this.lnkExamples.Text = "Examples";
            this.lnkExamples.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelExamples_LinkClicked);
            // 
            // tlpHeaders
            // 
            this.tlpHeaders.ColumnCount = 1;
            this.tlpHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHeaders.Controls.Add(this.lblHeader, 0, 0);
            this.tlpHeaders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHeaders.Location = new System.Drawing.Point(3, 6);
            this.tlpHeaders.Name = "tlpHeaders";
            this.tlpHeaders.RowCount = 2;
            this.tlpHeaders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 71.79F));
            this.tlpHeaders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28.21F));
            this.tlpHeaders.Size = new System.Drawing.Size(167, 41);
            this.tlpHeaders.TabIndex = 10;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeader.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.FromArgb(90, 51, 8);
            this.lblHeader.Location = new System.Drawing.Point(3, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(161, 29);
            this.lblHeader.TabIndex = 10;
            this.lblHeader.Text = "Header";
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(159, 159, 129);
            this.lblVersion.Location = new System.Drawing.Point(8, 33);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(89, 16);
            this.lblVersion.TabIndex = 13;
            this.lblVersion.Text = "Version";
            this.lblVersion.Visible = false;
            // 
            // tlpHelp
            // 
            this.tlpHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHelp.ColumnCount = 2;
            this.tlpHelp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.66197F));
            this.tlpHelp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.33803F));
            this.tlpHelp.Controls.Add(this.lblRoundedHelp, 1, 0);
            this.tlpHelp.Controls.Add(this.picHelp, 0, 0);
            this.tlpHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tlpHelp.Location = new System.Drawing.Point(176, 8);
            this.tlpHelp.Name = "tlpHelp";
            this.tlpHelp.RowCount = 1;
            this.tlpHelp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpHelp.Size = new System.Drawing.Size(71, 32);
            this.tlpHelp.TabIndex = 10;
            this.tlpHelp.Visible = false;
            this.tlpHelp.Click += new System.EventHandler(this.tlpHelp_Click);
            // 
            // lblRoundedHelp
            // 
            this.lblRoundedHelp.AutoSize = true;
            this.lblRoundedHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRoundedHelp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRoundedHelp.ForeColor = System.Drawing.Color.Black;
            this.lblRoundedHelp.Location = new System.Drawing.Point(33, 0);
            this.lblRoundedHelp.Name = "lblRoundedHelp";
            this.lblRoundedHelp.Size = new System.Drawing.Size(35, 32);
            this.lblRoundedHelp.TabIndex = 2;
            this.lblRoundedHelp.Text = "Help";
            this.lblRoundedHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRoundedHelp.Click += new System.EventHandler(this.lblRoundedHelp_Click);
            // 
            // picHelp
            // 
            this.picHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picHelp.ErrorImage = global::TA.CustomControls.Properties.Resources.help_24;
            this.picHelp.Image = global::TA.CustomControls.Properties.Resources.help_24;
            this.picHelp.InitialImage = global::TA.CustomControls.Properties.Resources.help_24;
            this.picHelp.Location = new System.Drawing.Point(3, 3);
            this.picHelp.Name = "picHelp";
            this.picHelp.Size = new System.Drawing.Size(24, 26);
            this.picHelp.TabIndex = 1;
            this.picHelp.TabStop = false;
            this.picHelp.Click += new System.EventHandler(this.picHelp_Click);
            // 
            // AAHeaderPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.tlpHelp);
            this.Controls.Add(this.tlpMain);
            this.Name = "AAHeaderPanel";
            this.Size = new System.Drawing.Size(253, 50);
            this.tlpMain.ResumeLayout(false);
            this.tlpLinks.ResumeLayout(false);
            this.tlpLinks.PerformLayout();
            this.tlpHeaders.ResumeLayout(false);
            this.tlpHeaders.PerformLayout();
            this.tlpHelp.ResumeLayout(false);
            this.tlpHelp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Event handler for How to Use link. This event fires the help window of the specific
        /// link.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // ShowHelp catches its own exceptions, so the event is raised even when the help file
            // cannot be opened.
            ShowHelp(this.helpIndexHowToUse);
            // With no subscribers the event field is null, and raising it would throw.
            if(OnHowToUseClick != null)
            {
                // The sender passed on is the link label, not this panel.
                OnHowToUseClick(sender,e);
            }
        }

        /// <summary>
        /// Event handler for Examples link. This event fires the help window of the specific
        /// link
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelExamples_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Follows the same order as the How To Use handler: open help first, then raise the
            // event.
            ShowHelp(this.helpIndexExample);
            if(OnExamplesClick != null)
            {
                OnExamplesClick(sender,e);
            }
        }
        /// <summary>
        /// Event handler for Help image. This event fires the help document of
        /// specific image.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlpHelp_Click(object sender, EventArgs e)
        {
            // WinForms does not pass a child's Click on to its parent, so tlpHelp, picHelp and
            // lblRoundedHelp each need their own handler with this same body.
            ShowHelp(this.helpIndexRounded);
            if(OnHelpClick != null)
            {
                OnHelpClick(sender,e);
            }
        }

        /// <summary>
        /// Event handler for Help image. This event fires the help document of
        /// specific image.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picHelp_Click(object sender, EventArgs e)
        {
            // Handles clicks on the icon itself, which would not reach tlpHelp_Click.
            ShowHelp(this.helpIndexRounded);
            if(OnHelpClick != null)
            {
                OnHelpClick(sender,e);
            }
        }

        /// <summary>
        /// Event handler for Help image. This event fires the help document of
        /// specific image.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblRoundedHelp_Click(object sender, EventArgs e)
        {
            // Handles clicks on the "Help" text, which would not reach tlpHelp_Click.
            ShowHelp(this.helpIndexRounded);
            if(OnHelpClick != null)
            {
                OnHelpClick(sender,e);
            }
        }

        /// <summary>
        /// This is a public method. Pass the Index in the Chm file you want
        /// to open the document.
        /// </summary>
        /// <param name="helpIndex"></param>
        public void ShowHelp(int helpIndex)
        {
            // Any exception from building the path or from either native call is silently dropped,
            // so callers and the click handlers never see a failure.
            try
            {
                // Application.StartupPath is the folder of the running executable, so the help
                // file is expected next to it.
                string strPath = Application.StartupPath + @"\TestingAnywhere.chm";
                IntPtr intReturnValue;                             
                // Passes no owner window, command 15 and helpIndex as the data value; the returned
                // handle is used below as the window to reorder.
                intReturnValue = HtmlHelp(IntPtr.Zero, strPath, 15, helpIndex);
                // isHelpTopMost is read on every call, so setting it affects the next help window
                // that opens.
                if(this.isHelpTopMost == true)
                {
                    IntPtr HndTopMostWinOrder;
                    uint uAction_nosize, uAction_noMove, uAction_others_on_top;

                    // -1 is the special handle that SetWindowPos treats as "place above all
                    // non-topmost windows".
                    HndTopMostWinOrder = new IntPtr(-1);    //To TopMost Z Order
                    uAction_nosize = 1;
                    uAction_noMove = 0x0002;
                    uAction_others_on_top = 0x0040;
                    // The flags combine to 0x43. Because the no-size (1) and no-move (2) bits are
                    // set, the zero X, Y, cx and cy values are ignored, and only the Z-order
                    // changes.
                    SetWindowPos(intReturnValue, HndTopMostWinOrder, 0, 0, 0, 0, uAction_noMove | uAction_nosize | uAction_others_on_top);                                                                             
                }
            }
            catch
            {
            }
        }
    }
}
