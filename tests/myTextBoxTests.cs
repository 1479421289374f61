/*
 * Checks which keys myTextBox keeps in each ucValidate mode. A subclass feeds key-down events
 * straight to OnKeyDown and then reads SuppressKeyPress.
 */
using System.Linq;
using System.Windows.Forms;
using WindowsFormsControlLibrary1;
using Xunit;

public class myTextBoxTests
{
    class Box : myTextBox
    {
        /// <summary>For each key, 1 when it is typed and 0 when it is suppressed.</summary>
        public string Typed(params Keys[] keys)
        {
            return string.Concat(keys.Select(key =>
            {
                KeyEventArgs e = new KeyEventArgs(key);
                OnKeyDown(e);
                return e.SuppressKeyPress ? "0" : "1";
            }));
        }
    }

    [Theory]
    [InlineData(ucValidate.Alphabetic, "1001100010")]
    [InlineData(ucValidate.Numeric, "0111101001")]
    [InlineData(ucValidate.Normal, "1111111111")]
    public void Each_mode_types_only_its_keys(ucValidate mode, string typed)
    {
        Ui.Run(() =>
        {
            using (Box box = new Box { _validate = mode })
            {
                // Digit i of the expected string is key i here. Alphabetic keeps A, Space, Back
                // and OemQuotes; Numeric keeps the unshifted digits and periods, Space and Back.
                Assert.Equal(typed, box.Typed(Keys.A, Keys.D1, Keys.OemPeriod, Keys.Space, Keys.Back,
                    Keys.Shift | Keys.D1, Keys.NumPad1, Keys.Shift | Keys.OemPeriod, Keys.OemQuotes, Keys.Decimal));
            }
        });
    }
}
