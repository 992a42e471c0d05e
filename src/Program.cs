/*
 * Enforces a beta expiry and then starts one of three modes chosen from the command-line
 * arguments. Main exits once the clock is past EXPIRATIONDATE, and warns when that date is less
 * than a month away; the argument "override_expiration" skips both checks. It then sends Trace
 * output to a log file in the temp folder named for the mode. Finally it runs the message loop
 * with a BackgroundIndexer, a RuntimeInstallationHelper or a Form1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace Advanced_Library
{
    static class Program
    {
        /// <summary>
        /// Built with no time part, so it is midnight at the start of that day, and any moment of
        /// that day already counts as past it.
        /// </summary>
        static DateTime EXPIRATIONDATE = new DateTime(2012, 12, 31);
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            DateTime now = DateTime.Now;
            // CompareTo above zero means strictly later. The argument must match
            // "override_expiration" exactly, because List.Contains compares whole strings.
            if(now.CompareTo(EXPIRATIONDATE)>0 && !new List<string>(args).Contains("override_expiration"))
            {
                MessageBox.Show("Sorry, this Advanced Library Beta expired on " + EXPIRATIONDATE.ToString()
                    + ". Please download a newer beta from http://downloads.example/library.");
                return;
            }
            now = DateTime.Now;
            // Shifting the clock one month ahead makes this warning appear on every start during
            // the last month before expiry, while the program still runs.
            now = now.AddMonths(1);
            if (now.CompareTo(EXPIRATIONDATE) > 0 && !new List<string>(args).Contains("override_expiration"))
            {
                MessageBox.Show("This Version of Advanced Library will expire on " + EXPIRATIONDATE.ToString()
                    + ". Please download a newer beta from http://downloads.example/library.");
            }
            // Write Log
            DefaultTraceListener traceWriter = new DefaultTraceListener();
            Application.EnableVisualStyles();
            List<string> largs = new List<string>(args);
            // "-fileindexer" is tested first, so if both mode arguments are given the indexer mode
            // wins.
            if (largs.Contains("-fileindexer"))
            {
                traceWriter.LogFileName = Path.Combine(Path.GetTempPath(), "AL_fileindexer_log.txt");
                Trace.Listeners.Add(traceWriter);
                // AutoFlush writes each Trace line to the log file at once rather than buffering
                // it.
                Trace.AutoFlush = true;
                Trace.WriteLine("-----------------------");
                // An ApplicationContext built with a form ends the message loop when that form
                // closes, which returns from Main.
                Application.Run(new ApplicationContext(new BackgroundIndexer()));
            }
            else if (largs.Contains("-installhelper"))
            {
                traceWriter.LogFileName = Path.Combine(Path.GetTempPath(), "AL_installhelper_log.txt");
                Trace.Listeners.Add(traceWriter);
                Trace.AutoFlush = true;
                Trace.WriteLine("-----------------------");
                Application.Run(new ApplicationContext(new RuntimeInstallationHelper()));
            }
            else
            {
                traceWriter.LogFileName = Path.Combine(Path.GetTempPath(), "AL_log.txt");
                Trace.Listeners.Add(traceWriter);
                Trace.AutoFlush = true;
                Trace.WriteLine("-----------------------");
                Application.Run(new ApplicationContext(new Form1()));
            }
        }
    }
}
