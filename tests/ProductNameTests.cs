/*
 * Checks how Toolkit.Download_ReadDefine fills the product name table. The site's names are saved
 * under Define as <version>.inf. A cached file of the same version is read in place of the site's
 * names, and a newer version replaces the cache. A Define.inf beside the program overrides both,
 * even when the site cannot be reached. The cache folder and override file are removed before and
 * after, so runs do not share them.
 */
using System;
using System.IO;
using Xunit;

namespace SuperMap.License.Tests
{
    public class ProductNameTests
    {
        [Fact]
        public void NamesAreDownloadedCachedReplacedAndOverridden()
        {
            string defineDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Define");
            string defineInf = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Define.inf");
            if (Directory.Exists(defineDir))
            {
                Directory.Delete(defineDir, true);
            }
            File.Delete(defineInf);
            try
            {
                using (SiteProxy site = new SiteProxy("3\n70001=Extra module\n70002=Other module"))
                {
                    Toolkit.Download_ReadDefine();
                    Assert.Equal("Extra module", Toolkit.GetProductName("70001"));
                    // The first line of the reply names the cache file as its version; the
                    // remaining lines are saved as its contents.
                    Assert.Equal("70001=Extra module\n70002=Other module\n", File.ReadAllText(Path.Combine(defineDir, "3.inf")).Replace("\r", ""));

                    // Same version: the cached file is read, not the site's names.
                    File.WriteAllText(Path.Combine(defineDir, "3.inf"), "70001=Cached module\n");
                    // Writing DataFile changes what the proxy serves on the next download.
                    File.WriteAllText(site.DataFile, "3\n70001=Site module");
                    Toolkit.Download_ReadDefine();
                    Assert.Equal("Cached module", Toolkit.GetProductName("70001"));

                    File.WriteAllText(site.DataFile, "4\n70001=Newer module");
                    Toolkit.Download_ReadDefine();
                    Assert.Equal("Newer module", Toolkit.GetProductName("70001"));
                    // Only the newest version's file is kept.
                    Assert.Equal(new[] { Path.Combine(defineDir, "4.inf") }, Directory.GetFiles(defineDir));

                    // Spaces around key and value are trimmed, and a line with two equals signs
                    // does not stop the rest from loading.
                    File.WriteAllText(defineInf, "70001=Local module\n70002 = Trimmed module\na=b=c\n");
                    Toolkit.Download_ReadDefine();
                    Assert.Equal("Local module", Toolkit.GetProductName("70001"));
                    Assert.Equal("Trimmed module", Toolkit.GetProductName("70002"));
                }
                using (new SiteProxy(null))
                {
                    File.WriteAllText(defineInf, "70001=Offline module\n");
                    Toolkit.Download_ReadDefine();
                    Assert.Equal("Offline module", Toolkit.GetProductName("70001"));
                    // Without the site, Define.inf still applies and the cached file is left
                    // alone.
                    Assert.Equal(new[] { Path.Combine(defineDir, "4.inf") }, Directory.GetFiles(defineDir));
                }
            }
            finally
            {
                Directory.Delete(defineDir, true);
                File.Delete(defineInf);
            }
        }
    }
}
