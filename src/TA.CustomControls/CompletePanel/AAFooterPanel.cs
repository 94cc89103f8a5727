/*
 * Provides a two-button strip, Save then Cancel, whose clicks are passed on as OnSaveClick and
 * OnCancelClick with the clicked AACommandButton as sender. The pointer setting applies to both
 * buttons at once, and each tab-index property keeps its field and its button's TabIndex equal.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TA.CustomControls
{
    public class AAFooterPanel : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private AACommandButton btnSave;
        private AACommandButton btnCancel;

        /// <summary>
        /// Event handler for Save button.
        /// </summary>
        [Category("Testing Anywhere Events"),
        Description("Click event of Save Button..")]
        public event EventHandler OnSaveClick;
        /// <summary>
        /// Event handler for Cancel button.
        /// </summary>
        [Category("Testing Anywhere Events"),
        Description("Click event of Cancel..")]
        public event EventHandler OnCancelClick;

        /// <summary>
        /// This enum is separate from AACompletePanel.MouseSymbol and AACommandButton.MouseSymbol,
        /// and the code maps between them by member.
        /// </summary>
        public enum MouseSymbol
        {
            Normal,
            Hand
        }

        /// <summary>
        /// Member variable for Mouse Over symbol of both buttons
        /// </summary>
        private MouseSymbol mousePointer;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Testing Anywhere Properties"),
        Description("Set Hand to show Hand when mouse over else set Normal..")]
        public MouseSymbol MousePointer
        {
            get
            {
                return this.mousePointer;
            }
            set
            {
                this.mousePointer = value;
                // Hand maps to Hand; every other value, including an out-of-range cast, gives
                // Normal for both buttons.
                AACommandButton.MouseSymbol buttonPointer = this.mousePointer == MouseSymbol.Hand ? AACommandButton.MouseSymbol.Hand : AACommandButton.MouseSymbol.Normal;
                this.btnSave.MousePointer = buttonPointer;
                this.btnCancel.MousePointer = buttonPointer;
            }
        }

        /// <summary>
        /// Member variable for tab index of Save button
        /// </summary>
        private int saveTabIndex;
        /// <summary>
        /// The Save field starts at 0 and the Cancel field at 1, matching the TabIndex values
        /// InitializeComponent gives the buttons, so the getters are right before any set.
        /// </summary>
        [Category("Testing Anywhere Properties"),
        Description("Set tab index of Save button..")]
        public int SaveTabIndex
        {
            get
            {
                return this.saveTabIndex;
            }
            set
            {
                this.saveTabIndex = value;
                this.btnSave.TabIndex = this.saveTabIndex;
            }
        }

        /// <summary>
        /// Member variable for tab index of Cancel button
        /// </summary>
        private int cancelTabIndex = 1;
        [Category("Testing Anywhere Properties"),
        Description("Set tab index of Cancel button..")]
        public int CancelTabIndex
        {
            get
            {
                return this.cancelTabIndex;
            }
            set
            {
                this.cancelTabIndex = value;
                this.btnCancel.TabIndex = this.cancelTabIndex;
            }
        }

        public AAFooterPanel()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both buttons are anchored top-right, so they keep their distance from the right edge
        /// when the strip is widened. Save spans 44 to 112 and Cancel 118 to 186, leaving 6 pixels
        /// at the right of the 192-pixel width.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSave = new AACommandButton();
            this.btnCancel = new AACommandButton();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.ButtonText = "Save";
            this.btnSave.Location = new System.Drawing.Point(44, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(68, 29);
            this.btnSave.TabIndex = 0;
            this.btnSave.OnButtonClick += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ButtonText = "Cancel";
            this.btnCancel.Location = new System.Drawing.Point(118, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 29);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.OnButtonClick += new System.EventHandler(this.btnCancel_Click);
            // 
            // AAFooterPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Name = "AAFooterPanel";
            this.Size = new System.Drawing.Size(192, 37);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Event handler for Save button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no subscriber the click is ignored. The sender passed on is the button, not
            // this panel.
            if(OnSaveClick != null)
            {
                OnSaveClick(sender, e);
            }
        }

        /// <summary>
        /// Event handler for Cancel button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if(OnCancelClick != null)
            {
                OnCancelClick(sender, e);
            }
        }
    }
}
