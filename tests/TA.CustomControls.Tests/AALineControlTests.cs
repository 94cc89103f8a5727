/*
 * Checks that a new AALineControl holds exactly one child, a PictureBox, whose foreground and
 * background images are both 516 by 2 pixels.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TA.CustomControls.Tests
{
    public class AALineControlTests
    {
        [Fact]
        public void ShowsTheLineImage()
        {
            using (var line = new AALineControl())
            {
                var picture = Assert.IsType<PictureBox>(Assert.Single(line.Controls.Cast<Control>()));
                Assert.Equal(new Size(516, 2), picture.Image.Size);
                Assert.Equal(new Size(516, 2), picture.BackgroundImage.Size);
            }
        }
    }
}
