using System;
using System.IO;
using SafeNet.Sentinel;

namespace SuperMap.License
{
    internal class AdminAPIWrap
    {
        private static AdminApi g_adminApi;

        internal static readonly string Scope;
        internal static readonly string GetAllFeature;
        internal static readonly string GetAllSession;
        internal static readonly string GetLMData;
        internal static readonly string GetAllDetachInfo;
        internal static readonly string GetAllProductInfo;
        internal static readonly string GetAllHaspInfo;
        internal static readonly string GetAllDetached;
        internal static readonly string GetServerStatus;
        internal static readonly string DeleteSession;

        static AdminAPIWrap()
        {
            Scope = "<haspscope> <vendor id=\"YOUR_VENDOR_ID\" /></haspscope>";
            // Element name "*" asks for every field of a section, whereas GetAllDetachInfo names
            // the six product fields it needs.
            GetAllFeature = "<admin>  <feature>    <element name=\"*\" />  </feature></admin>";
            GetAllSession = "<admin><session><element name=\"*\" /></session></admin>";
            GetLMData = "<admin><license_manager><element name=\"*\" /></license_manager></admin>";
            GetAllDetachInfo = "<admin>  <product>    <element name=\"detachable\" />    <element name=\"productid\" />    <element name=\"productname\" />    <element name=\"maxseats\" />    <element name=\"seatsfree\" />    <element name=\"detachedcount\" />  </product></admin>";
            GetAllProductInfo = "<admin>  <product>    <element name=\"*\" />  </product></admin>";
            GetAllHaspInfo = "<admin>  <hasp>    <element name=\"*\" />  </hasp></admin>";
            GetAllDetached = "<admin>  <detached>    <element name=\"*\" />  </detached></admin>";
            GetServerStatus = "<admin><config><element name=\"*\" /></config></admin>";
            // A format template: the caller supplies the session id for {0}, after the 0x prefix;
            // formatting with "1A" gives session id="0x1A".
            DeleteSession = "<admin>  <deletesession>    <sessionid>1</sessionid>    <session id=\"0x{0}\" />    </deletesession></admin>";
            // Only constructed here; connect is first called through AdminConnect or by
            // ChangeToIP.
            g_adminApi = new AdminApi("localhost", 1947, "");
        }

        /// <summary>
        /// The License folder under the common program files, as NetComputerLoader finds its lmid
        /// folder; under Mono that folder has no path, so it lies relative to the working directory.
        /// </summary>
        public static string GetLic7CDirectory()
        {
            string directory = string.Empty;
            directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "SuperMap", "License");
            return directory;
        }

        /// <summary>
        /// Any non-OK status triggers the swap, including BadParameters. The new client's connect
        /// result is discarded, so callers see only the retried call's status.
        /// </summary>
        private static bool ChangeToIP(AdminStatus status)
        {
            bool changed = false;
            if (status != AdminStatus.OK)
            {
                g_adminApi = new AdminApi("127.0.0.1", 1947, "");
                g_adminApi.connect();
                changed = true;
            }
            return changed;
        }

        public static AdminStatus AdminGet(string scope, string format)
        {
            string target = "";
            return AdminGet(scope, format, ref target);
        }

        /// <summary>
        /// target receives the reply text by reference; on a retry the same variable is reused, so
        /// the second call's output is what remains.
        /// </summary>
        public static AdminStatus AdminGet(string scope, string format, ref string target)
        {
            AdminStatus status = AdminStatus.OK;
            status = g_adminApi.adminGet(scope, format, ref target);
            if (ChangeToIP(status))
            {
                status = g_adminApi.adminGet(scope, format, ref target);
            }
            return status;
        }

        public static AdminStatus AdminSet(string config)
        {
            AdminStatus status = AdminStatus.OK;
            string result = "";
            // The reply text goes to a local and is dropped; only the status reaches the caller.
            status = g_adminApi.adminSet(config, ref result);
            if (ChangeToIP(status))
            {
                status = g_adminApi.adminSet(config, ref result);
            }
            return status;
        }

        /// <summary>
        /// When the localhost connect fails, ChangeToIP already connects the new client once and
        /// the retry connects it again; that second status is returned.
        /// </summary>
        public static AdminStatus AdminConnect()
        {
            AdminStatus status = AdminStatus.OK;
            status = g_adminApi.connect();
            if (ChangeToIP(status))
            {
                status = g_adminApi.connect();
            }
            return status;
        }

        /// <summary>
        /// Six statuses get fixed text; any other falls back to the enum's ToString, which yields
        /// the number for a value with no named member.
        /// </summary>
        internal static string GetErrorText(AdminStatus status)
        {
            string text = "";
            switch (status)
            {
                case AdminStatus.OK:
                    text = "Ok";
                    break;
                case AdminStatus.LmNotFound:
                    text = "License manager is not found";
                    break;
                case AdminStatus.LmTooOld:
                    text = "License manager is too old";
                    break;
                case AdminStatus.BadParameters:
                    text = "BadParameters";
                    break;
                case AdminStatus.DotNetDllBroken:
                    text = "DotNetDllBroken";
                    break;
                case AdminStatus.ConnectMissing:
                    text = "ConnectMissing";
                    break;
                case AdminStatus.BadValue:
                    text = "BadValue";
                    break;
                default:
                    text = status.ToString();
                    break;
            }
            return text;
        }
    }
}
