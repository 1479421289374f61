/*
 * Example: a form with one myTextBox for each mode, each labelled with its mode; type into each to
 * see which keys it keeps.
 */
using System;
using System.Windows.Forms;
using WindowsFormsControlLibrary1;

namespace example
{
    static class Program
    {
        static void Main()
        {
            Form form = new Form { Text = "myTextBox example", ClientSize = new System.Drawing.Size(300, 110) };
            int top = 10;
            foreach (ucValidate mode in Enum.GetValues(typeof(ucValidate)))
            {
                form.Controls.Add(new Label { Text = mode.ToString(), Left = 10, Top = top + 3, Width = 80 });
                form.Controls.Add(new myTextBox { _validate = mode, Name = mode.ToString(), Left = 100, Top = top, Width = 180 });
                top += 32;
            }
            Application.Run(form);
        }
    }
}
