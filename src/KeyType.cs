/*
 * Two enums name the same four key kinds in different orders, so their numeric values differ.
 */
namespace SuperMap.License
{
    /// <summary>
    /// 授权Key的类型
    /// </summary>
    internal enum KeyType
    {
        SoftTrial,
        SoftOffical,
        /// <summary>
        /// KeyType values run 0 to 3 as declared, so SoftTrial is 0 here but 3 in ProductType; a
        /// cast between them maps by number, not by name.
        /// </summary>
        HardMax,
        HardNet
    }

    /// <summary>
    /// 产品分组的类型，值为FeatureInfoControl.groupImageList中的图片索引（SL、Max、Net、Trial）
    /// </summary>
    internal enum ProductType
    {
        SoftOffical = 0,
        HardMax = 1,
        HardNet = 2,
        SoftTrial = 3
    }
}
