/*
 * Builds a fixed-size demo window that stacks a radio-button grid, a line, an avatar with a
 * highlight box and a folder tree from top to bottom. Each control sits at an absolute pixel
 * position inside a 340 by 396 client area, and Main opens the window on the folder given as the
 * first argument.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TA.CustomControls.Example
{
    /// <summary>
    /// A form holding the controls that run without a licence..
    /// </summary>
    public class ExampleForm : Form
    {
        public ExampleForm(string folder)
        {
            AARadioButton radioButtons = new AARadioButton();
            radioButtons.Location = new Point(12, 12);
            radioButtons.Size = new Size(316, 44);
            // Four captions in two columns give a two-by-two grid. Per the radio-button tests, any
            // buttons beyond the caption count would get default texts such as Option no 3.
            radioButtons.SetRadioCaption = new string[] { "Red", "Green", "Blue", "Yellow" };
            radioButtons.SetTotalColumns = 2;
            radioButtons.TotalRadioButtons = 4;

            AALineControl line = new AALineControl();
            line.Location = new Point(12, 64);
            line.Width = 316;

            AvatarControl avatar = new AvatarControl();
            avatar.BackColor = Color.White;
            avatar.Location = new Point(12, 74);
            avatar.Size = new Size(316, 80);
            avatar.HighLighObject = true;
            avatar.HighlightedRectangle = new Rectangle(10, 10, 120, 50);

            AADirectoryView directoryView = new AADirectoryView();
            directoryView.Location = new Point(12, 164);
            directoryView.Size = new Size(316, 220);
            directoryView.DefaultDirectory = folder;
            directoryView.FillTreeView();

            this.BackColor = Color.FromArgb(238, 238, 230);
            this.ClientSize = new Size(340, 396);
            this.Controls.Add(radioButtons);
            this.Controls.Add(line);
            this.Controls.Add(avatar);
            this.Controls.Add(directoryView);
            this.Text = "TA.CustomControls";
        }

        [STAThread]
        public static void Main(string[] args)
        {
            // With no argument, the current working directory is listed.
            Application.Run(new ExampleForm(args.Length > 0 ? args[0] : Directory.GetCurrentDirectory()));
        }
    }
}
