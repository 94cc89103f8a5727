/*
 * A composite control that pairs a path text box with a browse button: a click opens a folder,
 * open-file or save-file dialog chosen by DialogType and writes the chosen path back into the text
 * box. SelectedPath and the box's text are kept in step in both directions. The SelectedPath
 * setter pushes into the box, moving onto the UI thread when needed, and the box's TextChanged
 * handler copies the text back. The last dialog's outcome is stored and read through
 * GetDialogResult. Resizing pins the button to the right edge and lets the text box fill the rest.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.ComponentModel;

namespace TA.CustomControls
{
    public partial class AABrowseControl : UserControl
    {
        #region Members
        private Font buttonFont;
        private string buttonText;

        private Font textFont;
        /// <summary>
        /// Left unset, this is ManualEntry.Enable, the enum's zero value, so a new control starts
        /// with an editable text box.
        /// </summary>
        private ManualEntry isManualEntry;
        /// <summary>
        /// Left unset, this is BrowseOption.FileBrowser, the enum's zero value, so the button opens
        /// an open-file dialog by default.
        /// </summary>
        private BrowseOption dialogType;
        private string fileFilter;
        private string defaultDirectory;
        private bool multiselect;
        /// <summary>
        /// Zero means no width was given, and the Resize handler then falls back to a 250-pixel
        /// floor.
        /// </summary>
        private int minWidth;
        private string selectedPath;
        private MouseSymbol mousePointer;
        private bool isButtonEnable;
        /// <summary>
        /// Starts at 0 and only reaches the button when ButtonWidth is set; until then the button
        /// keeps its designer width of 68.
        /// </summary>
        private int buttonWidth;
        private bool allowNonExistFile = false;

        private ToolTip toolTip;
        private string strToolTip;

        /// <summary>
        /// Holds DialogResult.None until the first browse, then OK or Cancel from the most recent
        /// dialog.
        /// </summary>
        private DialogResult DRSelection;

        private AACommandButton btnBrowse;
        /// <summary>
        /// Public, so hosts can reach the box directly; text written through it still reaches
        /// SelectedPath through the TextChanged handler.
        /// </summary>
        public AATextBox txtAABrowsePath;
        #endregion

        #region Events
        [Category("Testing Anywhere Events")]
        [Description("Textbox Leave event..")]
        public event EventHandler OnLeaveTextBox;

        /// <summary>
        /// Raised after every button click once the dialog has closed, whether it was accepted or
        /// cancelled, so handlers should check GetDialogResult to tell the two apart.
        /// </summary>
        [Description("When Dialog Result set to ok event fired..")]
        [Category("Testing Anywhere Events")]
        public event EventHandler OnBrowseButtonClick;

        [Category("Testing Anywhere Events")]
        [Description("Textbox KeyDown event..")]
        public event KeyEventHandler OnTextBoxKeyDown;

        /// <summary>
        /// Raised from the TextChanged handler after SelectedPath has already been updated, so
        /// handlers can read the new value from either place.
        /// </summary>
        public event EventHandler OnTextChange;
        #endregion

        #region Properties
        /// <summary>
        /// Private, so callers outside the control can read it only through GetDialogResult; each
        /// browse method writes it.
        /// </summary>
        [Description("Set whent dialog result open and close..")]
        [Category("Testing Anywhere Properties")]
        private DialogResult DialogResult
        {
            get
            {
                return DRSelection;
            }
            set
            {
                DRSelection = value;
            }
        }

        [Category("Testing Anywhere Properties")]
        [Description("Set button caption..")]
        public string ButtonText
        {
            get
            {
                return buttonText;
            }
            set
            {
                buttonText = value;
                btnBrowse.ButtonText = buttonText;
            }
        }

        [Category("Testing Anywhere Properties")]
        [Description("Set button font..")]
        public Font ButtonFont
        {
            get
            {
                return buttonFont;
            }
            set
            {
                // A null font falls back to the button's current font, so after any set buttonFont
                // is never null.
                if (value != null)
                {
                    buttonFont = value;
                }
                else
                {
                    buttonFont = btnBrowse.ButtonTextFont;
                }
                btnBrowse.ButtonTextFont = buttonFont;
            }
        }

        [Description("Set True if button is enable else set false..")]
        [Category("Testing Anywhere Properties")]
        public bool IsButtonEnable
        {
            get
            {
                return isButtonEnable;
            }
            set
            {
                isButtonEnable = value;
                btnBrowse.ButtonEnabled = isButtonEnable;
            }
        }

        [Category("Testing Anywhere Properties")]
        [Description("Set Mouse Over symbol..")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public MouseSymbol MousePointer
        {
            get
            {
                return mousePointer;
            }
            set
            {
                mousePointer = value;
                // Only Hand and Normal are mapped to the button. Any other cast value is stored in
                // the field but leaves the button's pointer unchanged.
                switch (mousePointer)
                {
                    case MouseSymbol.Hand:
                        btnBrowse.MousePointer = AACommandButton.MouseSymbol.Hand;
                        break;

                    case MouseSymbol.Normal:
                        btnBrowse.MousePointer = AACommandButton.MouseSymbol.Normal;
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// This properties retuns Selected file name with full path...
        /// </summary>
        /// 
        [Category("Testing Anywhere Properties")]
        [Description("Set Selected Path..")]
        public string SelectedPath
        {
            get
            {
                return selectedPath;
            }
            set
            {
                selectedPath = value;
                // When the setter is called from a worker thread, Invoke runs the text write on
                // the thread that owns the text box and waits until it finishes.
                if (this.txtAABrowsePath.InvokeRequired == true)
                {
                    this.txtAABrowsePath.Invoke(new SetPathTextDelegate(SetSelectedPath), new object[] { selectedPath });
                }
                else
                {
                    SetSelectedPath(selectedPath);
                }
            }
        }

        private delegate void SetPathTextDelegate(string path);

        private void SetSelectedPath(string path)
        {
             // Setting Text raises TextChanged when the text differs, and that handler writes the
             // same string back into SelectedPath and raises OnTextChange.
             txtAABrowsePath.Text = path;
        }

        [Category("Testing Anywhere Properties")]
        [Description("Set textbox font..")]
        public Font TextFont
        {
            get
            {
                return textFont;
            }
            set
            {
                textFont = value;
                txtAABrowsePath.Font = textFont;
            }
        }

        #region ManualEntry Enum
        /// <summary>
        /// Enable is the zero value, which is what an unset field holds.
        /// </summary>
        public enum ManualEntry
        {
            Enable,
            Disable
        }
        #endregion
        /// <summary>
        /// SET this property to enable/diable manul entry of path
        /// </summary>
        [Category("Testing Anywhere Properties")]
        [Description("Set enable for editable textbox or set disable for non editable textbox..")]
        public ManualEntry IsTextBoxEnable
        {
            get
            {
                return isManualEntry;
            }
            set
            {
                isManualEntry = value;
                EnableDisableTextBox();
            }
        }

        /// <summary>
        /// Public, so a host can reapply the current IsTextBoxEnable setting; the property setter
        /// calls it on every change.
        /// </summary>
        public void EnableDisableTextBox()
        {
            if (IsTextBoxEnable == ManualEntry.Enable)
            {
                txtAABrowsePath.ReadOnly = false;
            }
            else
            {
                // A read-only text box normally switches to the system's read-only background.
                // Capturing the colour first and restoring it afterwards keeps the box looking as
                // it did.
                Color cr = txtAABrowsePath.BackColor;
                txtAABrowsePath.ReadOnly = true;
                txtAABrowsePath.BackColor = cr;
            }
        }

        #region BrowseOption Enum
        public enum BrowseOption
        {
            FileBrowser,
            FolderBrowser,
            SaveFile
        }
        #endregion

        [Description("Select one of the browse option to open appropriate dialog..")]
        [Category("Testing Anywhere Properties")]
        public BrowseOption DialogType
        {
            get
            {
                return dialogType;
            }
            set
            {
                dialogType = value;
            }
        }

        /// <summary>
        /// Uses the dialog filter format of description and pattern pairs separated by pipes. An
        /// empty value is replaced with "All Files|*.*" on the first file or save browse and stored
        /// back, so the getter returns it from then on.
        /// </summary>
        [Category("Testing Anywhere Properties")]
        [Description("Enter the filter like Micorosoft Word File|*.doc..")]
        public string FileFilter
        {
            get
            {
                return fileFilter;
            }
            set
            {
                fileFilter = value;
            }
        }

        /// <summary>
        /// The folder browse fills this with the desktop path when it is empty and keeps it, so a
        /// later file browse also starts there.
        /// </summary>
        [Description("Set the default directory path..")]
        [Category("Testing Anywhere Properties")]
        public string DefaultDirectory
        {
            get
            {
                return defaultDirectory;
            }
            set
            {
                defaultDirectory = value;
            }
        }

        /// <summary>
        /// Applies only to the FileBrowser option; several chosen files are joined into
        /// SelectedPath with " | " between them.
        /// </summary>
        [Description("Set True if multifile selection else false..")]
        [Category("Testing Anywhere Properties")]
        public bool MultiSelect
        {
            get
            {
                return multiselect;
            }
            set
            {
                multiselect = value;
            }
        }

        /// <summary>
        /// Private and never assigned in this control, so it stays 0 and the Resize handler uses
        /// the 250-pixel floor.
        /// </summary>
        [Category("Testing Anywhere Properties")]
        [Description("Set the control's minimum width..")]
        private int MinWidth
        {
            get
            {
                return minWidth;
            }
            set
            {
                minWidth = value;
            }
        }

        #region MouseSymbol Enum
        public enum MouseSymbol
        {
            Normal = 0, Hand = 1
        }
        #endregion

        /// <summary>
        /// Read only by the single-select open dialog, where true turns off both the file and the
        /// path existence checks.
        /// </summary>
        [Category("Testing Anywhere Properties")]
        [Description("Allow to select non-existing file to open.")]
        public Boolean IsToAllowNonExistFile
        {
            get
            {
                return allowNonExistFile;
            }
            set
            {
                allowNonExistFile = value;
            }
        }

        /// <summary>
        /// Sets the button width and re-lays out both children with a 4-pixel gap. For example,
        /// with the control 312 wide and a value of 80, the text box becomes 312 - 80 - 4 = 228
        /// wide and the button moves to x 232.
        /// </summary>
        [Category("Testing Anywhere Properties")]
        [Description("Set the button's width..")]
        public int ButtonWidth
        {
            get
            {
                return buttonWidth;
            }
            set
            {
                buttonWidth = value;
                btnBrowse.Width = buttonWidth;
                txtAABrowsePath.Width = this.Width - btnBrowse.Width - 4;
                btnBrowse.Location = new System.Drawing.Point(txtAABrowsePath.Width + 4, btnBrowse.Location.Y);
            }
        }

        /// <summary>
        /// Set on both the text box and the control itself, so hovering either one shows the tip;
        /// the inner button's own tooltip is left alone.
        /// </summary>
        [Category("Testing Anywhere Properties")]
        [Description("Set control's Tool Tip Text.")]
        public string ToolTip
        {
            get { return strToolTip; }
            set
            {
                strToolTip = value;
                toolTip.SetToolTip(txtAABrowsePath, strToolTip);
                toolTip.SetToolTip(this, strToolTip);
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Fields are assigned directly instead of through their setters because btnBrowse and the
        /// text box exist only after InitializeComponent. Setters that touch them would fail if run
        /// before it.
        /// </summary>
        public AABrowseControl()
        {
            buttonText = "...";
            selectedPath = string.Empty;
            isButtonEnable = true;
            toolTip = new ToolTip();
            strToolTip = string.Empty;
            InitializeComponent();
        }

        #region GetBrowseDialogResult
        /// <summary>
        /// This function returns DialogResult..
        /// </summary>
        /// <returns></returns>
        public DialogResult GetDialogResult()
        {
            return DialogResult;
        }
        #endregion
        #endregion

        #region Functions

        #region Functions for Browsing
        private void BrowseForFolder()
        {
            using (FolderBrowserDialog folderDlg = new FolderBrowserDialog())
            {
                folderDlg.Description = "Browse For Braritra Path";
                // An empty default is replaced with the desktop folder and stored, so every later
                // folder or file browse also starts there.
                if (string.IsNullOrEmpty(DefaultDirectory) == true)
                {
                    DefaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                }
                folderDlg.SelectedPath = DefaultDirectory;
                if (folderDlg.ShowDialog() == DialogResult.OK)
                {
                    DialogResult = DialogResult.OK;
                    // Clearing first makes the TextChanged handler see an empty string before the
                    // new path arrives, so a box that already held text raises OnTextChange twice.
                    txtAABrowsePath.Text = "";
                    SelectedPath = folderDlg.SelectedPath;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
        }

        private void BrowseForFile()
        {
            OpenFileDialog openBrowse = new OpenFileDialog();
            openBrowse.AddExtension = true;
            openBrowse.Multiselect = MultiSelect;
            // For a single-file pick, the existence checks follow IsToAllowNonExistFile. With
            // multi-select they are always off.
            if (MultiSelect == false)
            {
                openBrowse.CheckFileExists = openBrowse.CheckPathExists = !IsToAllowNonExistFile;
            }
            else
            {
                openBrowse.CheckFileExists = openBrowse.CheckPathExists = false;
            }
            if (string.IsNullOrEmpty(FileFilter) == true)
            {
                FileFilter = "All Files|*.*";
            }
            // With no default directory, RestoreDirectory is set so the dialog returns the
            // process's current directory to where it was; InitialDirectory is then assigned the
            // empty value.
            if (string.IsNullOrEmpty(DefaultDirectory) == true)
            {
                openBrowse.RestoreDirectory = true;
            }
            openBrowse.InitialDirectory = DefaultDirectory;
            openBrowse.Filter = FileFilter;
            if (openBrowse.ShowDialog() == DialogResult.OK)
            {
                DialogResult = DialogResult.OK;
                // Multiple names are joined with " | " and the trailing three characters are cut
                // off. For example, C:\a.txt and C:\b.txt give "C:\a.txt | C:\b.txt | ", which is
                // trimmed to "C:\a.txt | C:\b.txt"; a single file gives just its path.
                SelectedPath = "";
                string fileNames = "";
                foreach (string fileName in openBrowse.FileNames)
                {
                    fileNames += fileName + " | ";
                }
                if (string.IsNullOrEmpty(fileNames) == false)
                {
                    SelectedPath = fileNames.Remove(fileNames.Length - 3);
                }
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            openBrowse.Dispose();
        }

        private void NonExistBrowser()
        {
            // The save dialog gets no initial directory, so DefaultDirectory is not applied here,
            // and MultiSelect and IsToAllowNonExistFile are ignored.
            SaveFileDialog sFile = new SaveFileDialog();

            if (string.IsNullOrEmpty(FileFilter) == true)
            {
                FileFilter = "All Files|*.*";
            }
            sFile.Filter = FileFilter;
            if (sFile.ShowDialog() == DialogResult.OK)
            {
                DialogResult = DialogResult.OK;
                txtAABrowsePath.Text = "";
                SelectedPath = sFile.FileName;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            sFile.Dispose();
        }
        #endregion

        /// <summary>
        /// This event is to set browse control width dynamically 
        /// SO that Button and textbox will look good.
        /// </summary>
        private void AABrowseControl_Resize(object sender, EventArgs e)
        {
            // Enforces a minimum width of MinWidth, or 250 when that is 0. Setting Width inside
            // the handler raises Resize again, and that second pass finds the width already large
            // enough.
            if (MinWidth != 0)
            {
                if (this.Size.Width < MinWidth)
                {
                    this.Width = minWidth;
                }
            }

            if (MinWidth == 0)
            {
                if (this.Size.Width < 250)
                {
                    this.Width = 250;
                }
            }
            // Pins the button at y 1 with a 4-pixel gap. With the designer size of 312 and a
            // button of 68, the first resize makes the text box 240 wide and puts the button at x
            // 244.
            txtAABrowsePath.Width = this.Size.Width - btnBrowse.Width - 4;
            btnBrowse.Location = new System.Drawing.Point(txtAABrowsePath.Width + 4, 1);
        }

        /// <summary>
        /// Values outside the three browse options open no dialog, but focus still returns to the
        /// box and OnBrowseButtonClick is still raised.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (DialogType == BrowseOption.FileBrowser)
            {
                BrowseForFile();
            }
            else if (DialogType == BrowseOption.FolderBrowser)
            {
                BrowseForFolder();
            }
            else if (DialogType == BrowseOption.SaveFile)
            {
                NonExistBrowser();
            }

            txtAABrowsePath.Focus();
            if (OnBrowseButtonClick != null)
            {
                OnBrowseButtonClick(sender, e);
            }
        }
        /// <summary>
        /// Keeps SelectedPath equal to whatever is typed or written into the box, so typing by hand
        /// changes it as well as browsing does.
        /// </summary>
        private void txtBrowsePath_TextChanged(object sender, EventArgs e)
        {
            SelectedPath = txtAABrowsePath.Text;
            if (OnTextChange != null)
            {
                OnTextChange(sender, e);
            }
        }

        private void txtBrowsePath_Leave(Object sender, EventArgs e)
        {
            if (OnLeaveTextBox != null)
            {
                OnLeaveTextBox(sender, e);
            }
        }

        private void txtBrowsePath_KeyDown(Object sender, KeyEventArgs e)
        {
            if (OnTextBoxKeyDown != null)
            {
                OnTextBoxKeyDown(sender, e);
            }
        }
        #endregion

        #region Dispose

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The tooltip is created in the constructor and owned here, so it is released only on
            // the disposing path.
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region IntializeComponent
        /// <summary>
        /// Creates the button and text box, sets their designer positions and sizes, and wires the
        /// button's OnButtonClick and the box's TextChanged, KeyDown and Leave to this control's
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnBrowse = new AACommandButton();
            this.txtAABrowsePath = new AATextBox();
            this.SuspendLayout();
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.btnBrowse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBrowse.ButtonBackGroundImage = null;
            this.btnBrowse.ButtonDisableImage = null;
            this.btnBrowse.ButtonEnabled = true;
            this.btnBrowse.ButtonText = "...";
            this.btnBrowse.ButtonTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnBrowse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.IsDefault = false;
            this.btnBrowse.Location = new System.Drawing.Point(242, 1);
            this.btnBrowse.MousePointer = AACommandButton.MouseSymbol.Normal;
            this.btnBrowse.Name = "txtBrowseButton";
            this.btnBrowse.Size = new System.Drawing.Size(68, 21);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "...";
            this.btnBrowse.ToolTip = "";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.OnButtonClick += new System.EventHandler(btnBrowse_Click);
            // 
            // txtAABrowsePath
            // 
            this.txtAABrowsePath.BackColor = System.Drawing.Color.White;
            this.txtAABrowsePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAABrowsePath.DoNotChangeFont = false;
            this.txtAABrowsePath.EnableF2Support = true;
            this.txtAABrowsePath.F2Form = null;
            this.txtAABrowsePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAABrowsePath.ForeColor = System.Drawing.Color.Black;
            this.txtAABrowsePath.Location = new System.Drawing.Point(0, 1);
            this.txtAABrowsePath.Name = "txtBrowsePath";
            this.txtAABrowsePath.Size = new System.Drawing.Size(239, 20);
            this.txtAABrowsePath.TabIndex = 0;
            this.txtAABrowsePath.ToolTip = "";
            this.txtAABrowsePath.TextChanged += new System.EventHandler(txtBrowsePath_TextChanged);
            this.txtAABrowsePath.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBrowsePath_KeyDown);
            this.txtAABrowsePath.Leave += new EventHandler(txtBrowsePath_Leave);
            // 
            // AABrowseControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtAABrowsePath);
            this.Name = "AABrowseControl";
            this.Size = new System.Drawing.Size(312, 23);
            this.Resize += new System.EventHandler(this.AABrowseControl_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
