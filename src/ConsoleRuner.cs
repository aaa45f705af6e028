/*
 * Dispatches command-line switches through a handler table filled in the static constructor: run
 * looks up the switch text and passes args to the matching handler. The two create handlers ask
 * HaspAPI for host information, write it to the file named by args[0], and print either a success
 * message with the path or the returned error.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace SuperMap.License
{
    public class ConsoleRuner
    {
        private delegate void RunHandler(string[] args);

        /// <summary>
        /// Keys match exactly and case-sensitively, so "-C" finds no handler; "-create" and "-c"
        /// share one handler, as do "-help" and "-?".
        /// </summary>
        private static Dictionary<string, RunHandler> g_RunHandlerDic;

        static ConsoleRuner()
        {
            g_RunHandlerDic = new Dictionary<string, RunHandler>();
            g_RunHandlerDic.Add("-create", new RunHandler(createC2VFile));
            g_RunHandlerDic.Add("-c", new RunHandler(createC2VFile));
            g_RunHandlerDic.Add("-createbykeyid", new RunHandler(createC2VFileKeyID));
            g_RunHandlerDic.Add("-?", new RunHandler(showHelp));
            g_RunHandlerDic.Add("-cultureinfo", new RunHandler(GetCultureInfo));
            g_RunHandlerDic.Add("-help", new RunHandler(showHelp));
        }

        private static void GetCultureInfo(string[] args)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Toolkit.ConsoleWrite(culture.Name);
        }

        private static void showHelp(string[] args)
        {
            Toolkit.ConsoleWrite(Toolkit.GetResource("cmdtip"));
            Toolkit.ConsoleWrite("-create(-c) newc2vfile \t\t " + Toolkit.GetResource("createc2v"));
            Toolkit.ConsoleWrite("-help(-?) \t\t\t " + Toolkit.GetResource("help"));
        }

        public static void run(string task, string[] args)
        {
            // An unknown switch is ignored with no message or help output.
            if (g_RunHandlerDic.ContainsKey(task))
            {
                RunHandler handler = g_RunHandlerDic[task];
                handler.Invoke(args);
            }
        }

        private static void createC2VFile(string[] args)
        {
            string hostInfo;
            string error = string.Empty;
            // args[0] is the output path; without it nothing is written and the failure text is
            // printed.
            if (args == null || args.Length < 1)
            {
                Console.Write(Toolkit.GetResource("createc2vfail"));
                return;
            }
            if (HaspAPI.GetHostInfo(out hostInfo, ref error))
            {
                // Creates or overwrites the file at args[0] with the host information text.
                using (StreamWriter writer = new StreamWriter(args[0]))
                {
                    writer.Write(hostInfo);
                    writer.Close();
                    writer.Dispose();
                }
                Toolkit.ConsoleWrite(Toolkit.GetResource("createc2vok") + args[0]);
                return;
            }
            // Printed without a trailing newline; error holds the text HaspAPI set when it
            // returned false.
            Console.Write("fail:" + error);
        }

        private static void createC2VFileKeyID(string[] args)
        {
            string hostInfo;
            string error = string.Empty;
            // Needs two arguments: args[0] is the output path and args[1] is the key id passed to
            // GetHostInfoByKeyID.
            if (args == null || args.Length < 2)
            {
                Console.Write(Toolkit.GetResource("createc2vfail"));
                return;
            }
            if (HaspAPI.GetHostInfoByKeyID(out hostInfo, ref error, args[1]))
            {
                using (StreamWriter writer = new StreamWriter(args[0]))
                {
                    writer.Write(hostInfo);
                    writer.Close();
                    writer.Dispose();
                }
                Toolkit.ConsoleWrite(Toolkit.GetResource("createc2vok") + args[0]);
                return;
            }
            Console.Write("fail:" + error);
        }
    }
}
