/*
 * Tests AARadioButton through a three-button control with two captions in two columns, shown on a
 * form. Buttons are read from the control's single TableLayoutPanel child in the order they were
 * added, and every index the control's API takes counts from 1.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TA.CustomControls.Tests
{
    public class AARadioButtonTests
    {
        private static RadioButton[] Buttons(AARadioButton control)
        {
            return control.Controls[0].Controls.Cast<RadioButton>().ToArray();
        }

        private static AARadioButton ThreeButtons(Form form)
        {
            var control = new AARadioButton();
            // There are only two captions for three buttons, so the third falls back to its
            // default text.
            control.SetRadioCaption = new[] { "Red", "Green" };
            control.SetTotalColumns = 2;
            control.TotalRadioButtons = 3;
            form.Controls.Add(control);
            form.Show();
            return control;
        }

        [Fact]
        public void TotalRadioButtonsLaysOutCaptionsThenDefaultTexts()
        {
            using (var form = new Form())
            {
                var control = ThreeButtons(form);
                var layout = (TableLayoutPanel)control.Controls.Cast<Control>().Single();
                Assert.Equal(2, layout.ColumnCount);
                // Three buttons in two columns need two rows, filled row by row: columns 0, 1,
                // then 0.
                Assert.Equal(2, layout.RowCount);
                Assert.Equal(new[] { "Red", "Green", "Option no 3" }, Buttons(control).Select(b => b.Text));
                Assert.Equal(new[] { "rdoCtrl1", "rdoCtrl2", "rdoCtrl3" }, Buttons(control).Select(b => b.Name));
                Assert.Equal(new[] { 0, 1, 0 }, Buttons(control).Select(b => layout.GetColumn(b)));
            }
        }

        [Fact]
        public void IndexValueAndClickEachSelectOneButtonAndKeepTheOthersInStep()
        {
            using (var form = new Form())
            {
                var control = ThreeButtons(form);
                object clicked = null;
                control.OnRadioButtonClick += (sender, e) => clicked = sender;

                // Index 2 is the second button, Green, named rdoCtrl2. Selecting it clears the
                // others.
                control.SelectedItemIndex = 2;
                Assert.Equal("Green", control.SelectedValue);
                Assert.Equal("rdoCtrl2", control.SelectedItem);
                Assert.Equal(new[] { false, true, false }, Buttons(control).Select(b => b.Checked));

                // SelectedValue finds a button by its text, so the default text selects index 3.
                control.SelectedValue = "Option no 3";
                Assert.Equal(3, control.SelectedItemIndex);
                Assert.Equal("rdoCtrl3", control.SelectedItem);
                Assert.Equal(new[] { false, false, true }, Buttons(control).Select(b => b.Checked));

                // A real click raises OnRadioButtonClick with the RadioButton itself as sender,
                // and it updates the index and value just as the setters do.
                Buttons(control)[0].PerformClick();
                Assert.Same(Buttons(control)[0], clicked);
                Assert.Equal(1, control.SelectedItemIndex);
                Assert.Equal("Red", control.SelectedValue);
                Assert.Equal(new[] { true, false, false }, Buttons(control).Select(b => b.Checked));
            }
        }

        [Fact]
        public void EnableDisableByIndexListByOneIndexAndForAll()
        {
            using (var form = new Form())
            {
                var control = ThreeButtons(form);
                // The index list is 1-based, so 3 and 1 disable the third and first buttons and
                // leave the second enabled.
                control.EnableDisable(new[] { 3, 1 }, false);
                Assert.Equal(new[] { false, true, false }, Buttons(control).Select(b => b.Enabled));
                control.EnableDisable(3, true);
                Assert.Equal(new[] { false, true, true }, Buttons(control).Select(b => b.Enabled));
                // The overload that takes only a flag applies it to every button.
                control.EnableDisable(false);
                Assert.Equal(new[] { false, false, false }, Buttons(control).Select(b => b.Enabled));
            }
        }
    }
}
