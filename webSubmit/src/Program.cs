/*
 * Starts the program by running the ripper form's message loop.
 */
using System.Windows.Forms;

namespace webSubmit
{
    static class Program
    {
        static void Main()
        {
            Application.Run(new ripper());
        }
    }
}
