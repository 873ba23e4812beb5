/*
 * What the plugin's forms share: the forms to translate, and the debug lines a user sees on the
 * console of the program that runs the plugin.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        public static readonly List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string category)
        {
            Console.WriteLine("{0:HH:mm:ss} [{1}] {2}", DateTime.Now, category, message);
        }
    }
}
