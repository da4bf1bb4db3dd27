/*
 * Exercises MainForm's input handling without showing the form. Each test builds the form, drives
 * its private controls and handlers through Reflect, and checks the result. Press calls a key
 * handler with a fresh KeyEventArgs and returns it, so the test can read SuppressKeyPress to see
 * whether the handler let the key through.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace TORLANEX.Tests
{
    public class MainFormTests
    {
        [Fact]
        public async Task ConstructedFormOpensNoMessageBox()
        {
            // A message box would hold the constructor until someone closed it.
            Task<MainForm> construction = Task.Run(() => new MainForm());
            // WhenAny returns whichever task ends first, so the construction task is returned only
            // if the constructor finished within 30 seconds; otherwise the delay wins and the
            // assertion fails.
            Assert.Same(construction, await Task.WhenAny(construction, Task.Delay(TimeSpan.FromSeconds(30))));
            (await construction).Dispose();
        }

        [Fact]
        public void QuantityBoxLetsOnlyDigitsCommaBackspaceAndArrowsThrough()
        {
            using (MainForm form = new MainForm())
            {
                // Both lists go through quantityTextBox_KeyDown. The second list includes D5 with
                // Shift and V with Control, so the handler must reject a key by its modifiers as
                // well as by its key code.
                foreach (Keys key in new[] { Keys.D0, Keys.D9, Keys.Oemcomma, Keys.Back, Keys.Left, Keys.Right })
                    Assert.False(Press(form, "quantityTextBox_KeyDown", key).SuppressKeyPress, key.ToString());
                foreach (Keys key in new[] { Keys.A, Keys.NumPad5, Keys.Delete, Keys.OemPeriod, Keys.D5 | Keys.Shift, Keys.V | Keys.Control })
                    Assert.True(Press(form, "quantityTextBox_KeyDown", key).SuppressKeyPress, key.ToString());
            }
        }

        [Fact]
        public void ReceiptFollowsTheIssueWhileTheSameBoxesAreChecked()
        {
            using (MainForm form = new MainForm())
            {
                TextBox issueNotes = Reflect.Field<TextBox>(form, "issueNotesTextBox");
                TextBox receiptNotes = Reflect.Field<TextBox>(form, "receiptNotesTextBox");
                CheckBox sameNotes = Reflect.Field<CheckBox>(form, "sameNotesCheckBox");

                issueNotes.Text = "pierwsze";
                // Checking the box copies the current issue text at once, and later edits keep
                // following. After the box is unchecked, the receipt box keeps the last copied
                // value ("drugie") and becomes editable again.
                sameNotes.Checked = true;
                Assert.Equal("pierwsze", receiptNotes.Text);
                Assert.False(receiptNotes.Enabled);
                issueNotes.Text = "drugie";
                Assert.Equal("drugie", receiptNotes.Text);

                sameNotes.Checked = false;
                issueNotes.Text = "trzecie";
                Assert.Equal("drugie", receiptNotes.Text);
                Assert.True(receiptNotes.Enabled);

                CheckBox sameCategory = Reflect.Field<CheckBox>(form, "sameCategoryCheckBox");
                ComboBox receiptCategory = Reflect.Field<ComboBox>(form, "receiptCategoryComboBox");
                sameCategory.Checked = true;
                Assert.False(receiptCategory.Enabled);
                sameCategory.Checked = false;
                Assert.True(receiptCategory.Enabled);
            }
        }

        [Fact]
        public void EnterInAFilterBoxClearsTheOtherBoxOfItsGrid()
        {
            using (MainForm form = new MainForm())
            {
                TextBox sourceIndex = Reflect.Field<TextBox>(form, "sourceIndexFilterTextBox");
                TextBox targetName = Reflect.Field<TextBox>(form, "targetNameFilterTextBox");
                sourceIndex.Text = "IDX-1";
                targetName.Text = "nazwa";

                // A letter leaves the other box alone. Return clears the other filter box of the
                // same grid: source name clears source index, and target index clears target name.
                Press(form, "sourceNameFilterTextBox_KeyDown", Keys.A);
                Assert.Equal("IDX-1", sourceIndex.Text);

                Press(form, "sourceNameFilterTextBox_KeyDown", Keys.Return);
                Press(form, "targetIndexFilterTextBox_KeyDown", Keys.Return);
                Assert.Equal("", sourceIndex.Text);
                Assert.Equal("", targetName.Text);
            }
        }

        private static KeyEventArgs Press(MainForm form, string handler, Keys keys)
        {
            KeyEventArgs e = new KeyEventArgs(keys);
            Reflect.Call(form, handler, form, e);
            return e;
        }
    }
}
