using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        /// <summary>
        /// The open forms that take a translation; each form adds itself.
        /// </summary>
        public static List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string category)
        {
            Console.WriteLine("[" + category + "] " + message);
        }
    }
}
