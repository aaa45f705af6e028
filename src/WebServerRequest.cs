/*
 * Builds form-field collections for serial-number lookup and activation, and sends such
 * collections by HTTP POST to fixed licensing-server endpoints. Each public Post method hands its
 * fields and a hard-coded address to PostValueToServer, which returns the reply body decoded as
 * UTF-8 text. The class keeps no state between calls. A caller typically builds the fields with
 * CreateSerialNumQuery or CreateActiveQuery and passes them to a Post method.
 */
using System.Text;
using System.Collections.Specialized;
using System.Net;

namespace SuperMap.License
{
    public class WebServerRequest
    {
        #region 静态方法
        /// <summary>
        /// 数据发送到激活服务器
        /// </summary>
        /// <param name="postVars"></param>
        /// <returns></returns>
        public static string PostToActiveServer(NameValueCollection postVars)
        {
            // No method is put in the address here, so the server relies on the "method" field
            // inside postVars, such as "getSerial" or "serialActivate" from the Create methods.
            string sPostString = PostValueToServer("http://istore.licensing.example/Product/SMLicenseOperation.ashx", postVars);
            return sPostString;
        }
        /// <summary>
        /// 数据发送到广告服务器
        /// </summary>
        /// <param name="postVars"></param>
        /// <returns></returns>
        public static string PostToAdServer(NameValueCollection postVars)
        {
            // The operation is chosen by the method parameter in the query string, so postVars
            // only needs to carry the remaining fields.
            string sPostString = PostValueToServer("http://istore.licensing.example/SMLicenseOperation.ashx?method=getAdvertising", postVars);
            return sPostString;
        }
        /// <summary>
        /// 根据产品线和序列号查询具体的模块名。
        /// </summary>
        /// <param name="postVars"></param>
        /// <returns></returns>
        public static string PostToModuleNameServer(NameValueCollection postVars)
        {
            string sPostString = PostValueToServer("http://istore.licensing.example/SMLicenseOperation.ashx?method=getModule", postVars);
            return sPostString;
        }
        /// <summary>
        /// 根据产品线和序列号查询对应的版本。
        /// </summary>
        /// <param name="postVars"></param>
        /// <returns></returns>
        public static string PostToVersionServer(NameValueCollection postVars)
        {
            string sPostString = PostValueToServer("http://istore.licensing.example/SMLicenseOperation.ashx?method=getVersion", postVars);
            return sPostString;
        }
        /// <summary>
        /// Performs one blocking POST and turns every outcome into a string, so the public wrappers
        /// never throw on network or server errors.
        /// </summary>
        private static string PostValueToServer(string serverAddress, NameValueCollection postVars)
        {            
            string sJsonString = string.Empty;
            WebClient webClient = new WebClient();
            try
            {
                // UploadValues sends the collection as an application/x-www-form-urlencoded body
                // and waits for the whole response before returning its raw bytes.
                byte[] reponseArray = webClient.UploadValues(serverAddress, "POST", postVars);
                // The reply is assumed to be UTF-8 text, presumably JSON given the variable name.
                sJsonString = Encoding.UTF8.GetString(reponseArray);                    
            }
            catch 
            {
            }
            // If the request threw, this is still string.Empty, so an empty result can mean either
            // a failure or an empty reply.
            return sJsonString;
        }
        /// <summary>
        /// 创建一个键值对，用于表示一个向远程服务器发送序列号查询请求的数据集合
        /// </summary>
        /// <param name="serialNumber">序列号</param>
        /// <returns>作为请求参数的键值对</returns>
        public static NameValueCollection CreateSerialNumQuery(string serialNumber)
        {
            // Only sn varies between calls; method, proLine and cp are the same for every serial
            // lookup.
            NameValueCollection postVars = new NameValueCollection()
            {
                //method:激活序列号接口方法名
                {"method","getSerial"},

                //proLine:产品线编号，详见控制调度Sentiel LM -> SMLicConst.cs -> RequestProductLine
                {"proLine","7"},

                //产品类别
                {"cp","desktop"},

                //sn:序列号
                {"sn",serialNumber}
            };
            return postVars;
        }
        /// <summary>
        /// 创建一个键值对，用于表示一个向远程服务器发送序列号激活请求的数据集合
        /// </summary>
        /// <param name="serialNumber">序列号</param>
        /// <param name="c2vContext">C2V文件内容</param>
        /// <returns>作为请求参数的键值对</returns>
        public static NameValueCollection CreateActiveQuery(string serialNumber, string c2vContext)
        {
            // Matches the lookup fields except that method is "serialActivate" and cv adds the C2V
            // file text, which can be large.
            NameValueCollection postVars = new NameValueCollection()
            {
                //激活序列号接口方法名
                {"method","serialActivate"},

                //产品线编号，详见控制调度Sentiel LM -> SMLicConst.cs -> RequestProductLine
                {"proLine","7"},

                //产品类别，分为服务器版和客户端版
                {"cp","desktop"},
               
                //序列号
                {"sn",serialNumber},

                //C2V文件内容
                {"cv",c2vContext}
            };
            return postVars;
        }
        #endregion
    }
}
