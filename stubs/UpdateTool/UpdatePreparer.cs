// Stand-in for the update tool that Updater loads and launches, which can't be had here.
// GetLastestVersion reads the newest version from latest-version.txt beside this tool: no file
// means the update server is out of reach (null); a version not newer than the given one means
// no update (""); else the newer version. Run with "/p PATH" it prints what it was asked to
// update and exits.
using System;
using System.IO;

namespace SuperMap.Update
{
    public class UpdatePreparer
    {
        public static string GetLastestVersion(int product, string currentVersion)
        {
            string file = Path.Combine(Path.GetDirectoryName(typeof(UpdatePreparer).Assembly.Location), "latest-version.txt");
            if (!File.Exists(file))
            {
                return null;
            }
            string latest = File.ReadAllText(file).Trim();
            return new Version(latest) > new Version(currentVersion) ? latest : "";
        }

        public static void Main(string[] args)
        {
            if (args.Length == 2 && args[0] == "/p")
            {
                Console.WriteLine("Update requested for " + args[1]);
            }
        }
    }
}
