using System;
using System.Linq;
using System.Windows.Forms;

namespace WindowsFormsControlLibrary1
{
    //This validation handles the following conditions
    //1. This will only allow alphabets if the "Alphabetic" feature is set.
    //2. This will only allow numeric values if the "numeric" feature is set.
    //3, This will allow all entry if the validation is left to "normal".

    public enum ucValidate { Normal, Alphabetic, Numeric };
    public class myTextBox : TextBox
    {
        ucValidate validate;
        public ucValidate _validate { get { return validate; } set { validate = value; } }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public myTextBox()
        {
            InitializeComponent();
        }
        protected bool isAlpha(char letter)
        {
            string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz' ";
            return alphabet.Contains(letter);

        }
        protected bool isNumeric(char number)
        {
            string num = "01234567890. ";
            return num.Contains(number);

        }
        /// <summary>
        /// Only Alphabetic and Numeric filter keys. In Normal mode SuppressKeyPress is never set
        /// here, so every key passes through.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            Boolean result;
            // KeyData is compared as a whole, so Back or Delete held with a modifier key does not
            // match here and is filtered like any other key.
            if (e.KeyData == Keys.Back || e.KeyData == Keys.Delete)
            {
                e.SuppressKeyPress = false;
            }
            else
            {
                if (_validate == ucValidate.Alphabetic)
                {
                    // Letter key codes in Keys equal the uppercase character codes (Keys.A is 65,
                    // 'A'), so letter keys match the alphabet; the cast drops KeyData's modifier
                    // bits, so a letter held with Shift matches too. The apostrophe key
                    // (Keys.OemQuotes) is mapped by hand, and codes above Keys.Z, such as the
                    // keypad's, are no letters.
                    if (e.KeyData == Keys.OemQuotes)
                    {
                        result = isAlpha('\'');
                    }
                    else
                    {
                        result = e.KeyCode <= Keys.Z && isAlpha((char)e.KeyData);
                    }
                    if (!result)
                    {
                        e.SuppressKeyPress = true;
                    }
                    else
                    {
                        e.SuppressKeyPress = false;
                    }
                }
                else if (_validate == ucValidate.Numeric)
                {
                    // Keys.OemPeriod, the keypad's Keys.Decimal and its digits NumPad0 to NumPad9 do
                    // not cast to '.' or '0' to '9', so they are mapped here by hand. KeyData is
                    // compared whole, so these keys held with Shift do not match.
                    if (e.KeyData == Keys.OemPeriod || e.KeyData == Keys.Decimal)
                    {
                        result = isNumeric('.');
                    }
                    else if (e.KeyData >= Keys.NumPad0 && e.KeyData <= Keys.NumPad9)
                    {
                        result = isNumeric((char)('0' + (e.KeyData - Keys.NumPad0)));
                    }
                    else
                    {
                        // Top-row digit keys D0 to D9 have codes 48 to 57, the same as '0' to '9',
                        // and Space (32) equals ' ', so the cast matches the allowed set. The cast
                        // would drop modifier bits, and Shift with a digit types a symbol, so a key
                        // held with a modifier does not match.
                        result = e.Modifiers == Keys.None && isNumeric((char)e.KeyData);
                    }
                    if (!result)
                    {
                        e.SuppressKeyPress = true;
                    }
                    else
                    {
                        e.SuppressKeyPress = false;
                    }
                }
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // myTextBox
            // 
            this.Name = "myTextBox";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
