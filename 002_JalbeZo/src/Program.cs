/*
 * Entry point: it reads the "JalbeZo" connection string into PublicVariables, then runs LoginForm
 * as the main form, whose closing ends the program.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using JalbeZo.Core;

namespace JalbeZo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            PublicVariables.ConnectionString = ConfigurationManager.ConnectionStrings["JalbeZo"].ConnectionString;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LoginForm());
        }
    }
}
