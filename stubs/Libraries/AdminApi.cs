// Stand-in for the licence manager's admin interface (SafeNet.Sentinel), which can't be had
// here. It answers from the state file that LicenseManagerState reads instead of a service.
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SafeNet.Sentinel
{
    public enum AdminStatus
    {
        OK,
        LmNotFound,
        LmTooOld,
        BadParameters,
        DotNetDllBroken,
        ConnectMissing,
        BadValue
    }

    public class AdminApi
    {
        /// <summary>Host, port and password name the service; the stand-in reads the state file.</summary>
        public AdminApi(string host, int port, string password)
        {
        }

        public AdminStatus connect()
        {
            return LicenseManagerState.Load() == null ? AdminStatus.LmNotFound : AdminStatus.OK;
        }

        /// <summary>
        /// Answers the state's elements of the kind the query names (detached ones of the product
        /// in the scope only), or deletes the session whose sessionaccid follows "0x".
        /// </summary>
        public AdminStatus adminGet(string scope, string query, ref string result)
        {
            XmlDocument state = LicenseManagerState.Load();
            if (state == null)
            {
                return AdminStatus.LmNotFound;
            }
            XmlDocument request = LicenseManagerState.Parse(query);
            XmlNode kind = request == null ? null : request.SelectSingleNode("admin/*");
            if (kind == null)
            {
                return AdminStatus.BadParameters;
            }
            XmlDocument response = LicenseManagerState.Parse("<admin_response/>");
            if (kind.Name == "deletesession")
            {
                XmlNode id = kind.SelectSingleNode("session/@id");
                XmlNode session = state.DocumentElement.SelectNodes("session").Cast<XmlNode>().FirstOrDefault(
                    s => id != null && "0x" + s.SelectSingleNode("sessionaccid").InnerText == id.Value);
                if (session == null)
                {
                    return AdminStatus.BadParameters;
                }
                state.DocumentElement.RemoveChild(session);
                LicenseManagerState.Save(state);
            }
            else
            {
                XmlDocument scopeDocument = LicenseManagerState.Parse(scope);
                XmlNode product = scopeDocument == null ? null : scopeDocument.SelectSingleNode("haspscope/product/@id");
                foreach (XmlNode element in state.DocumentElement.SelectNodes(kind.Name))
                {
                    XmlNode productId = element.SelectSingleNode("productid");
                    if (kind.Name == "detached" && product != null && (productId == null || productId.InnerText != product.Value))
                    {
                        continue;
                    }
                    response.DocumentElement.AppendChild(response.ImportNode(element, true));
                }
            }
            result = response.OuterXml;
            return AdminStatus.OK;
        }

        /// <summary>
        /// Applies a config in order: "Ns_clear" empties the entries named N, which are then
        /// appended; any other value replaces the one of its name; writeconfig saves the state.
        /// </summary>
        public AdminStatus adminSet(string config, ref string result)
        {
            XmlDocument state = LicenseManagerState.Load();
            if (state == null)
            {
                return AdminStatus.LmNotFound;
            }
            XmlDocument request = LicenseManagerState.Parse(config);
            if (request == null || request.DocumentElement.Name != "config")
            {
                return AdminStatus.BadParameters;
            }
            XmlNode stateConfig = state.DocumentElement.SelectSingleNode("config")
                ?? state.DocumentElement.AppendChild(state.CreateElement("config"));
            List<string> lists = new List<string>();
            bool write = false;
            foreach (XmlNode element in request.DocumentElement.SelectNodes("*"))
            {
                if (element.Name == "writeconfig")
                {
                    write = true;
                }
                else if (element.Name.EndsWith("s_clear"))
                {
                    string name = element.Name.Substring(0, element.Name.Length - "s_clear".Length);
                    lists.Add(name);
                    foreach (XmlNode old in stateConfig.SelectNodes(name))
                    {
                        stateConfig.RemoveChild(old);
                    }
                }
                else
                {
                    XmlNode old = lists.Contains(element.Name) ? null : stateConfig.SelectSingleNode(element.Name);
                    XmlNode value = state.ImportNode(element, true);
                    if (old == null)
                    {
                        stateConfig.AppendChild(value);
                    }
                    else
                    {
                        stateConfig.ReplaceChild(value, old);
                    }
                }
            }
            if (write)
            {
                LicenseManagerState.Save(state);
            }
            result = "<admin_response/>";
            return AdminStatus.OK;
        }
    }
}
