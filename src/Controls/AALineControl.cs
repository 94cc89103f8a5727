/*
 * Draws a thin horizontal rule: a 516 by 2 control whose transparent picture box docks to fill it
 * and stretches the Line bitmap across it, over a fixed background colour with no automatic
 * scaling.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TA.CustomControls
{
    public class AALineControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;

        public AALineControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::TA.CustomControls.Properties.Resources.Line;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.ErrorImage = global::TA.CustomControls.Properties.Resources.Line;
            this.pictureBox1.Image = global::TA.CustomControls.Properties.Resources.Line;
            this.pictureBox1.InitialImage = global::TA.CustomControls.Properties.Resources.Line;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(516, 2);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.Controls.Add(this.pictureBox1);
            this.Name = "AALineControl";
            this.Size = new System.Drawing.Size(516, 2);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
