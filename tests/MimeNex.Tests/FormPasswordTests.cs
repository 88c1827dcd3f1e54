/*
 * Drives the PIN dialog's entry box with raised key events and checks that Home on an empty PIN,
 * and a second Shown after the digits were left in, leave the expected text.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MimeNex.Tests
{
    public class FormPasswordTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets a fresh dialog, and Dispose
        /// disposes it.
        /// </summary>
        private readonly Form_Password form = new Form_Password(new Class_SetupDataHandler());
        private readonly TextBox entry;

        public FormPasswordTests()
        {
            entry = (TextBox)form.Controls.Find("textBox_EntryCode", true)[0];
            // Shown is raised once here, so every test starts from the dialog as just opened.
            Ui.Raise(form, "OnShown", EventArgs.Empty);
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Characters such as digits and '\b' for Backspace go in as KeyPress.
        /// </summary>
        private void Type(char key)
        {
            Ui.Raise(entry, "OnKeyPress", new KeyPressEventArgs(key));
        }

        /// <summary>
        /// Keys that are not characters, such as Home, go in as PreviewKeyDown.
        /// </summary>
        private void Press(Keys key)
        {
            Ui.Raise(entry, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(key));
        }

        [Fact]
        public void Home_On_An_Empty_Pin_Then_A_Digit_Then_Backspace_Leaves_An_Empty_Pin()
        {
            Press(Keys.Home);
            Type('5');
            Type('\b');

            Assert.Equal("", entry.Text);
        }

        [Fact]
        public void Showing_The_Dialog_Again_After_It_Was_Closed_Starts_With_An_Empty_Pin()
        {
            Type('1');
            Type('2');
            Type('3');
            // Closed with the window's X: neither Enter nor Esc cleared the digits.
            Ui.Raise(form, "OnShown", EventArgs.Empty);

            // Had the second Shown kept "123", Backspace and then 7 would give "127" rather than
            // "7".
            Type('\b');
            Type('7');

            Assert.Equal("7", entry.Text);
        }
    }
}
