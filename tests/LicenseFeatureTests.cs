/*
 * Checks how LicenseFeature turns one feature XML element, or a user licence file, into a display
 * row, and what it records in FeatureInfoControl's static key tables and counters. Feature builds
 * the XML from a fixed template with a few parts varied. Read resets every static registry before
 * each parse, so values asserted after a Read come from that one feature alone. The licence-file
 * test calls FromLic7C directly and resets its counter itself.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace SuperMap.License.Tests
{
    public class LicenseFeatureTests
    {
        /// <summary>
        /// Builds one feature element whose four state flags start at 0; flags is a comma list of
        /// flags to set to 1, so "unusable,expired" gives
        /// &lt;expired&gt;1&lt;/expired&gt;&lt;unusable&gt;1&lt;/unusable&gt;. The key ID is always
        /// 900, the login limit -1 and the login count 2, which the capacity assertions rely on.
        /// </summary>
        private static string Feature(string typename = "SL-AdminMode", string restrictions = "<license_type>perpetual</license_type>",
            string flags = "", string vendor = "Vendor", string featureId = "10001", string local = "Local")
        {
            string state = "<disabled>0</disabled><expired>0</expired><unusable>0</unusable><locked>0</locked>";
            foreach (string flag in flags.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Matching "<name>0<" flips only the named tag's value; an unknown or repeated
                // name finds nothing to replace.
                state = state.Replace("<" + flag + ">0<", "<" + flag + ">1<");
            }
            return "<feature><vendorname>" + vendor + "</vendorname><featureid>" + featureId + "</featureid><featurename>F</featurename>"
                + state + "<haspid>900</haspid><licenserestrictions>" + restrictions + "</licenserestrictions>"
                + "<loginlimit>-1</loginlimit><logincount>2</logincount><detachable>0</detachable><detachedcount>3</detachedcount>"
                + "<productname>P</productname><typename>" + typename + "</typename><localname>" + local + "</localname>"
                + "<local>remote.example</local><productid>77</productid></feature>";
        }

        /// <summary>
        /// FormXml adds to these statics, so without this reset a list or counter would keep
        /// entries from an earlier Read and the exact-count assertions would fail.
        /// </summary>
        private static LicenseFeature Read(string xml)
        {
            FeatureInfoControl.g_dicHaspKeyType = new Dictionary<string, KeyType>();
            FeatureInfoControl.g_dicHaspKeyUserCompany = new Dictionary<string, string>();
            FeatureInfoControl.g_localHWKeyList.Clear();
            FeatureInfoControl.g_netKeyList.Clear();
            FeatureInfoControl.g_OfficalFeatureCount = 0;
            FeatureInfoControl.g_TrialLicUseingCount = 0;
            FeatureInfoControl.g_TrialLicNotStartCount = 0;
            FeatureInfoControl.g_TrialLicUnusableCount = 0;
            return LicenseFeature.FormXml(xml, new ProductList());
        }

        [Fact]
        public void KeyFeatureTypeAndKeyKind()
        {
            // With this vendor name no row is made at all.
            Assert.Null(Read(Feature(vendor: "Vendor Master")));

            LicenseFeature feature = Read(Feature());
            Assert.Equal("iObjectsCoreDevelop", feature.Name);
            Assert.Equal("Formal", feature.Type);
            Assert.Equal("Permanent", feature.StartEndTime);
            // A login limit of -1 is shown as unlimited seats, and the login count 2 as the number
            // in use.
            Assert.Equal("Seats: Unlimited\r\nIn use: 2", feature.Capacity);
            // The template marks the feature not detachable, so its detached count of 3 is not
            // shown.
            Assert.Equal("", feature.DetachedCount);
            Assert.Equal(KeyType.SoftOffical, FeatureInfoControl.g_dicHaspKeyType["900"]);
            Assert.Empty(FeatureInfoControl.g_localHWKeyList);

            // A trial licence on a locked key counts as formal.
            Assert.Equal("Formal", Read(Feature(restrictions: "<license_type>trial</license_type>", flags: "locked")).Type);
            // Read set the counter to 0 first, so this one feature is the only formal one counted.
            Assert.Equal(1, FeatureInfoControl.g_OfficalFeatureCount);

            // A hardware type name with the local name "Local" puts key 900 in the local hardware
            // list.
            Read(Feature(typename: "HL Max"));
            Assert.Equal(new[] { "900" }, FeatureInfoControl.g_localHWKeyList);
            // With the local name "server" the same key is recorded as a network key; the local
            // list is empty because Read cleared it.
            LicenseFeature remote = Read(Feature(typename: "HL NetTime", local: "server"));
            Assert.Equal(KeyType.HardNet, FeatureInfoControl.g_dicHaspKeyType["900"]);
            Assert.Equal(new[] { "900" }, FeatureInfoControl.g_netKeyList);
            Assert.Empty(FeatureInfoControl.g_localHWKeyList);

            // Feature 0 gives no row, but its key is still recorded.
            Assert.Null(Read(Feature(featureId: "0", typename: "SL-UserMode", restrictions: "<license_type>trial</license_type>")));
            Assert.Equal(KeyType.SoftTrial, FeatureInfoControl.g_dicHaspKeyType["900"]);
        }

        [Fact]
        public void PeriodsAndStatus()
        {
            // total_time is in seconds: 864000 / 86400 = 10 days. time_start 86400 is one day
            // after the Unix epoch, 1970-01-02, and the end is ten days on, 1970-01-12, formatted
            // in the current culture's long date.
            LicenseFeature started = Read(Feature(restrictions: "<license_type>trial</license_type><total_time>864000</total_time><time_start>86400</time_start>"));
            Assert.Equal("Trial", started.Type);
            Assert.Equal(string.Format("Term: 10 days\r\nStart: {0}\r\nEnd: {1}\r\n",
                new DateTime(1970, 1, 2).ToLongDateString(), new DateTime(1970, 1, 12).ToLongDateString()), started.StartEndTime);
            Assert.Equal(1, FeatureInfoControl.g_TrialLicUseingCount);

            // A start of 0 means the trial has not begun: the term is still shown and the
            // not-started counter reaches 1.
            Assert.Equal("Term: 10 days\r\nNot started", Read(Feature(restrictions: "<license_type>trial</license_type><total_time>864000</total_time><time_start>0</time_start>")).StartEndTime);
            Assert.Equal(1, FeatureInfoControl.g_TrialLicNotStartCount);
            // A total_time that does not parse is shown as Unknown instead of failing the read.
            Assert.Equal("Term: Unknown days\r\nNot started", Read(Feature(restrictions: "<license_type>trial</license_type><total_time>x</total_time><time_start>0</time_start>")).StartEndTime);
            Assert.Null(Read(Feature(restrictions: "<license_type>trial</license_type><total_time>864000</total_time><time_start>86400</time_start>", flags: "expired")).StartEndTime);

            // exp_date is shown 8 hours later.
            Assert.Equal("End: " + new DateTime(1970, 1, 2).ToLongDateString(), Read(Feature(restrictions: "<license_type>executions</license_type><exp_date>72000</exp_date>")).StartEndTime);

            // Disabled wins over unusable and expired, unusable with expired reads as a time
            // error, and expired alone reads as Expired.
            Assert.Equal("Disabled", Read(Feature(flags: "disabled,unusable,expired")).Capacity);
            Assert.Equal("Time error", Read(Feature(flags: "unusable,expired")).Capacity);
            Assert.Equal("Expired", Read(Feature(flags: "expired")).Capacity);
            // Each Read resets the counter, so only the last expired feature is counted here.
            Assert.Equal(1, FeatureInfoControl.g_TrialLicUnusableCount);
        }

        /// <summary>
        /// Builds a user licence file with the given mode, yyyyMMdd start and end dates, and two
        /// feature IDs, 10001 and 10002.
        /// </summary>
        private static string Lic9d(string mode, string start, string end)
        {
            return "<supermap_license><signature>S</signature><licmode>" + mode + "</licmode><start>" + start + "</start><end>" + end
                + "</end><user>U</user><company>C</company><feature><id>10001</id></feature><feature><id>10002</id></feature></supermap_license>";
        }

        [Fact]
        public void UserLicenceFiles()
        {
            // The formal period runs from today to tomorrow whenever the test is run.
            string today = DateTime.Now.ToString("yyyyMMdd");
            string tomorrow = DateTime.Now.AddDays(1).ToString("yyyyMMdd");
            // FromLic7C does not go through Read, so the counter it updates is reset here.
            FeatureInfoControl.g_TrialLicUseingCount = 0;
            // Mode 2 is read as a trial: the whole file becomes one row named from the resources,
            // and a period long past gives a time error with 0 days left.
            List<LicenseFeature> trial = LicenseFeature.FromLic7C(Lic9d("2", "20200101", "20200201"));
            LicenseFeature single = Assert.Single(trial);
            Assert.Equal(Properties.Resources.SuperMapUserLicense, single.Name);
            Assert.Equal("Trial", single.Type);
            Assert.Equal("Time error", single.Capacity);
            Assert.Equal(1, FeatureInfoControl.g_TrialLicUseingCount);
            Assert.Equal(0, FeatureInfoControl.g_TrialLicDayLift);

            // Mode 1 gives one row per feature ID, named by product, each shown as single user
            // under key 65400.
            List<LicenseFeature> formal = LicenseFeature.FromLic7C(Lic9d("1", today, tomorrow));
            Assert.Equal(new[] { "iObjectsCoreDevelop", "iObjectsCoreRuntime" }, formal.ConvertAll(f => f.Name));
            Assert.All(formal, f => Assert.Equal("Single user", f.Capacity));
            Assert.All(formal, f => Assert.Equal("65400", f.HaspKey));
            // A period that ends today is still reported as a time error.
            Assert.Equal("Time error", LicenseFeature.FromLic7C(Lic9d("1", "20200101", today))[0].Capacity);
        }
    }
}
