// Part of the stand-ins for the key runtime and the licence manager (see Hasp.cs, AdminApi.cs):
// the licence manager's state, an XML file named by the environment variable
// LICENSE_MANAGER_STATE that holds an <admin_response> with the feature, session, product,
// detached, hasp, config and license_manager elements the licence manager would report.
using System;
using System.Xml;

namespace SafeNet.Sentinel
{
    internal static class LicenseManagerState
    {
        private static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("LICENSE_MANAGER_STATE"); }
        }

        /// <summary>The state as it is now on disk, or null when it can't be read.</summary>
        internal static XmlDocument Load()
        {
            XmlDocument state;
            try
            {
                state = Parse(System.IO.File.ReadAllText(FilePath));
            }
            catch (Exception)
            {
                return null;
            }
            return state != null && state.DocumentElement.Name == "admin_response" ? state : null;
        }

        internal static void Save(XmlDocument state)
        {
            state.Save(FilePath);
        }

        /// <summary>Parses a request or file; null when it is not well-formed XML.</summary>
        internal static XmlDocument Parse(string xml)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.LoadXml(xml);
                return document;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
