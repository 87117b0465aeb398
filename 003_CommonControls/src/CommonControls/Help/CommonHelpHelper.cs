/*
 * Opens a compiled help file through Windows Forms help, but only if the file exists, and ignores
 * any exception raised while opening it.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Forms;

namespace CommonControls.Help
{
    public class CommonHelpHelper
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ShowHelp(string chmFile)
        {
            try
            {
                if (File.Exists(chmFile))
                {
                    // A form that is never shown, with its handle created, serves as the parent
                    // control that the help call requires.
                    Form UIThreadMarshaller = new Form();
                    UIThreadMarshaller.CreateControl();
                    System.Windows.Forms.Help.ShowHelp(UIThreadMarshaller, chmFile);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
