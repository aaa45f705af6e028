/*
 * Calls Program.Main with command-line arguments and checks what it prints and writes. It covers
 * the host fingerprint file for -c and the update request for a key id the state lists. It also
 * covers the culture name, the usage text and the silence on unknown switches.
 */
using System;
using System.Globalization;
using System.IO;
using Xunit;

namespace SuperMap.License.Tests
{
    public class CommandLineTests
    {
        /// <summary>
        /// Swaps Console.Out for a StringWriter during one Main call. The finally block restores
        /// the old writer even when Main throws.
        /// </summary>
        private static string Run(params string[] args)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Program.Main(args);
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        [Fact]
        public void CreateWritesThisHostsFingerprint()
        {
            string dir = Ui.NewWorkDir();
            string file = Path.Combine(dir, "host.c2v");
            Assert.Equal("Written: " + file + Environment.NewLine, Run("-c", file));
            Assert.Contains("<host_fingerprint", File.ReadAllText(file));
            // This message ends with no newline, unlike the Written line above.
            Assert.Equal("Failed: give the file to write.", Run("-create"));
        }

        [Fact]
        public void CreateByKeyIdWritesTheKeysUpdateRequest()
        {
            string dir = Ui.NewWorkDir();
            string file = Path.Combine(dir, "key.c2v");
            Run("-createbykeyid", file, "333333");
            Assert.Contains("<hasp id=\"333333\"", File.ReadAllText(file));
            Assert.Equal("fail:KeyNotFound", Run("-createbykeyid", file, "999"));
            Assert.Equal("Failed: give the file to write.", Run("-createbykeyid", file));
        }

        [Fact]
        public void CultureInfoAndHelp()
        {
            Assert.Equal(CultureInfo.CurrentCulture.Name + Environment.NewLine, Run("-cultureinfo"));
            string help = Run("-?");
            Assert.StartsWith("Usage:", help);
            Assert.Contains("-help(-?)", help);
            // An unknown switch prints nothing at all.
            Assert.Equal("", Run("-unknown"));
        }
    }
}
