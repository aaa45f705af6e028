/*
 * Wraps HASP runtime calls: reading this machine's fingerprint or one key's update information as
 * XML, applying an update buffer, and reading one key's read-only memory. Each query builds an XML
 * scope and format and passes them to Hasp with Program.VendorCode. Success means StatusOk, and
 * the status name is handed back through errorMessage. The methods share no state.
 */
using System;

using Aladdin.HASP;
namespace SuperMap.License
{
    public class HaspAPI
    {

        #region GetHostInfo
        public static bool GetHostInfo(out string info, ref string errorMessage)
        {
            bool rtnValue = false;
            string format = string.Empty;
            // This format asks for the local host's fingerprint rather than data held by a
            // particular key.
            format = "<haspformat format=\"host_fingerprint\"/>";

            // An out parameter must be assigned before it can be passed by ref; starting from null
            // leaves info null if GetInfo never fills it.
            info=null;
            HaspStatus rtn = Hasp.GetInfo(Program.Scope_LocalOnly, format,Program.VendorCode, ref info);

            rtnValue = (HaspStatus.StatusOk == rtn);
            // errorMessage is set on success too, to the enum name such as "StatusOk", so callers
            // must test the return value, not the message.
            errorMessage = rtn.ToString();
            return rtnValue;
        }
        #endregion

        #region GetHostInfoByKeyID
        public static bool GetHostInfoByKeyID(out string info, ref string errorMessage,string keyID)
        {
            bool rtnValue = false;
            string format = string.Empty;
            format = "<haspformat format=\"updateinfo\"/>";
            info = null;

            // The scope limits the query to one key; for keyID 12345 it contains <hasp id="12345"
            // />.
            string localHWScope= "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>"+"<haspscope>"
                    +"    <hasp id=\""+keyID+"\" />" +"</haspscope>";
            HaspStatus rtn = Hasp.GetInfo(localHWScope,  format, Program.VendorCode, ref info);

            rtnValue = (HaspStatus.StatusOk == rtn);
            errorMessage = rtn.ToString();
            return rtnValue;
        }
        #endregion

        #region  GetHareWareHostInfo
        public static bool GetHareWareHostInfo(out string info, ref string errorMessage)
        {
            // The key id comes from the first entry of FeatureInfoControl.g_localHWKeyList, so
            // that list needs at least one entry or indexing throws before any HASP call.
            string localHWScope = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>" + "<haspscope>"
              + "    <hasp id='" + FeatureInfoControl.g_localHWKeyList[0] + "' />"  
                + "</haspscope>";
            bool rtnValue = false;
            string format = string.Empty;
            format = "<haspformat format=\"updateinfo\"/>";
            info = null;
            HaspStatus rtn = Hasp.GetInfo(localHWScope, format, Program.VendorCode, ref info);

            rtnValue = (HaspStatus.StatusOk == rtn);
            errorMessage = rtn.ToString();

            return rtnValue;
        }
        #endregion

        #region UpdateInfo
        /// <summary>
        /// The message filled by Update is discarded; callers only get the HaspStatus cast to int.
        /// </summary>
        public static int UpdateInfo(string buffer)
        {
            string message = null;

            HaspStatus rtn = Hasp.Update(buffer, ref message);

            return (int)rtn;
        }
        #endregion

        /// <summary>
        ///  获取用户、单位
        /// </summary>
        public static bool GetUserAndCompany(string haspid, out Byte[] data, ref string errorMessage)
        {
            bool rtnValue = false;

            string format = string.Empty;
            Hasp hasp = new Hasp();

            string localHWScope = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>" + "<haspscope>"
                + "    <hasp id='" + haspid + "' />"
                + "</haspscope>";
            // Reading key memory needs a logged-in session on that specific key, unlike the
            // GetInfo queries.
            HaspStatus rtn = hasp.Login(Program.VendorCode, localHWScope);

            rtnValue = (HaspStatus.StatusOk == rtn);
            errorMessage = rtn.ToString();

            // The buffer is allocated even when login fails, so data is never null and only the
            // return value tells whether it was read.
            data = new Byte[256];
            if (rtnValue)
            {
                HaspFile file = hasp.GetFile(HaspFileId.ReadOnly);
                // The read status replaces the login status in both the result and errorMessage.
                rtn = file.Read(data, 0, data.Length);

                rtnValue = (HaspStatus.StatusOk == rtn);
                errorMessage = rtn.ToString();
            }
            hasp.Dispose();
            return rtnValue;
        }
    }
}
