/*
 * Builds an activation summary from a JSON object. Each field is read by exact property name as
 * text, and the numeric fields are parsed to integers, so a missing or unparsable property gives
 * an empty string or 0 instead of an error.
 */
using Newtonsoft.Json.Linq;

namespace SuperMap.License
{
    public class ActiveLicenseInfo
    {
        public int CanActivateCount { get; set; }

        public int UsedCount { get; set; }

        public int UnusedCount { get; set; }

        public string LockCustomName { get; set; }

        public string LockUserName { get; set; }

        public string LinkManPhone { get; set; }

        public string Code { get; set; }

        public int MaxConnection { get; set; }

        public int LockType { get; set; }

        public static ActiveLicenseInfo FromJsonObject(JObject jObject)
        {
            // Some JSON names differ from the property names: MaxConnection comes from
            // "SoftWare_Num" and LockType from "ApplyType". Lookups are case-sensitive, so
            // "LockUsername" and "code" must match exactly.
            return new ActiveLicenseInfo
            {
                LockUserName = GetValueFromJObject(jObject, "LockUsername"),
                LinkManPhone = GetValueFromJObject(jObject, "LinkManPhone"),
                LockCustomName = GetValueFromJObject(jObject, "LockCustomName"),
                CanActivateCount = ConvertToInt(GetValueFromJObject(jObject, "CanActivateCount")),
                UsedCount = ConvertToInt(GetValueFromJObject(jObject, "UsedCount")),
                UnusedCount = ConvertToInt(GetValueFromJObject(jObject, "UnusedCount")),
                Code = GetValueFromJObject(jObject, "code"),
                MaxConnection = ConvertToInt(GetValueFromJObject(jObject, "SoftWare_Num")),
                LockType = ConvertToInt(GetValueFromJObject(jObject, "ApplyType"))
            };
        }

        private static string GetValueFromJObject(JObject jObject, string property)
        {
            // An absent property returns the empty string; a present one returns its token's
            // ToString text.
            string value = string.Empty;
            JToken token = null;
            if (jObject.TryGetValue(property, out token))
            {
                value = token.ToString();
            }
            return value;
        }

        private static int ConvertToInt(string value)
        {
            int result = 0;
            // TryParse leaves result at 0 on failure, so "", "12.5" or a value beyond int.MaxValue
            // all give 0, while "7" gives 7.
            int.TryParse(value, out result);
            return result;
        }
    }
}
