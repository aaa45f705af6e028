/*
 * Keeps a process-wide table that maps feature id strings to display names, plus a few small
 * helpers for the license tool's UI. The static constructor fills the table from the generated
 * Resources class. Download_ReadDefine asks a web server for a version number and keeps a numbered
 * .inf file of 'id=name' lines under a Define folder in step with that version, loading its
 * entries into the table. It then loads Define.inf from the application base folder last, so those
 * entries win over all earlier ones. GetProductName reads the table. The other members style
 * buttons, raise the ShowLicenseInfoTab event, fetch localized strings and write to the console.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using SuperMap.License.Properties;
using System.Reflection;
using System.IO;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Collections.Specialized;


namespace SuperMap.License
{
    /// <summary>
    /// All members are static, so every caller in the application domain sees the same id-to-name
    /// table: it is filled once by the static constructor and can be extended later at run time by
    /// Download_ReadDefine.
    /// </summary>
    class Toolkit
    {
          /// <summary>
        /// 标记证书有更新的事件（显示 许可信息tab）
        /// </summary>
        public static event EventHandler ShowLicenseInfoTab;

        /// <summary>
        /// Keys are compared as exact strings, so '18' and '018' are different ids. Every writer
        /// uses the indexer, so writing an id that already exists replaces its name instead of
        /// throwing.
        /// </summary>
        private static Dictionary<string, string> g_featureNameDic;
        /// <summary>
        /// .netClient  定义INF文件名称
        /// </summary>
        private static readonly string DEFINE_FILE_NAME = "Define.inf";

        /// <summary>
        /// Does nothing; all state is static and is set up by the static constructor, not by
        /// instances.
        /// </summary>
        public Toolkit()
        { 
        }

        /// <summary>
        /// Midnight at the Unix epoch, built with DateTimeKind.Unspecified, so the value carries no
        /// UTC or local marking when compared with or added to other DateTime values.
        /// </summary>
        public static readonly DateTime Hasp_Start_Time = new DateTime(1970, 1, 1); 

        /// <summary>
        /// Runs once, before the first use of any static member, so the built-in names are in the
        /// table before Download_ReadDefine or GetProductName can touch it. Each Resources property
        /// is read here and its string is stored, so a later change of UI culture does not change
        /// names already in the table.
        /// </summary>
        static Toolkit()
        {
            g_featureNameDic = new Dictionary<string, string>();
            g_featureNameDic["10001"] = Resources.iObjectsCoreDevelop;//1.0桌面开发
            g_featureNameDic["10002"] = Resources.iObjectsCoreRuntime;//1.0桌面运行
            g_featureNameDic["10003"] = Resources.iObjectsSDXDevelop;//1.0数据交换桌面开发
            g_featureNameDic["10004"] = Resources.iObjectsSDXRuntime;//1.0数据交换桌面运行
            g_featureNameDic["10005"] = Resources.iObjectsSpaceDevelop;//1.0空间分析桌面开发
            g_featureNameDic["10006"] = Resources.iObjectsSpaceRuntime;//1.0空间分析桌面运行
            g_featureNameDic["10007"] = Resources.iObjectsLayoutDevelop;//1.0制图出版桌面开发
            g_featureNameDic["10008"] = Resources.iObjectsLayoutRuntime;//1.0制图出版桌面运行
            g_featureNameDic["10009"] = Resources.iObjectsSpatialDevelop;//1.0空间数据库桌面开发
            g_featureNameDic["10010"] = Resources.iObjectsSpatialRuntime;//1.0空间数据库桌面运行
            g_featureNameDic["10011"] = Resources.iObjectsNetworkDevelop;//1.0网络分析桌面开发
            g_featureNameDic["10012"] = Resources.iObjectsNetworkRuntime;//1.0网络分析桌面运行
            g_featureNameDic["10013"] = Resources.iObjectsTopologyDevelop;//1.0拓扑分析桌面开发
            g_featureNameDic["10014"] = Resources.iObjectsTopologyRuntime;//1.0拓扑分析桌面运行
            g_featureNameDic["10015"] = Resources.iObjectsAddressMatchingDevelop;//1.0地址匹配桌面开发
            g_featureNameDic["10016"] = Resources.iObjectsAddressMatchingRuntime;//1.0地址匹配桌面运行
            g_featureNameDic["10017"] = Resources.ObjectsCoreEmbedded;//1.0嵌入式

            // These four keys are two digits long, unlike the five-digit keys around them; a
            // caller must pass exactly this form for the lookup to hit.
            g_featureNameDic["18"] = Resources.iObjectsFMEVector;//iObjects FME矢量数据转换
            g_featureNameDic["19"] = Resources.iObjectsFMEEsri;//iObjects FMEESRI数据转换
            g_featureNameDic["20"] = Resources.iObjectsFMERaster;//iObjects FME栅格数据转换
            g_featureNameDic["21"] = Resources.iObjectsFMEOther;//iObjects FME其他数据格式转换

            g_featureNameDic["10022"] = Resources.iObjectsNauticalChartDevelop;//iObjects 航海图开发
            g_featureNameDic["10023"] = Resources.iObjectsNauticalChartRuntime;//iObjects 航海图运行           

            g_featureNameDic["10024"] = Resources.iObjectsRealspaceSpatialAnalystDevelop;//实景三维空间分析开发
            g_featureNameDic["10025"] = Resources.iObjectsRealspaceSpatialAnalystRuntime;//实景三维空间分析运行
            
            g_featureNameDic["10027"] = Resources.iObjectsTrafficAnalystDevelop;//交通区域分析开发
            g_featureNameDic["10028"] = Resources.iObjectsTrafficAnalystRuntime;//交通区域分析运行

            g_featureNameDic["10029"] = Resources.iObjectsRealspaceNetworkAnalystDevelop;//实景三维网络分析开发
            g_featureNameDic["10030"] = Resources.iObjectsRealspaceNetworkAnalystRuntime;//实景三维网络分析运行

            g_featureNameDic["10031"] = Resources.iObjectsRealspaceEffectDevelop;//实景三维沉浸感开发
            g_featureNameDic["10032"] = Resources.iObjectsRealspaceEffectRuntime;//实景三维沉浸感运行
            

            g_featureNameDic["10033"] = Resources.iObjectsCppCore;//CPP 基础模块开发/运行
            g_featureNameDic["10034"] = Resources.iObjectsCppSDX;//CPP 数据交换开发/运行
            g_featureNameDic["10035"] = Resources.iObjectsCppSpace;//CPP 空间分析开发/运行
            g_featureNameDic["10036"] = Resources.iObjectsCppRealspaceSpatialAnalyst;//CPP 实况三维空间分析开发
            g_featureNameDic["10037"] = Resources.iObjectsCppLayout;//CPP 制图出版开发/运行
            g_featureNameDic["10038"] = Resources.iObjectsCppSpatial;//CPP 空间数据库开发/运行
            g_featureNameDic["10039"] = Resources.iObjectsCppNetwork;//CPP 网络分析开发/运行
            g_featureNameDic["10040"] = Resources.iObjectsCppTopology;//CPP 拓扑分析开发/运行
            g_featureNameDic["10041"] = Resources.iObjectsCppAddressMatching;//CPP 地址匹配开发/运行
            g_featureNameDic["10042"] = Resources.iObjectsCppFMEEsri;//CPP FME Esri格式数据转换
            g_featureNameDic["10043"] = Resources.iObjectsCppFMEOther;//CPP 其他格式数据转换
            g_featureNameDic["10044"] = Resources.iObjectsCppFMERaster;//CPP 栅格格式数据转换
            g_featureNameDic["10045"] = Resources.iObjectsCppFMEVector;//CPP 矢量格式数据转换
            g_featureNameDic["10046"] = Resources.iObjectsCppTrafficAnalyst;//CPP 交通区域分析开发/运行

            g_featureNameDic["10047"] = Resources.iObjectsPlot3DDevelop;//iobjects 态势标绘3D开发
            g_featureNameDic["10048"] = Resources.iObjectsPlot3DRuntime;//iobjects 态势标绘3D运行
            g_featureNameDic["10049"] = Resources.iObjectsSituationEvolution3DDotDevelop;//iobjects 态势推演3D点数据开发
            g_featureNameDic["10050"] = Resources.iObjectsSituationEvolution3DDotRuntime;//iobjects 态势推演3D点数据运行
            g_featureNameDic["10051"] = Resources.iObjectsCppPlot3DDevelop;//CPP 态势标绘3D开发
            g_featureNameDic["10052"] = Resources.iObjectsCppPlot3DRuntime;//CPP 态势标绘3D运行
            g_featureNameDic["10053"] = Resources.iObjectsCppSituationEvolution3DDevelop;//CPP 态势推演3D开发
            g_featureNameDic["10054"] = Resources.iObjectsCppSituationEvolution3DRuntime;//CPP 态势推演3D运行

            g_featureNameDic["10055"] = Resources.iObjectsPlot2DDotDevelop; //iObjects .net 态势标绘2D开发
            g_featureNameDic["10056"] = Resources.iObjectsPlot2DDotRuntime; //iObjects .net 态势标绘2D运行
            g_featureNameDic["10057"] = Resources.iObjectsSituationEvolution2DDotDevelop; //iObjects .net 态势推演2D开发
            g_featureNameDic["10058"] = Resources.iObjectsSituationEvolution2DDotRuntime; //iObjects .net 态势推演2D运行

            g_featureNameDic["10059"] = Resources.iObjectsCppPlot2DDotDevelop; //CPP 态势标绘2D开发
            g_featureNameDic["10060"] = Resources.iObjectsCppPlot2DDotRuntime; //CPP 态势标绘2D运行
            g_featureNameDic["10061"] = Resources.iObjectsCppSituationEvolution2DDotDevelop; //CPP 态势推演2D开发
            g_featureNameDic["10062"] = Resources.iObjectsCppSituationEvolution2DDotRuntime; //CPP 态势推演2D运行

            g_featureNameDic["10067"] = Resources.iObjectsCppRealspaceNetworkAnalyst;
            g_featureNameDic["10068"] = Resources.iObjectsCppRealspaceEffect;

            g_featureNameDic["10069"] = Resources.iObjectsCppChart;//统计图开发

            g_featureNameDic["10063"] = Resources.iObjectsRealspaceBuilder3DDevelop;//三维制作开发
            g_featureNameDic["10064"] = Resources.iObjectsRealspaceBuilder3DRuntime;//三维制作运行

            g_featureNameDic["10065"] = Resources.iObjectsSparkDevelop;//spark开发
            g_featureNameDic["10066"] = Resources.iObjectsSparkRuntime;//spark运行
            
            g_featureNameDic["10070"] = Resources.iObjectsPythonDevelop;//python开发
            // Ids 10070 and 10071 map to the same resource, so GetProductName returns the same
            // text for both unless a Define file gives one of them another name.
            g_featureNameDic["10071"] = Resources.iObjectsPythonDevelop;//python开发

            // Keys are grouped into blocks only for reading. No code here inspects numeric ranges,
            // and every lookup is an exact string match.
            g_featureNameDic["10501"] = Resources.iDesktopAdvance; //iDesktopAdvance.net高级版
            g_featureNameDic["10502"] = Resources.iDesktopEnterprise; //iDesktopEnterprise.net专业版
            g_featureNameDic["10503"] = Resources.iDesktopStandard; //iDesktopStandard.net标准版
            g_featureNameDic["10528"] = Resources.iDesktopBasic; //iDesktopBasic.net基础版
            g_featureNameDic["10504"] = Resources.iDesktopTopology; //iDesktopTopology.net拓扑构建组件
            g_featureNameDic["10505"] = Resources.iDesktopTrafficNetwork; //iDesktopTrafficNetwork.net交通网络分析组件
            g_featureNameDic["10506"] = Resources.iDesktopFacilityNetwork; //iDesktopFacilityNetwork.net设施网络EU构建与分析组件
            g_featureNameDic["10507"] = Resources.iDesktopSpatial; //iDesktopSpatial.net数据库构建
            g_featureNameDic["10508"] = Resources.iDesktopNauticalChart; //iDesktopNauticalChart.net智能航海图
            g_featureNameDic["10510"] = Resources.iDesktopRealspaceSpatialAnalyst; //iDesktopRealspaceSpatialAnalyst.net实景三维空间分析
            g_featureNameDic["10512"] = Resources.iDesktopRealspaceEffect; //iDesktopRealspaceEffect.net实景三维沉浸式
            g_featureNameDic["10515"] = Resources.iDesktopNauticalChartDesigner; //iDesktopNauticalChartDesigner.net海图制作工具
            g_featureNameDic["10516"] = Resources.iDesktopRealspaceNetworkAnalyst;//iDesktopRealspaceNetworkAnalyst.net实景三维橱屉网络分析
            g_featureNameDic["10517"] = Resources.iDesktopSituationEvolution3D;//iDesktopSituationEvolution3D.net3D态势推演
            g_featureNameDic["10518"] = Resources.iDesktopPlot3D;//iDesktopPlot3D.net3D态势标绘
            g_featureNameDic["10519"] = Resources.iDesktopPlot2D;//iDesktopPlot2D.net2D态势标绘
            g_featureNameDic["10520"] = Resources.iDesktopSituationEvolution2D;//iDesktopSituationEvolution2D.net2D态势推演
            g_featureNameDic["10521"] = Resources.iDesktopRealspaceBuilder3D;//iDesktopRealspaceBuilder3D.net实景三维模型制作
            g_featureNameDic["10522"] = Resources.iDesktopCustomization;//定制化开发
            g_featureNameDic["10523"] = Resources.iDesktopAdvancedGraphics;//高级渲染器
            g_featureNameDic["10524"] = Resources.iDesktopStatisticalChart;//统计图
            g_featureNameDic["10525"] = Resources.iDesktopOnlineShare;//在线共享
            g_featureNameDic["10526"] = Resources.iDesktopDistributedAnalyst;//分布式数据分析
            g_featureNameDic["10527"] = Resources.iDesktopSpatialStatisticsAnalyst;//空间统计分析
            g_featureNameDic["10529"] = Resources.iDesktopVideoMap;//视频地图
            g_featureNameDic["10530"] = Resources.iDesktopMachineLeaning;//机器学习
            g_featureNameDic["10531"] = Resources.iDesktopIndoorNavigation;//深海室内导航

            g_featureNameDic["10601"] = Resources.iDesktopCrossStandard;//iDesktopCrossStandard.net标准版
            g_featureNameDic["10602"] = Resources.iDesktopCrossEnterprise;//iDesktopCrossEnterprise.net专业版
            g_featureNameDic["10603"] = Resources.iDesktopCrossAdvance;//iDesktopCrossAdvance.net高级版
            g_featureNameDic["10628"] = Resources.iDesktopCrossBasic;//iDesktopCrossBasic.net社区版
            g_featureNameDic["10622"] = Resources.iDesktopCrossCustomization;//定制化开发
            g_featureNameDic["10623"] = Resources.iDesktopCrossAdvancedGraphics;//高级渲染器
            g_featureNameDic["10624"] = Resources.iDesktopCrossStatisticalChart;//统计图
            g_featureNameDic["10625"] = Resources.iDesktopCrossOnlineShare;//在线共享
            g_featureNameDic["10607"] = Resources.iDesktopCrossSpatialAnalyste;//iDesktopCrossSpatialAnalyste.net空间分析
            g_featureNameDic["10604"] = Resources.iDesktopCrossTopology;//iDesktopCrossTopology.net拓扑构建
            g_featureNameDic["10605"] = Resources.iDesktopCrossTrafficAnalyst;//iDesktopCrossTrafficAnalyst.net交通网络应用
            g_featureNameDic["10606"] = Resources.iDesktopCrossFacilityNetwork;//iDesktopCrossFacilityNetwork.net设施网络EU构建与分析
            g_featureNameDic["10626"] = Resources.iDesktopCrossDistributedAnalyst;//分布式数据分析
            g_featureNameDic["10627"] = Resources.iDesktopCrossSpatialStatisticsAnalyst;//空间统计分析
            g_featureNameDic["10612"] = Resources.iDesktopCrossRealspaceEffect;//iDesktopCrossRealspaceEffect.net沉浸式
            g_featureNameDic["10610"] = Resources.iDesktopCrossRealspaceSpatialAnalyst;//iDesktopCrossRealspaceSpatialAnalyst.net实景三维空间分析
            g_featureNameDic["10616"] = Resources.iDesktopCrossRealspaceNetworkAnalyst;//iDesktopCrossRealspaceNetworkAnalyst.net实景三维橱屉网络分析
            g_featureNameDic["10619"] = Resources.iDesktopCrossPlot2D;//iDesktopCrossPlot2D.net2D态势标绘
            g_featureNameDic["10618"] = Resources.iDesktopCrossPlot3D;//iDesktopCrossPlot3D.net3D态势标绘
            g_featureNameDic["10620"] = Resources.iDesktopCrossSituationEvolution2D;//iDesktopCrossSituationEvolution2D.net2d态势推演
            g_featureNameDic["10617"] = Resources.iDesktopCrossSituationEvolution3D;//iDesktopCrossSituationEvolution3D.net3d态势推演
            g_featureNameDic["10621"] = Resources.iDesktopCross3DDesigner;
            g_featureNameDic["10629"] = Resources.iDesktopCrossVideoMap;//视频地图
            g_featureNameDic["10630"] = Resources.iDesktopCrossMachineLeaning;//机器学习
            g_featureNameDic["10631"] = Resources.iDesktopCrossIndoorNavigation;//深海室内导航
            g_featureNameDic["10632"] = Resources.iDesktopCrossViewer;

            g_featureNameDic["11000"] = Resources.iServerStandard; // 标准版
            g_featureNameDic["11001"] = Resources.iServerProfessional; // 专业版
            g_featureNameDic["11002"] = Resources.iServerEnterprise; // 企业版
            g_featureNameDic["11003"] = Resources.iServerSpatial; // 空间分析组件
            g_featureNameDic["11004"] = Resources.iServerNetwork; // 网络分析组件
            g_featureNameDic["11005"] = Resources.iServerTrafficTransfer; // 交通换乘组件
            g_featureNameDic["11006"] = Resources.iServerSpace; // 体数据组件
            g_featureNameDic["11007"] = Resources.iServerNauticalChart; // 智能航海图组件
            g_featureNameDic["11008"] = Resources.iServerServices; // iSever WebService for .net
            g_featureNameDic["11009"] = Resources.iServerSituationEvolution; // iSever态势推演组件
            g_featureNameDic["11010"] = Resources.iServerPlot; // iSever态势标绘组件
            g_featureNameDic["11011"] = Resources.iServerDistributedProcessing;// 分布式处理组件
            g_featureNameDic["11012"] = Resources.iServerDistributedStreaming;// 分布式实时组件
            g_featureNameDic["11013"] = Resources.iServerMachineLearning;//机器学习

            g_featureNameDic["11021"] = Resources.iServerStandard16Cores; // 标准版 16核License
            g_featureNameDic["11022"] = Resources.iServerStandard32Cores; // 标准版 32核License
            g_featureNameDic["11023"] = Resources.iServerStandardAdditional2Cores; // 标准版 附加2核License
            g_featureNameDic["11024"] = Resources.iServerProfessional16Cores;// 专业版 16核License
            g_featureNameDic["11025"] = Resources.iServerProfessional32Cores;// 专业版 32核License
            g_featureNameDic["11026"] = Resources.iServerProfessional2Cores;// 专业版 附加2核License
            g_featureNameDic["11027"] = Resources.iServerEnterprise16Cores;// 企业版 16核License
            g_featureNameDic["11028"] = Resources.iServerEnterprise32Cores;// 企业版 32核License
            g_featureNameDic["11029"] = Resources.iServerEnterpriseAdditionalCores;// 企业版 附加核数License

            g_featureNameDic["11061"] = Resources.iServerSpace16Cores;// 体数据组件 16核License
            g_featureNameDic["11062"] = Resources.iServerSpace32Cores;// 体数据组件 32核License
            g_featureNameDic["11063"] = Resources.iServerSpaceAdditionalCores;// 体数据组件 附加核数License
            g_featureNameDic["11064"] = Resources.iServerSpatial16Cores;// 空间分析组件 16核License
            g_featureNameDic["11065"] = Resources.iServerSpatial32Cores;// 空间分析组件 32核License
            g_featureNameDic["11066"] = Resources.iServerSpatialAdditionalCores;// 空间分析组件 附加核License 
            g_featureNameDic["11067"] = Resources.iServerNetwork16Cores;// 网络分析组件 16核License
            g_featureNameDic["11068"] = Resources.iServerNetwork32Cores;// 网络分析组件 32核License
            g_featureNameDic["11069"] = Resources.iServerNetworkAdditionalCores;// 网络分析组件 附加license 
            g_featureNameDic["11070"] = Resources.iServerTrafficTransfer16Cores;// 交通换乘组件 16核License
            g_featureNameDic["11071"] = Resources.iServerTrafficTransfer32Cores;// 交通换乘组件 32核License 
            g_featureNameDic["11072"] = Resources.iServerTrafficTransferAdditionalCores;// 交通换乘组件 附加核License 
            g_featureNameDic["11073"] = Resources.iServerDistributedProcessing16Cores;// 分布式处理组件 16核License
            g_featureNameDic["11074"] = Resources.iServerDistributedProcessing32Cores;// 分布式处理组件 32核License
            g_featureNameDic["11075"] = Resources.iServerDistributedProcessingAdditionalCores;// 分布式处理组件 附加核License
            g_featureNameDic["11076"] = Resources.iServerDistributedStreaming16Cores;// 分布式实时组件 16核License
            g_featureNameDic["11077"] = Resources.iServerDistributedStreaming32Cores;// 分布式实时组件 32核License
            g_featureNameDic["11078"] = Resources.iServerDistributedStreamingAdditionalCores;// 分布式实时组件 附加核License
            g_featureNameDic["11079"] = Resources.iServerMachineLearning16Cores;//机器学习 16核
            g_featureNameDic["11080"] = Resources.iServerMachineLearning32Cores;//机器学习 32核
            g_featureNameDic["11081"] = Resources.iServerMachineLearningAdditionalCores;//机器学习 附加核

            g_featureNameDic["11082"] = Resources.iServerPlot16Cores;// 态势标绘组件 16核License
            g_featureNameDic["11083"] = Resources.iServerPlot32Cores;// 态势标绘组件 32核License
            g_featureNameDic["11084"] = Resources.iServerPlotAdditionalCores;// 态势标绘组件 附加license 
            g_featureNameDic["11085"] = Resources.iServerSituationEvolution16Cores;// 态势推演组件 16核License
            g_featureNameDic["11086"] = Resources.iServerSituationEvolution32Cores;// 态势推演组件 32核License 
            g_featureNameDic["11087"] = Resources.iServerSituationEvolutionAdditionalCores;// 态势推演组件 附加核License 
            g_featureNameDic["11088"] = Resources.iServerNauticalChart16Cores;// 智能航海图组件 16核License
            g_featureNameDic["11089"] = Resources.iServerNauticalChart32Cores;// 智能航海图组件 32核License 
            g_featureNameDic["11090"] = Resources.iServerNauticalChartAdditionalCores;// 智能航海图组件 附加核License 

            g_featureNameDic["11031"] = Resources.iPortal;
            g_featureNameDic["11032"] = Resources.iPortalUserCounter; // Portal并发连接数License
            g_featureNameDic["11033"] = Resources.iPortalDataInsights; // SuperMap DataInsight for .net

            g_featureNameDic["11041"] = Resources.iManagerStandard; // 标准版
            g_featureNameDic["11042"] = Resources.iManagerProfessional; // 专业版
            g_featureNameDic["11043"] = Resources.iManagerEnterprise; // 企业版

            g_featureNameDic["11051"] = Resources.iExpress;

            // Each of these ids maps to one resource name. Gaps such as 6014 are left unassigned,
            // so GetProductName returns null for them unless a Define file adds them.
            g_featureNameDic["6001"] = Resources.SGOCoreModule;
            g_featureNameDic["6002"] = Resources.SGODataModule;
            g_featureNameDic["6003"] = Resources.SGODisplay2DModule;
            g_featureNameDic["6004"] = Resources.SGODisplay3DModule;
            g_featureNameDic["6005"] = Resources.SGOSequenceModule;
            g_featureNameDic["6006"] = Resources.SGOCoreModuleNET;
            g_featureNameDic["6007"] = Resources.SGOSequenceModuleNET;
            g_featureNameDic["6008"] = Resources.SGOCoreModuleJAVA;
            g_featureNameDic["6009"] = Resources.SGOSequenceModuleJAVA;
            g_featureNameDic["6010"] = Resources.SGOCoreModuleEMBED;
            g_featureNameDic["6011"] = Resources.SGraphicServerJAVA;
            g_featureNameDic["6012"] = Resources.SCooperationServerJAVA;
            g_featureNameDic["6013"] = Resources.SSequenceServerJAVA;
            g_featureNameDic["6015"] = Resources.SGOCoreModuleRuntime;
            g_featureNameDic["6016"] = Resources.SGODataModuleRuntime;
            g_featureNameDic["6017"] = Resources.SGODisplay2DModuleRuntime;
            g_featureNameDic["6018"] = Resources.SGODisplay3DModuleRuntime;
            g_featureNameDic["6019"] = Resources.SGOSequenceModuleRuntime;
            g_featureNameDic["6020"] = Resources.SGOCoreModuleNETRuntime;
            g_featureNameDic["6021"] = Resources.SGOSequenceModuleNETRuntime;

            g_featureNameDic["6200"] = Resources.SGSStandard;
            g_featureNameDic["6201"] = Resources.SGSProfessional;
            g_featureNameDic["6202"] = Resources.SGSEnterprise;
            g_featureNameDic["6212"] = Resources.SGSDataManager;
            g_featureNameDic["6213"] = Resources.SGS3DMaker;

            g_featureNameDic["6205"] = Resources.iSupervisorStandard;
            g_featureNameDic["6206"] = Resources.iSupervisorProfessional;
            g_featureNameDic["6207"] = Resources.iSupervisorEnterprise;

            g_featureNameDic["6400"] = Resources.SuperMapGISTPlugin;//GIS-T插件
            g_featureNameDic["6500"] = Resources.SuperMapTGISWSService;//出行综合服务平台

            g_featureNameDic["6600"] = Resources.SuperMap3DDrillingPlatform;//实兵演练平台
            g_featureNameDic["6601"] = Resources.SuperMapEmergencyDocument;//应急文档管理
            g_featureNameDic["6602"] = Resources.SuperMapRiskManager;//风险隐患管理系统
            g_featureNameDic["6603"] = Resources.SuperMapWorkflow;//流程管理系统
            g_featureNameDic["6604"] = Resources.SuperMapAccidentSimulation;//事件推演模拟系统
            g_featureNameDic["6605"] = Resources.SuperMapPlanTraining;//预案培训系统
            g_featureNameDic["6606"] = Resources.SuperMapDeviceNetworkAnalysis;//设备网络分析系统
            g_featureNameDic["6607"] = Resources.SuperMapRepairWarning;//模拟维修预警系统
            g_featureNameDic["6608"] = Resources.SuperMapEmergencyPlanManufature;//应急预案制作系统
            g_featureNameDic["6609"] = Resources.SuperMapCooperativeDrill;//协同推演模拟训练指挥系统

            g_featureNameDic["6700"] = Resources.SuperMapDJGJCode;//地籍管理

            //不动产权籍地籍调查核心组件
            g_featureNameDic["6800"] = Resources.SuperMapRealEstateQJDCCode;
            //数字建安管理共享组件
            g_featureNameDic["17200"] = Resources.SuperMapLandShare;
            //数字建安组件
            g_featureNameDic["16900"] = Resources.SuperMapDBuildLandCore;
            //省级数字建安管理服务平台
            g_featureNameDic["17300"] = Resources.SuperMapProvincialLandShare;
            //市级数字建安管理服务平台
            g_featureNameDic["17400"] = Resources.SuperMapMunicipalLandShare;
            //省级自然资源管理服务平台
            g_featureNameDic["17500"] = Resources.SuperMapProvincialLandManager;
            //市级自然资源管理服务平台
            g_featureNameDic["17600"] = Resources.SuperMapMunicipalLandManager;

            g_featureNameDic["12501"] = Resources.AuxiliaryPlottingN; //辅助制图资源库(Normal)
            g_featureNameDic["12502"] = Resources.MDDBBuildingN; //移动设备数据建库工具(Normal)

            g_featureNameDic["12601"] = Resources.AuxiliaryPlottingJ; //辅助制图资源库(JAVA)
            g_featureNameDic["12602"] = Resources.MDDBBuildingJ; //移动设备数据建库工具(JAVA)
            // 65400 and 65500 share one resource, so both show the same text unless a Define file
            // later assigns one of them a different name.
            g_featureNameDic["65400"] = Resources.SuperMapUserLicense;//自定义
            g_featureNameDic["65500"] = Resources.SuperMapUserLicense;//此平台编号包含国家自然资料，默认全部自定义
        }


        /// <summary>
        /// 从文件中加载证书名称对应表
        /// </summary>
        internal static void Download_ReadDefine()
        {
            string infotring = string.Empty;
            DateTime startTime = DateTime.Now;
            int serverVersion = 0;
            NameValueCollection requestParams = new NameValueCollection();
            // Sends an empty parameter set and expects a bare integer version as the reply. Any
            // reply that does not parse as an int, including null or empty, skips the whole
            // Define-folder step, and then only Define.inf is loaded below.
            string startedServerModules = WebServerRequest.PostToVersionServer(requestParams);
            if (int.TryParse(startedServerModules, out serverVersion))
            {
                //in home folder there are two files: Define.inf and Define folder;
                string infFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Define");
                // With no local folder yet, the server's module list is fetched and saved as
                // '<version>.inf'. WriteNewVersionMouldes already puts each entry into the table
                // while writing, so no LoadDefineFile call follows in this branch.
                if (!Directory.Exists(infFolder))
                {
                    // The folder has to exist first because File.WriteAllText does not create
                    // missing directories.
                    Directory.CreateDirectory(infFolder);
                    WriteNewVersionMouldes(infFolder, serverVersion);
                }
                else
                {   //step1:获取最大版本号的文件，
                    string infFileName = string.Empty;
                    int infFileVersion = 0;
                    // Finds the highest numbered .inf file. If there is none, infFileName stays
                    // empty and infFileVersion stays 0, so any positive server version counts as
                    // newer.
                    GetMaxNumINFFileName(infFolder, out infFileName, out infFileVersion);
                    // Example: 3.inf and 5.inf exist and the server reports 7. Then 7.inf is
                    // written and loaded into the table, and 5.inf is deleted. 3.inf stays, since
                    // only the highest file is looked at. If the server reports 5 or less, 5.inf
                    // is read as it is and no module request is sent.
                    if (serverVersion > infFileVersion)
                    {
                        //增加新inf文件，然后清楚老inf文件
                        WriteNewVersionMouldes(infFolder, serverVersion);
                        // The old file is deleted only once the new one is written. If the server
                        // returned no names, nothing is written and the old file is kept and read,
                        // so the next run still asks the server again.
                        if (!string.IsNullOrEmpty(infFileName))
                        {
                            // The entries of the new file are already in the table at this point,
                            // so the old file is removed without being read.
                            if (File.Exists(Path.Combine(infFolder, serverVersion.ToString() + ".inf")))
                            {
                                File.Delete(infFileName);
                            }
                            else
                            {
                                LoadDefineFile(infFileName);
                            }
                        }
                    }
                    else
                    {   //单机不保存，服务器版本与本地都更新过，则直接从本地版本文件读取
                        // If the folder holds no numbered .inf file and the server reports 0 or
                        // less, infFileName is empty. File.Exists is false for an empty path, so
                        // LoadDefineFile just returns and only Define.inf supplies extra names.
                        LoadDefineFile(infFileName);
                    }
                }
            }
            TimeSpan span = DateTime.Now - startTime;
            //无论如何，后加载源码目录下的Define.inf文件
            infotring = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DEFINE_FILE_NAME);
            // Loaded last in every case, so an id listed in Define.inf overrides both the built-in
            // name and any name from the versioned file. If Define.inf is missing, it is skipped
            // without error.
            LoadDefineFile(infotring);

        }

        //step1:创建文件
        //step2:写内容
        //从webserver上获取ModuleNames，并写入到新建的inf文件，
        private static void WriteNewVersionMouldes(string infFolder, int serverVersion)
        {
            StringBuilder line = new StringBuilder();
            NameValueCollection requestParams = new NameValueCollection();
            // This is a second request, separate from the version request. Its reply is one string
            // of comma-separated 'id=name' items. A null or empty reply writes no file and leaves
            // the table untouched.
            string startedServerModules = WebServerRequest.PostToModuleNameServer(requestParams);
            if (!string.IsNullOrEmpty(startedServerModules))
            {
                string modulelist = startedServerModules;
                // The reply is split on commas before each item is split on '=', so a name cannot
                // contain a comma. Such a name would become two items, and the part after the
                // comma, having no '=', is not added to the table.
                var modules = modulelist.Split(',');
                foreach (var m in modules)
                {
                    string tempm = m.Trim();
                    SetMoudleToDictionary(tempm);
                    // Each trimmed item is written to the file even when SetMoudleToDictionary
                    // rejects it, one item per line. Reloading that file later through
                    // LoadDefineFile gives the same table entries this loop produced.
                    line.AppendLine(tempm);
                }

                // The file name is the version number, which GetMaxNumINFFileName parses back on
                // later runs. An existing file with the same name is overwritten. It is written as
                // UTF-8, the same encoding LoadDefineFile reads with.
                File.WriteAllText(Path.Combine(infFolder, serverVersion.ToString() + ".inf"), line.ToString(), Encoding.UTF8);
            }
        }

        /// <summary>
        /// Looks only at the folder's top level and keeps the .inf file whose name, without
        /// extension, parses as the largest int. Example: 2.inf, 10.inf and old.inf give maxNum 10
        /// and the full path of 10.inf. The comparison is numeric, so 10 beats 2 even though '10'
        /// sorts before '2' as text.
        /// </summary>
        private static void GetMaxNumINFFileName(string folder, out string maxFilePath, out int maxNum)
        {
            maxFilePath = string.Empty;
            // Starting at 0 means a file named 0.inf or with a negative number never wins. With a
            // strict greater-than, when two names parse to the same number (5.inf and 05.inf), the
            // one found first is kept.
            maxNum = 0; //最小版本号为1
            var files = Directory.GetFiles(folder, "*.inf", SearchOption.TopDirectoryOnly);
            foreach (var f in files)
            {
                var filename = Path.GetFileNameWithoutExtension(f);
                int fileVersion;
                // TryParse skips names that are not numbers instead of throwing, so other files in
                // the folder do not break the scan.
                if (int.TryParse(filename, out fileVersion))
                {
                    if (fileVersion > maxNum)
                    {
                        maxFilePath = f;
                        maxNum = fileVersion;
                    }
                }
            }
        }



        /// <summary>
        /// A missing file does nothing. Otherwise each line, read as UTF-8, goes through
        /// SetMoudleToDictionary: bad lines are skipped one by one, and good lines later in the
        /// file still load. A name read here replaces any earlier name for the same id.
        /// </summary>
        private static void LoadDefineFile(string defineFile)
        {
            if (!File.Exists(defineFile))
            {
                return;
            }
            using (StreamReader sr = new StreamReader(defineFile, Encoding.UTF8))
            {
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    SetMoudleToDictionary(line);
                }
            }
        }

        /// <summary>
        /// 当行为 ModuleName=名称 ,存储到字典table
        /// </summary>
        /// <param name="line"></param>
        private static void SetMoudleToDictionary(string line)
        {
            // A line is kept only when it splits into exactly two parts. Empty lines, lines
            // without '=', and lines with a second '=' such as 'a=b=c' (three parts) are ignored.
            // Both sides are trimmed, so ' 10001 = Name ' stores the key '10001' with the value
            // 'Name'.
            var keyvalue = line.Split(new char[] { '=' });
            if (keyvalue.Length == 2)
            {
                g_featureNameDic[keyvalue[0].Trim()] = keyvalue[1].Trim();
            }
        }

        /// <summary>
        /// Returns the stored name for an exact id match, or null when the id is unknown, so
        /// callers must handle null. A null id makes Dictionary.ContainsKey throw
        /// ArgumentNullException. The result depends on whether Download_ReadDefine has already
        /// run, since it can add or replace names.
        /// </summary>
        public static string GetProductName(string id)
        {
            string productName = null;
            if (g_featureNameDic.ContainsKey(id))
            {
                productName = g_featureNameDic[id];
            }
            return productName;
        }

        /// <summary>
        /// Both states keep white text. Enabled uses the Colorset.MetroBule background and disabled
        /// uses light grey. The colors match the Enabled flag only as long as every change of state
        /// goes through this method.
        /// </summary>
        public static void SetButtonEnable(System.Windows.Forms.Button button, bool enable)
        {
            if (enable)
            {
                button.Enabled = true;
                button.BackColor = Colorset.MetroBule;
                button.ForeColor = Color.White;
            }
            else
            {
                button.BackColor = Color.LightGray;
                button.ForeColor = Color.White;
                button.Enabled = false;
            }
        }

        /// <summary>
        /// 显示许可信息tab
        /// </summary>
        public static void FireShowLicenseInfoTab()
        {
            // The null check avoids a NullReferenceException when nothing has subscribed. Handlers
            // get null for both the sender and the EventArgs, so they must not read either.
            if (ShowLicenseInfoTab != null)
                ShowLicenseInfoTab(null, null);
        }

        /// <summary>
        /// A new ResourceManager is built on each call. The thread's current UI culture picks the
        /// satellite resources, falling back to neutral ones; the call returns null when the name
        /// is missing.
        /// </summary>
        public static string GetResource(string name)
        {
            // Passing CurrentUICulture explicitly ties the result to the calling thread, so calls
            // made from threads with different UI cultures can return different languages for the
            // same name.
            ResourceManager manager = new ResourceManager("SuperMap.License.Resource", Assembly.GetExecutingAssembly());
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return manager.GetString(name, culture);
        }

        public static void ConsoleWrite(string str)
        {
            Console.WriteLine(str);
        }

        /// <summary>
        /// Holds colors for the UI helpers. The instance constructor does nothing, since the only
        /// member is static.
        /// </summary>
        public class Colorset
        {
            public Colorset()
            {
            }

            /// <summary>
            /// Background for enabled buttons: RGB 27, 161, 226 with full alpha. It is a public
            /// static field, not readonly, so any code can change it, and later SetButtonEnable
            /// calls use the new value.
            /// </summary>
            public static Color MetroBule = Color.FromArgb(27, 161, 226);
        }

    }
}
