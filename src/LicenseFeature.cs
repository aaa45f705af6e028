/*
 * Turns license descriptions written in XML into LicenseFeature records whose fields hold display
 * text. FromLic7C reads one supermap_license document. It returns a single trial record, or one
 * formal record for each feature element. FormXml reads the XML for one key feature and builds one
 * record from it. Along the way it fills static counters, dictionaries and lists on
 * FeatureInfoControl and adds an entry to the caller's ProductList. Both parsers only increment
 * those counters or add to those collections; nothing in this file resets them. Most values shown
 * to the user come from Resources format strings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SuperMap.License.Properties;
using System.Xml;


namespace SuperMap.License
{
    /// <summary>
    /// Holds one license feature as preformatted strings for display; every field starts null until
    /// a parser sets it.
    /// </summary>
    class LicenseFeature
    {
        public String Name = null;
        public String HaspKey = null;
        public String Type = null;
        public String StartEndTime = null;
        public String Capacity = null;
        public String DetachedCount = null;
        /// <summary>
        /// Neither parser in this file assigns Sessions.
        /// </summary>
        public String Sessions = null;
        public String User = null;
        public String Company = null;

        /// <summary>
        /// Copies the nine fields one by one; strings are immutable, so sharing the references
        /// leaves the two records independent.
        /// </summary>
        public void CopyFrom(LicenseFeature other)
        {
            this.Name = other.Name;
            this.HaspKey = other.HaspKey;
            this.Type = other.Type;
            this.StartEndTime = other.StartEndTime;
            this.Capacity = other.Capacity;
            this.DetachedCount = other.DetachedCount;
            this.Sessions = other.Sessions;
            this.User = other.User;
            this.Company = other.Company;
        }

        /// <summary>
        /// 判断相同
        /// </summary>
        /// <param name="feature"></param>
        /// <returns></returns>
        public bool AreEquals(LicenseFeature feature)
        {
            // Uses C# string equality, which compares values and treats two nulls as equal;
            // Sessions is not part of this comparison.
            if (this.Name != feature.Name)
                return false;
            if (this.HaspKey != feature.HaspKey)
                return false;
            if (this.Type != feature.Type)
                return false;
            if (this.StartEndTime != feature.StartEndTime)
                return false;
            if (this.Capacity != feature.Capacity)
                return false;
            if (this.DetachedCount != feature.DetachedCount)
                return false;
            if (this.User != feature.User)
                return false;
            if (this.Company != feature.Company)
                return false;
            return true;
        }

        /// <summary>
        /// Expects start and end as eight-digit year-month-day text. A missing child element makes
        /// SelectSingleNode return null, and the InnerText read then throws NullReferenceException.
        /// </summary>
        public static List<LicenseFeature> FromLic7C(String context)
        {
            List<LicenseFeature> features = new List<LicenseFeature>();
            LicenseFeature feature = new LicenseFeature();
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external entities or DTDs referenced by the
            // text.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(context);

            XmlNode rootNode = xmlDoc.SelectSingleNode("supermap_license");
            String start = rootNode.SelectSingleNode("start").InnerText;
            String end = rootNode.SelectSingleNode("end").InnerText;
            String mode = rootNode.SelectSingleNode("licmode").InnerText;
            String user = rootNode.SelectSingleNode("user").InnerText;
            String company = rootNode.SelectSingleNode("company").InnerText;

            // Takes characters 0–3 as the year, 4–5 as the month and 6–7 as the day, then rebuilds
            // them through the Resources.YMD template; input shorter than eight characters throws.
            String syear = start.Substring(0, 4);
            String smonth = start.Substring(4, 2);
            String sday = start.Substring(6, 2);
            start = String.Format(Resources.YMD, syear, smonth, sday);

            String eyear = end.Substring(0, 4);
            String emonth = end.Substring(4, 2);
            String eday = end.Substring(6, 2);
            end = String.Format(Resources.YMD, eyear, emonth, eday);

            feature.StartEndTime = String.Format(Resources.startTime + "\r\n" + Resources.endTime1, start, end);

            DateTime now = DateTime.Now;
            // Packs today's date into one integer (year*10000 + month*100 + day), so it compares
            // numerically with the raw eight-digit start and end values.
            Int32 currentTime = now.Year * 10000 + now.Month * 100 + now.Day;
            String key = "65400";
            feature.HaspKey = key;
            feature.User = user;
            feature.Company = company;

            // Re-reads the raw start and end nodes, because the local variables now hold formatted
            // text. Start is inclusive and end is exclusive.
            bool bUsable = Convert.ToInt32(rootNode.SelectSingleNode("start").InnerText) <= currentTime &&
                           currentTime < Convert.ToInt32(rootNode.SelectSingleNode("end").InnerText);
            if (bUsable)
                feature.Capacity = Resources.alone;
            else
                feature.Capacity = Resources.timeError;

            if (mode == "2")//试用授权
            {
                // Trial mode returns only this single record, named from the fixed key.
                feature.Name = Toolkit.GetProductName(key);
                feature.Type = Resources.tailLicense;
                feature.HaspKey = key;
                features.Add(feature);
                //试用授权个数
                FeatureInfoControl.g_TrialLicUseingCount++;

                //试用授权剩余天数
                DateTime dtEndTime = DateTime.Parse(end);
                // Casting truncates the fraction of remaining days and then adds one: 2.5 days
                // left gives 3. A past end date that would go negative is clamped to 0.
                FeatureInfoControl.g_TrialLicDayLift = (int)(dtEndTime - DateTime.Now).TotalDays + 1;
                if (FeatureInfoControl.g_TrialLicDayLift < 0)
                    FeatureInfoControl.g_TrialLicDayLift = 0;
            }
            else//正式授权
            {
                // The official-feature counter goes up once per document, not once per feature
                // element.
                feature.Type = Resources.formalLicense;
                //正式授权特性个数
                FeatureInfoControl.g_OfficalFeatureCount++;

                XmlNodeList featureNodes = rootNode.SelectNodes("feature");
                for (int i = 0; i < featureNodes.Count; i++)
                {
                    // Each element becomes a new record that shares the document's dates, key,
                    // type and capacity; User and Company are not copied onto these records.
                    LicenseFeature tem = new LicenseFeature();
                    String productId = featureNodes.Item(i).SelectSingleNode("id").InnerText;
                    tem.Name = Toolkit.GetProductName(productId);
                    tem.StartEndTime = feature.StartEndTime;
                    tem.HaspKey = feature.HaspKey;
                    tem.Type = feature.Type;
                    tem.Capacity = feature.Capacity;
                    features.Add(tem);
                }
            }
            return features;
        }

        /// <summary>
        /// Returns null when the vendor name contains "Master" or the feature id is "0". Every
        /// other path returns the filled record. A missing required element throws.
        /// </summary>
        public static LicenseFeature FormXml(String xml, ProductList productList)
        {
            LicenseFeature feature = new LicenseFeature();
            bool bUseingTrialLic = false;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xml);
            XmlNode rootNode = xmlDoc.FirstChild;

            //特性Id

            XmlNode tempNode = rootNode.SelectSingleNode("vendorname");
            String readString = tempNode.InnerText;
            // Exits before any shared state is touched.
            if (readString.Contains("Master"))
                return null;

            tempNode = rootNode.SelectSingleNode("featureid");
            readString = tempNode.InnerText;
            String strProuctID = readString;
            String productName = Toolkit.GetProductName(readString);
            if (!String.IsNullOrEmpty(productName))
            {
                //特性名称
                feature.Name = productName;
            }
            else
            {
                //特性名称
                tempNode = rootNode.SelectSingleNode("featurename");
                readString = tempNode.InnerText;
                // Name is still null here; null concatenated with a string yields just that
                // string.
                feature.Name += readString;
            }

            //禁用
            bool bDisabled = false;
            // The four flags below are true only for the exact text "1"; any other value leaves
            // them false.
            tempNode = rootNode.SelectSingleNode("disabled");
            readString = tempNode.InnerText;
            if (readString == "1")
                bDisabled = true;

            //过期
            bool bExpired = false;
            tempNode = rootNode.SelectSingleNode("expired");
            readString = tempNode.InnerText;
            if (readString == "1")
                bExpired = true;

            //时间错误
            bool bUnusable = false;
            tempNode = rootNode.SelectSingleNode("unusable");
            readString = tempNode.InnerText;
            if (readString == "1")
                bUnusable = true;

            //系统时间改过
            bool bLocked = false;
            tempNode = rootNode.SelectSingleNode("locked");
            readString = tempNode.InnerText;
            if (readString == "1")
                bLocked = true;

            //锁ID
            tempNode = rootNode.SelectSingleNode("haspid");
            readString = tempNode.InnerText;
            feature.HaspKey = readString;

            String user = "";
            // Asks the key for its user and company only once per key. A successful read is cached
            // even when it yields an empty string, so that key is not queried again. A failed read
            // caches nothing, so a later call tries again.
            if (!String.IsNullOrEmpty(feature.HaspKey) &&
                !FeatureInfoControl.g_dicHaspKeyUserCompany.ContainsKey(feature.HaspKey))
            {
                String strErrorInfo = string.Empty;
                byte[] userandcompany = null;
                if (HaspAPI.GetUserAndCompany(feature.HaspKey, out userandcompany, ref strErrorInfo))
                {
                    UTF8Encoding uf8 = new UTF8Encoding();
                    String usercompany = uf8.GetString(userandcompany);
                    // Removes trailing NUL characters left over from the byte buffer before the
                    // text is checked.
                    usercompany = usercompany.TrimEnd((char)0);
                    if (!String.IsNullOrEmpty(usercompany) && usercompany.Contains("|"))
                    {
                        String temformat = "  " + Resources.username + "：{0} " + Resources.company + "：{1}";
                        // Text "a|b" gives user name a and company b, written into the localized
                        // template with two leading spaces.
                        String username = usercompany.Split('|')[0];
                        user = String.Format(temformat, username, usercompany.Split('|')[1]);
                    }
                    FeatureInfoControl.g_dicHaspKeyUserCompany[feature.HaspKey] = user;
                }
            }

            //类型
            tempNode = rootNode.SelectSingleNode("licenserestrictions/license_type");
            readString = tempNode.InnerText;
            // A trial type on a locked key is treated as formal, so it also increments the
            // official-feature counter.
            if (readString.ToLower() == "trial" && !bLocked)
            {
                if (readString.ToLower() == "trial")
                    feature.Type = Resources.tailLicense;
                bUseingTrialLic = true;
            }
            else
            {
                feature.Type = Resources.formalLicense;
                //正式授权特性个数加1
                FeatureInfoControl.g_OfficalFeatureCount++;
            }
            //起止时间
            tempNode = rootNode.SelectSingleNode("licenserestrictions/total_time");
            // total_time is a count of seconds; 2592000 seconds becomes a TimeSpan of 30 days. If
            // it does not parse, the term shows DateUnknown and dTotalTime stays 0.
            String dayTerm = String.Empty;
            UInt64 dTotalTime = 0;
            if (tempNode != null)//有限期授权
            {
                readString = tempNode.InnerText;
                if (UInt64.TryParse(readString, out dTotalTime))
                {
                    TimeSpan dayTotal = new TimeSpan(0, 0, (int)dTotalTime);
                    dayTerm = dayTotal.Days.ToString();
                }
                else
                {
                    dayTerm = Resources.DateUnknown;
                }

                tempNode = rootNode.SelectSingleNode("licenserestrictions/time_start");
                UInt64 startTime = 0;
                // Dates are worked out only for a feature that is not disabled, unusable or
                // expired. Otherwise, or when time_start is absent, StartEndTime stays null.
                if (tempNode != null && !bUnusable && !bExpired && !bDisabled)
                {
                    readString = tempNode.InnerText;
                    if (UInt64.TryParse(readString, out startTime) && startTime != 0)
                    {
                        // Offsets are seconds added to Toolkit.Hasp_Start_Time.
                        DateTime dtStartTime = Toolkit.Hasp_Start_Time.AddSeconds(startTime);//起始时间

                        if (dTotalTime != 0)
                        {
                            DateTime dtEndTime = Toolkit.Hasp_Start_Time.AddSeconds(startTime);
                            dtEndTime = dtEndTime.AddSeconds(dTotalTime);//截至时间
                            StringBuilder strBStartEndTime = new StringBuilder();
                            strBStartEndTime.AppendFormat(Resources.dayTerm + "\r\n", dayTerm);
                            strBStartEndTime.AppendFormat(Resources.startTime + "\r\n", dtStartTime.ToLongDateString());
                            strBStartEndTime.AppendFormat(Resources.endTime + "\r\n", dtEndTime.ToLongDateString());
                            feature.StartEndTime = strBStartEndTime.ToString();
                            // This counter and the days-left value are updated for any
                            // term-limited feature that has a start and a total time, trial or
                            // formal. A nonzero start with a zero total time leaves StartEndTime
                            // null.
                            FeatureInfoControl.g_TrialLicUseingCount++;
                            FeatureInfoControl.g_TrialLicDayLift = (int)(dtEndTime - DateTime.Now).TotalDays;
                        }
                    }
                    else
                    {
                        // A start time of 0, or one that fails to parse, means the term has not
                        // begun yet.
                        StringBuilder strbTemp = new StringBuilder();
                        strbTemp.AppendFormat(Resources.dayTerm + "\r\n", dayTerm);
                        strbTemp.Append(Resources.NotStarted);
                        feature.StartEndTime = strbTemp.ToString();
                        FeatureInfoControl.g_TrialLicNotStartCount++;
                    }
                }
            }
            else if (rootNode.SelectSingleNode("licenserestrictions/exp_date") != null)
            {
                //红锁使用日期限制授权
                DateTime dtEndTime = Toolkit.Hasp_Start_Time.AddSeconds(Convert.ToDouble(rootNode.SelectSingleNode("licenserestrictions/exp_date").InnerText));
                // The expiry instant is moved forward eight hours before only its date part is
                // shown.
                dtEndTime = dtEndTime.AddHours(8);
                feature.StartEndTime = String.Format(Resources.endTime, dtEndTime.ToLongDateString());
            }
            else
            {
                feature.StartEndTime = Resources.Forever;
            }

            //授权状态   
            if (bDisabled)
            {
                // The status checks run in priority order: disabled, then unusable, then expired.
                // Each of them adds to the same unusable counter.
                feature.Capacity = Resources.unavail;
                FeatureInfoControl.g_TrialLicUnusableCount++;
            }
            else if (bUnusable)
            {
                feature.Capacity = Resources.timeError;
                FeatureInfoControl.g_TrialLicUnusableCount++;
            }
            else if (bExpired)
            {
                feature.Capacity = Resources.deadline;
                FeatureInfoControl.g_TrialLicUnusableCount++;
            }
            else//正常授权
            {
                tempNode = rootNode.SelectSingleNode("loginlimit");
                String limitString = tempNode.InnerText;
                // A login limit of -1 or 0 is shown as unlimited.
                if (limitString == "-1" || limitString == "0")
                {
                    limitString = Resources.Unlimited;
                }

                tempNode = rootNode.SelectSingleNode("logincount");
                String loginCountString = tempNode.InnerText;

                StringBuilder strbTemp = new StringBuilder();
                strbTemp.AppendFormat(Resources.avail + "\r\n", limitString);
                strbTemp.AppendFormat(Resources.use, loginCountString);
                feature.Capacity = strbTemp.ToString();

                #region 借出数
                tempNode = rootNode.SelectSingleNode("detachable");
                readString = tempNode.InnerText;
                // A detachable value of "0" leaves the detached count empty; any other value shows
                // detachedcount as it is.
                if (readString == "0")
                {
                    feature.DetachedCount = String.Empty;
                }
                else
                {
                    tempNode = rootNode.SelectSingleNode("detachedcount");
                    readString = tempNode.InnerText;
                    feature.DetachedCount = readString;
                }
                #endregion

            }

            //产品名称
            tempNode = rootNode.SelectSingleNode("productname");
            String strProductName = tempNode.InnerText;

            //锁类型
            tempNode = rootNode.SelectSingleNode("typename");
            String tempStr = tempNode.InnerText;
            String tempTypeName = tempStr;

            //产品类型
            int productType = -1;
            bool bHardKeyLocal = false;
            // "SL" is tested first. A type name that matches none of the three branches keeps its
            // raw text as the display name, keeps productType at -1, and adds no key-type entry.
            if (tempStr.Contains("SL"))
            {
                tempTypeName = Resources.SoftLicense;
                if (bUseingTrialLic)
                {
                    FeatureInfoControl.g_dicHaspKeyType[feature.HaspKey] = KeyType.SoftTrial;
                    productType = (int)ProductType.SoftTrial;
                }
                else
                {
                    FeatureInfoControl.g_dicHaspKeyType[feature.HaspKey] = KeyType.SoftOffical;
                    productType = (int)ProductType.SoftOffical;
                }
            }
            else if (tempStr.Contains("HL") && tempStr.Contains("Max"))
            {
                tempTypeName = Resources.HL_Max;
                productType = (int)ProductType.HardMax;
                FeatureInfoControl.g_dicHaspKeyType[feature.HaspKey] = KeyType.HardMax;
                bHardKeyLocal = true;
            }
            else if (tempStr.Contains("HL") && tempStr.Contains("Net"))
            {
                tempTypeName = Resources.HL_Net;
                productType = (int)ProductType.HardNet;
                FeatureInfoControl.g_dicHaspKeyType[feature.HaspKey] = KeyType.HardNet;
                bHardKeyLocal = true;
            }


            //使用位置
            tempNode = rootNode.SelectSingleNode("localname");
            String localName = tempNode.InnerText;
            // Matching is case-insensitive and ignores surrounding spaces. Only hard keys are
            // added to the local list. Every remote key, hard or soft, goes into the net list, and
            // each list stays free of duplicates.
            if (localName.Trim().ToLower().Contains("local"))
            {
                localName = Resources.local;
                // 本地硬件锁添加到本地硬件锁列表

                if (bHardKeyLocal && !FeatureInfoControl.g_localHWKeyList.Contains(feature.HaspKey))
                {
                    FeatureInfoControl.g_localHWKeyList.Add(feature.HaspKey);
                }
            }
            else
            {
                if (!FeatureInfoControl.g_netKeyList.Contains(feature.HaspKey))
                {
                    FeatureInfoControl.g_netKeyList.Add(feature.HaspKey);
                }

                tempNode = rootNode.SelectSingleNode("local");
                String ip = tempNode.InnerText;
                // Builds the remote label from the machine name followed by the address taken from
                // the "local" element, in parentheses.
                localName = Resources.remoteComputer + localName + " (" + ip + ")";
            }

            // This check comes after the shared key dictionaries and lists have been updated, so
            // those side effects remain even when null is returned.
            if (strProuctID == "0")//L6-IF加密后的锁号和许可号
                return null;

            #region 添加产品信息


            // Appends any cached user and company text to the product description; an empty cached
            // string adds nothing.
            if (FeatureInfoControl.g_dicHaspKeyUserCompany.ContainsKey(feature.HaspKey))
                productList.Add(feature.HaspKey, strProductName,
                    String.Format(Resources.ProductInfo, tempTypeName,
                                  feature.HaspKey, localName) + FeatureInfoControl.g_dicHaspKeyUserCompany[feature.HaspKey],
                    productType);
            else
                productList.Add(feature.HaspKey, strProductName,
                    String.Format(Resources.ProductInfo, tempTypeName,
                                  feature.HaspKey, localName), productType);



            tempNode = rootNode.SelectSingleNode("productid");
            readString = tempNode.InnerText;
            // Product id "0" is never recorded, and each id is added only once.
            if (readString != "0")
            {
                if (!FeatureInfoControl.g_productIDList.Contains(readString))
                    FeatureInfoControl.g_productIDList.Add(readString);
            }

            #endregion

            return feature;
        }
    }
}
