/*
 * Builds a group of radio buttons inside a table layout, named rdoCtrl1, rdoCtrl2 and so on, so
 * each button's name carries its 1-based index. Selection can be set by name, by index or by
 * caption text, and each route ends in SetRadioButtonAsDefault, which checks the matching button
 * and fills in the other selection fields. Clicking a button goes through the same path and then
 * raises OnRadioButtonClick. Captions and the column count are read only when the buttons are
 * rebuilt, which happens in the constructor and whenever TotalRadioButtons is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace TA.CustomControls
{
    [System.ComponentModel.DefaultEvent("OnRadioButtonClick")]
    public class AARadioButton : UserControl
    {
        /// <summary>
        /// The default holds one empty entry, so until captions are supplied every button falls
        /// back to the "Option no N" text.
        /// </summary>
        private string[] _SetRadioCaption = new string[] { "" };
        private Font _Font;
        private string _SelectedItem;
        private string _SelectedValue;
        /// <summary>
        /// 1-based index, recomputed from _SelectedItem whenever a selection is applied, so it
        /// follows whichever selector was used last.
        /// </summary>
        private int _SelectedRadioButtonIndex;
        private System.ComponentModel.IContainer components = null;

        [System.ComponentModel.Category("Testing Anywhere Events")]
        [System.ComponentModel.Description("Click event of How To Use ? link button..")]
        public event EventHandler OnRadioButtonClick;

        #region Public Properties
        [System.ComponentModel.Category("Testing Anywhere Properties")]
        [System.ComponentModel.Description("Set the Font of the radio button(s)..")]
        public Font RadioButtonFont
        {
            get { return _Font; }
            set 
            {
                _Font = value;
                // The loop covers the direct children of this control, which after a rebuild is
                // just the layout panel; buttons built later take _Font directly.
                foreach (Control con in this.Controls)
                {
                    con.ResetFont();
                    con.Font = _Font;
                }
            }
        }
        
        [System.ComponentModel.Category("Testing Anywhere Properties")]
        [System.ComponentModel.Description("Set Name of Radio Button for default Selection..")]
        public string SelectedItem
        {
            get { return _SelectedItem; }
            set 
            { 
                _SelectedItem = value;
                SetRadioButtonAsDefault(true);
            }
        }

        [System.ComponentModel.Category("Testing Anywhere Properties")]
        [System.ComponentModel.Description("Set Index of Radio Button for default Selection. Index start from 1..")]
        public int SelectedItemIndex
        {
            get { return _SelectedRadioButtonIndex; }
            set 
            { 
                _SelectedRadioButtonIndex = value;
                // Index 3 becomes the name "rdoCtrl3". There is no range check, and an index with
                // no matching button leaves every button unchecked.
                _SelectedItem = "rdoCtrl" + _SelectedRadioButtonIndex.ToString();
                SetRadioButtonAsDefault(true);
            }
        }
        
        [System.ComponentModel.Category("Testing Anywhere Properties")]
        [System.ComponentModel.Description("Set Text of Radio Button for default Selection..")]
        public string SelectedValue
        {
            get { return _SelectedValue; }
            set
            {
                // If no button's text matches, every button is unchecked and _SelectedItem keeps
                // its previous name.
                _SelectedValue = value;
                SetRadioButtonAsDefault(false);
            }
        }

        [System.ComponentModel.Category("Testing Anywhere Properties")]
        [System.ComponentModel.Description("Set the Caption of the radio button(s)..")]
        public string[] SetRadioCaption
        {
            get { return _SetRadioCaption; }
            // Setting captions does not rebuild the buttons, so set them before TotalRadioButtons
            // for them to show.
            set { _SetRadioCaption = value; }
        }

        [System.ComponentModel.Category("Testing Anywhere Properties")]
        [System.ComponentModel.Description("Set number of Column(s)..")]
        public int SetTotalColumns
        {
            get { return _SetTotalColumns; }
            // Like the captions, the column count is applied only by the next rebuild triggered
            // through TotalRadioButtons.
            set { _SetTotalColumns = value; }
        }
        private int _SetTotalColumns = 1;
        

        [System.ComponentModel.Category("Testing Anywhere Properties")]
        [System.ComponentModel.Description("Set number of Radio Button(s)..")]
        public int TotalRadioButtons
        {
            get { return _TotalRadioButtons; }
            set
            {
                _TotalRadioButtons = value;
                // A rebuild replaces every button, so the current SelectedItem is reapplied by
                // name at the end of it.
                ReCreateRadioComponents();
            }
        }
        private int _TotalRadioButtons = 1;

        #endregion

        public AARadioButton()
        {
            // The index starts at 1, but _SelectedItem is still null, so the first rebuild leaves
            // every button unchecked.
            _SelectedRadioButtonIndex = 1;
            InitializeComponent();
            ReCreateRadioComponents();
        }

        /// <summary>
        /// Discards the existing children, lays out TotalRadioButtons new buttons row by row across
        /// SetTotalColumns columns, wires each to the shared click handler, then reapplies the
        /// selection.
        /// </summary>
        private void ReCreateRadioComponents()
        {
            foreach (Control con in this.Controls)
            {
                this.Controls.Remove(con);
                con.Dispose();
            }

            TableLayoutPanel layout = new TableLayoutPanel();
            layout.ColumnCount = SetTotalColumns;
            layout.Dock = System.Windows.Forms.DockStyle.Fill;
            layout.Location = new System.Drawing.Point(0, 0);
            layout.Name = "pnl1";
            // Decimal division avoids integer truncation: 5 buttons in 2 columns gives
            // ceiling(2.5) = 3 rows.
            layout.RowCount = (int)Math.Ceiling(Convert.ToDecimal(TotalRadioButtons) / Convert.ToDecimal(SetTotalColumns));
            layout.Size = new System.Drawing.Size(this.Width, this.Height);
            layout.TabIndex = 0;

            layout.Parent = this;
            int k = 0;
            int radioctrlCount = 0;

            for (int i = 0; i < layout.RowCount; i++)
            {
                // The grid visits rows times columns cells. Cells past TotalRadioButtons stay
                // empty, as with the sixth cell of a 3 by 2 grid holding 5 buttons.
                for (int j = 0; j < SetTotalColumns; j++)
                {
                    if (radioctrlCount < TotalRadioButtons)
                    {
                        RadioButton radioButton = new RadioButton();
                        // The 1-based name is what SelectedItemIndex, SetRadioButtonAsDefault and
                        // EnableDisable match against.
                        radioButton.Name = "rdoCtrl" + (radioctrlCount + 1);
                        radioButton.AutoSize = true;
                        radioButton.TabStop = true;

                        // k advances only when a caption is used, so a fallback leaves k on the
                        // same caption entry.
                        if (k < SetRadioCaption.Length && SetRadioCaption[k] != "")
                        {
                            radioButton.Text = SetRadioCaption[k];
                            k++;
                        }
                        else
                        {
                            radioButton.Text = "Option no " + (radioctrlCount + 1);
                        }

                        radioButton.Font = _Font;
                        radioButton.UseVisualStyleBackColor = true;
                        radioButton.FlatStyle = FlatStyle.Standard;
                        // Every button shares one handler, which tells them apart by sender name.
                        radioButton.Click += new System.EventHandler(this.SelectedValue_Event);

                        layout.Controls.Add(radioButton, j, i);
                        radioctrlCount++;
                    }
                    layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
                }
                layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            }
            this.Controls.Add(layout);

            SetRadioButtonAsDefault(true);
        }

        void SelectedValue_Event(object sender, EventArgs e)
        {
            Control con = (Control)sender;
            // Clicking the already selected button skips the setter but still raises
            // OnRadioButtonClick below.
            if (con.Name != this.SelectedItem)
            {
                this.SelectedItem = con.Name;
            }
            // If there are no event handlers then we're done
            if (OnRadioButtonClick != null)
            {
                OnRadioButtonClick(sender, e);
            }
        }

        /// <summary>
        /// With itemName true, buttons are matched by Name against SelectedItem; otherwise by Text
        /// against SelectedValue. The matched button is checked and focused with Select, the other
        /// field is copied from it, and all other buttons are unchecked.
        /// </summary>
        private void SetRadioButtonAsDefault(bool itemName)
        {
            foreach (TableLayoutPanel pnl in this.Controls)
            {
                foreach (RadioButton obj in pnl.Controls)
                {
                    if (itemName)
                    {
                        if (obj.Name == SelectedItem)
                        {
                            obj.Checked = true;
                            _SelectedValue = obj.Text;
                            obj.Select();
                        }
                        else
                        {
                            obj.Checked = false;
                        }
                    }
                    else
                    {
                        if (!itemName)
                        {
                            if (obj.Text == SelectedValue)
                            {
                                obj.Checked = true;
                                _SelectedItem = obj.Name;
                                obj.Select();
                            }
                            else
                            {
                                obj.Checked = false;
                            }
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(_SelectedItem))
            {
                // Strips the prefix to recover the index, e.g. "rdoCtrl4" gives 4.
                _SelectedRadioButtonIndex = Convert.ToInt32(_SelectedItem.Remove(0, "rdoCtrl".Length));
            }
        }

        /// <summary>
        /// Array.Sort reorders the caller's array in place. The buttons are walked in panel order
        /// while a cursor moves through the sorted indices: for {3, 1}, sorted to {1, 3}, rdoCtrl1
        /// and rdoCtrl3 are changed, and the method returns at the next button once both have
        /// matched.
        /// </summary>
        public void EnableDisable(int[] radioButtonIndex, bool flag)
        {
            int radioctrlCount = 0;
            Array.Sort<int>(radioButtonIndex);

            // if index is not defined then exit.
            if (radioButtonIndex.Length > 0)
            {
                foreach (TableLayoutPanel pnl in this.Controls)
                {
                    foreach (RadioButton obj in pnl.Controls)
                    {
                        if (radioctrlCount >= radioButtonIndex.Length)
                        {
                            return;
                        }
                        if (obj.Name == "rdoCtrl" + radioButtonIndex[radioctrlCount].ToString())
                        {
                            obj.Enabled = flag;
                            if (radioctrlCount < radioButtonIndex.Length)
                            {
                                radioctrlCount++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the flag to every button in the layout panel.
        /// </summary>
        public void EnableDisable(bool flag)
        {
            foreach (TableLayoutPanel pnl in this.Controls)
            {
                foreach (RadioButton obj in pnl.Controls)
                {
                    obj.Enabled = flag;
                }
            }
        }

        public void EnableDisable(int radioButtonIndex, bool flag)
        {
            // Wraps the single index in a one-element array so the same matching walk is used.
            EnableDisable(new[] { radioButtonIndex }, flag);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the starting size of 163 by 21; the layout panel made in the constructor copies the
        /// size at that moment and then docks to fill.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AARadioButton";
            this.Size = new System.Drawing.Size(163, 21);
            this.ResumeLayout(false);
        }

    }
}
