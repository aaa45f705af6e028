// Stand-in for the key runtime (Aladdin.HASP), which drives a protection key and can't be had
// here. It makes this machine's fingerprint and update requests for keys the licence manager
// state lists; every licence operation (login, update, transfer, reading key memory) is refused.
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using SafeNet.Sentinel;

namespace Aladdin.HASP
{
    public enum HaspStatus
    {
        StatusOk = 0,
        LicenceRefused = 1,
        KeyNotFound = 2,
        UnknownFormat = 3
    }

    public enum HaspFileId
    {
        ReadOnly
    }

    public class HaspFeature
    {
        public HaspFeature(int featureId)
        {
        }
    }

    public class HaspFile
    {
        public HaspStatus Read(byte[] data, int offset, int count)
        {
            return HaspStatus.LicenceRefused;
        }
    }

    public class Hasp : IDisposable
    {
        public Hasp()
        {
        }

        public Hasp(HaspFeature feature)
        {
        }

        /// <summary>
        /// Refuses every login whatever the vendor code or scope, where the real runtime logs in to
        /// a key offering the feature.
        /// </summary>
        public HaspStatus Login(string vendorCode)
        {
            return HaspStatus.LicenceRefused;
        }

        public HaspStatus Login(string vendorCode, string scope)
        {
            return HaspStatus.LicenceRefused;
        }

        public HaspFile GetFile(HaspFileId fileId)
        {
            return new HaspFile();
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Refuses every update without reading it and leaves acknowledge unchanged, where the real
        /// runtime applies the update to the key.
        /// </summary>
        public static HaspStatus Update(string update, ref string acknowledge)
        {
            return HaspStatus.LicenceRefused;
        }

        public static HaspStatus Transfer(string action, string scope, string vendorCode, string recipient, ref string info)
        {
            return HaspStatus.LicenceRefused;
        }

        /// <summary>
        /// host_fingerprint: this machine's fingerprint. updateinfo: an update request for the key
        /// the scope names, when the licence manager state lists that key.
        /// </summary>
        public static HaspStatus GetInfo(string scope, string format, string vendorCode, ref string info)
        {
            // Answers only the host_fingerprint and updateinfo formats and gives UnknownFormat for
            // any other, where the real runtime knows more formats.
            XmlDocument formatDocument = LicenseManagerState.Parse(format);
            string kind = formatDocument == null ? null : formatDocument.DocumentElement.GetAttribute("format");
            string host = Dns.GetHostName();
            if (kind == "host_fingerprint")
            {
                string machine = host + string.Join(",", NetworkInterface.GetAllNetworkInterfaces()
                    .Select(n => n.GetPhysicalAddress().ToString()).OrderBy(a => a));
                string fingerprint;
                using (SHA256 sha = SHA256.Create())
                {
                    fingerprint = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(machine)));
                }
                info = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?><hasp_info><host_fingerprint hostname=\""
                    + SecurityElement.Escape(host) + "\">" + fingerprint + "</host_fingerprint></hasp_info>";
                return HaspStatus.StatusOk;
            }
            if (kind != "updateinfo")
            {
                return HaspStatus.UnknownFormat;
            }
            XmlDocument scopeDocument = LicenseManagerState.Parse(scope);
            XmlNode keyId = scopeDocument == null ? null : scopeDocument.SelectSingleNode("haspscope/hasp/@id");
            XmlDocument state = LicenseManagerState.Load();
            if (keyId == null || state == null || !state.DocumentElement.SelectNodes("hasp/haspid").Cast<XmlNode>().Any(n => n.InnerText == keyId.Value))
            {
                return HaspStatus.KeyNotFound;
            }
            info = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?><hasp_info><update_request hostname=\""
                + SecurityElement.Escape(host) + "\" time=\"" + DateTime.UtcNow.ToString("s") + "\"><hasp id=\""
                + SecurityElement.Escape(keyId.Value) + "\" /></update_request></hasp_info>";
            return HaspStatus.StatusOk;
        }
    }
}
