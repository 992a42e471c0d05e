using System;
using System.Windows.Forms;

namespace Advanced_Library
{
    /// <summary>
    /// Helper class to find out which messages are sent to the application.
    /// </summary>
    public class MyMessageFilter : IMessageFilter
    {
        /// <summary>
        /// Writes every message number to the console and returns false, so each message still
        /// reaches its control.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            Console.WriteLine(m.Msg);
            return false;
        }
    }
}
