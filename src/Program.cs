using System;
using System.Windows.Forms;

namespace ArduinoFontEditor
{
    static class Program
    {
        /// <summary>
        /// No argument: the Create-new-font dialog; on Create, one line with what it hands its
        /// caller. Argument "test": the move-symbol test window.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();

            if (args.Length > 0 && args[0] == "test")
            {
                Application.Run(new FormTestMoveSymbol());
                return;
            }

            FormCreateFont f = new FormCreateFont();
            if (f.ShowDialog() == DialogResult.OK)
            {
                Console.WriteLine(f.fntName + "; " + f.fntDescr + "; start " + f.fntStart + ", lenght " + f.fntLenght +
                    "; " + f.symbPixelsX + "x" + f.symbPixelsY + ", mode " + f.sMode);
            }
        }
    }
}
