/*
 * Tests AvatarControl through WinForms: a failed paint must not queue another, a mouse press
 * stores its position, and the highlight rectangle is stored two pixels smaller and drawn in red
 * only while HighLighObject is set.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TA.CustomControls.Tests
{
    public class AvatarControlTests
    {
        /// <summary>
        /// Counts OnPaint calls so that a repeated paint shows up in the tests.
        /// </summary>
        private class CountingAvatar : AvatarControl
        {
            public int Paints;

            protected override void OnPaint(PaintEventArgs pe)
            {
                // Counted before the base call, so a paint that throws is still counted.
                Paints++;
                base.OnPaint(pe);
            }
        }

        [Fact]
        public void APaintThatFailsIsNotRepeated()
        {
            using (var form = new Form())
            using (var avatar = new CountingAvatar())
            {
                form.Controls.Add(avatar);
                form.Show();
                using (var image = new Bitmap(10, 10))
                {
                    // The bitmap is disposed as this block ends, so the control then paints with a
                    // disposed image.
                    avatar.Image = image;
                }
                avatar.Refresh();
                Assert.Equal(1, avatar.Paints);
                // Update paints only what is already invalid, so a count still at 1 shows the
                // failed paint queued no new one.
                avatar.Update();
                Assert.Equal(1, avatar.Paints);
            }
        }

        [Fact]
        public void MouseDownRecordsTheClickPoint()
        {
            using (var avatar = new AvatarControl())
            {
                // OnMouseDown is protected, hence the reflection call.
                typeof(AvatarControl).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(avatar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 17, 23, 0) });
                Assert.Equal(new Point(17, 23), avatar.MouseClickPoint);
            }
        }

        [Fact]
        public void HighlightedRectangleIsPaintedRedTwoPixelsSmallerThanSet()
        {
            using (var avatar = new AvatarControl { Size = new Size(80, 80), BackColor = Color.White })
            using (var bitmap = new Bitmap(80, 80))
            {
                avatar.HighLighObject = true;
                avatar.HighlightedRectangle = new Rectangle(10, 10, 42, 42);
                Assert.Equal(new Rectangle(10, 10, 40, 40), avatar.HighlightedRectangle);
                avatar.DrawToBitmap(bitmap, new Rectangle(0, 0, 80, 80));
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(10, 30).ToArgb());
                // A 40-wide rectangle at x 10 has its edges at x 10 and x 50; x 53 lies outside
                // and x 30 inside, so neither is red.
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(50, 30).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(53, 30).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(30, 30).ToArgb());

                avatar.HighLighObject = false;
                avatar.DrawToBitmap(bitmap, new Rectangle(0, 0, 80, 80));
                Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(10, 30).ToArgb());
            }
        }
    }
}
