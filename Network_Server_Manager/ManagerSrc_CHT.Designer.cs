namespace Network_Server_Manager {
    /// <summary>
    ///   一個強型別的資源類別，用以查閱當地語系化的字串等等。
    /// </summary>
    // 這個類別是自動利用 StronglyTypedResourceBuilder
    // 類別透過類似 ResGen 或 Visual Studio 的工具來另外產生。
    // 若要加入或移除成員，請編輯您的 .ResX 檔，然後重新執行 ResGen
    // (利用 /str 選項)，或重建您的 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ManagerSrc_CHT {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ManagerSrc_CHT() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Network_Server_Manager.ManagerSrc_CHT", typeof(ManagerSrc_CHT).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對象為
        ///   使用這個強型別資源類別的所有資源查閱。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string button_Designer {
            get {
                return ResourceManager.GetString("button_Designer", resourceCulture);
            }
        }
        
        internal static string button_Save {
            get {
                return ResourceManager.GetString("button_Save", resourceCulture);
            }
        }
        
        internal static string button_Setup {
            get {
                return ResourceManager.GetString("button_Setup", resourceCulture);
            }
        }
        
        internal static string checkBox_IsAntoClearBs {
            get {
                return ResourceManager.GetString("checkBox_IsAntoClearBs", resourceCulture);
            }
        }
        
        internal static string checkBox_isLength {
            get {
                return ResourceManager.GetString("checkBox_isLength", resourceCulture);
            }
        }
        
        internal static string checkBox_isRoadIndex {
            get {
                return ResourceManager.GetString("checkBox_isRoadIndex", resourceCulture);
            }
        }
        
        internal static string checkBox_isRoadName {
            get {
                return ResourceManager.GetString("checkBox_isRoadName", resourceCulture);
            }
        }
        
        internal static string checkBox_isTime {
            get {
                return ResourceManager.GetString("checkBox_isTime", resourceCulture);
            }
        }
        
        internal static string checkBox_isTurn {
            get {
                return ResourceManager.GetString("checkBox_isTurn", resourceCulture);
            }
        }
        
        internal static string checkBox_Log {
            get {
                return ResourceManager.GetString("checkBox_Log", resourceCulture);
            }
        }
        
        internal static string comboBox_Alignment {
            get {
                return ResourceManager.GetString("comboBox_Alignment", resourceCulture);
            }
        }
        
        internal static string comboBox_CostType {
            get {
                return ResourceManager.GetString("comboBox_CostType", resourceCulture);
            }
        }
        
        internal static string comboBox_HeuristicType {
            get {
                return ResourceManager.GetString("comboBox_HeuristicType", resourceCulture);
            }
        }
        
        internal static string comboBox_Lag {
            get {
                return ResourceManager.GetString("comboBox_Lag", resourceCulture);
            }
        }
        
        internal static string comboBox_OverlapType {
            get {
                return ResourceManager.GetString("comboBox_OverlapType", resourceCulture);
            }
        }
        
        internal static string comboBox_Point {
            get {
                return ResourceManager.GetString("comboBox_Point", resourceCulture);
            }
        }
        
        internal static string comboBox_RGType {
            get {
                return ResourceManager.GetString("comboBox_RGType", resourceCulture);
            }
        }
        
        internal static string comboBox_RGType2 {
            get {
                return ResourceManager.GetString("comboBox_RGType2", resourceCulture);
            }
        }
        
        internal static string comboBox_RouteType {
            get {
                return ResourceManager.GetString("comboBox_RouteType", resourceCulture);
            }
        }
        
        internal static string comboBox_Segment {
            get {
                return ResourceManager.GetString("comboBox_Segment", resourceCulture);
            }
        }
        
        internal static string comboBox_Shape {
            get {
                return ResourceManager.GetString("comboBox_Shape", resourceCulture);
            }
        }
        
        internal static string comboBox_SolvingDirection {
            get {
                return ResourceManager.GetString("comboBox_SolvingDirection", resourceCulture);
            }
        }
        
        internal static string comboBox_SPType {
            get {
                return ResourceManager.GetString("comboBox_SPType", resourceCulture);
            }
        }
        
        internal static string comboBox_TSPType {
            get {
                return ResourceManager.GetString("comboBox_TSPType", resourceCulture);
            }
        }
        
        internal static string comboBox_UseTimePenalty {
            get {
                return ResourceManager.GetString("comboBox_UseTimePenalty", resourceCulture);
            }
        }
        
        internal static string englishToolStripMenuItem {
            get {
                return ResourceManager.GetString("englishToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string exitToolStripMenuItem {
            get {
                return ResourceManager.GetString("exitToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string groupBox_Fields {
            get {
                return ResourceManager.GetString("groupBox_Fields", resourceCulture);
            }
        }
        
        internal static string groupBox_File {
            get {
                return ResourceManager.GetString("groupBox_File", resourceCulture);
            }
        }
        
        internal static string groupBox_MapOffset {
            get {
                return ResourceManager.GetString("groupBox_MapOffset", resourceCulture);
            }
        }
        
        internal static string groupBox_RouteTable {
            get {
                return ResourceManager.GetString("groupBox_RouteTable", resourceCulture);
            }
        }
        
        internal static string label_Alignment {
            get {
                return ResourceManager.GetString("label_Alignment", resourceCulture);
            }
        }
        
        internal static string label_CostType {
            get {
                return ResourceManager.GetString("label_CostType", resourceCulture);
            }
        }
        
        internal static string label_Folder {
            get {
                return ResourceManager.GetString("label_Folder", resourceCulture);
            }
        }
        
        internal static string label_Height {
            get {
                return ResourceManager.GetString("label_Height", resourceCulture);
            }
        }
        
        internal static string label_HeuristicType {
            get {
                return ResourceManager.GetString("label_HeuristicType", resourceCulture);
            }
        }
        
        internal static string label_Language {
            get {
                return ResourceManager.GetString("label_Language", resourceCulture);
            }
        }
        
        internal static string label_Left {
            get {
                return ResourceManager.GetString("label_Left", resourceCulture);
            }
        }
        
        internal static string label_Left2 {
            get {
                return ResourceManager.GetString("label_Left2", resourceCulture);
            }
        }
        
        internal static string label_NetworkService {
            get {
                return ResourceManager.GetString("label_NetworkService", resourceCulture);
            }
        }
        
        internal static string label_NRT {
            get {
                return ResourceManager.GetString("label_NRT", resourceCulture);
            }
        }
        
        internal static string label_OverlapType {
            get {
                return ResourceManager.GetString("label_OverlapType", resourceCulture);
            }
        }
        
        internal static string label_Point {
            get {
                return ResourceManager.GetString("label_Point", resourceCulture);
            }
        }
        
        internal static string label_RGType {
            get {
                return ResourceManager.GetString("label_RGType", resourceCulture);
            }
        }
        
        internal static string label_RouteGeneratorType {
            get {
                return ResourceManager.GetString("label_RouteGeneratorType", resourceCulture);
            }
        }
        
        internal static string label_RouteType {
            get {
                return ResourceManager.GetString("label_RouteType", resourceCulture);
            }
        }
        
        internal static string label_Segment {
            get {
                return ResourceManager.GetString("label_Segment", resourceCulture);
            }
        }
        
        internal static string label_Shape {
            get {
                return ResourceManager.GetString("label_Shape", resourceCulture);
            }
        }
        
        internal static string label_SolvingDirection {
            get {
                return ResourceManager.GetString("label_SolvingDirection", resourceCulture);
            }
        }
        
        internal static string label_SPType {
            get {
                return ResourceManager.GetString("label_SPType", resourceCulture);
            }
        }
        
        internal static string label_TempFolder {
            get {
                return ResourceManager.GetString("label_TempFolder", resourceCulture);
            }
        }
        
        internal static string label_Top {
            get {
                return ResourceManager.GetString("label_Top", resourceCulture);
            }
        }
        
        internal static string label_Top2 {
            get {
                return ResourceManager.GetString("label_Top2", resourceCulture);
            }
        }
        
        internal static string label_TSPType {
            get {
                return ResourceManager.GetString("label_TSPType", resourceCulture);
            }
        }
        
        internal static string label_UseTimePenalty {
            get {
                return ResourceManager.GetString("label_UseTimePenalty", resourceCulture);
            }
        }
        
        internal static string label_VirDir {
            get {
                return ResourceManager.GetString("label_VirDir", resourceCulture);
            }
        }
        
        internal static string label_Web {
            get {
                return ResourceManager.GetString("label_Web", resourceCulture);
            }
        }
        
        internal static string label_Width {
            get {
                return ResourceManager.GetString("label_Width", resourceCulture);
            }
        }
        
        internal static string label1_Segment {
            get {
                return ResourceManager.GetString("label1_Segment", resourceCulture);
            }
        }
        
        internal static string label1_TmpFolder {
            get {
                return ResourceManager.GetString("label1_TmpFolder", resourceCulture);
            }
        }
        
        internal static string languageToolStripMenuItem {
            get {
                return ResourceManager.GetString("languageToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Msg儲存成功 {
            get {
                return ResourceManager.GetString("Msg儲存成功", resourceCulture);
            }
        }
        
        internal static string Msg成功重新啟動服務 {
            get {
                return ResourceManager.GetString("Msg成功重新啟動服務", resourceCulture);
            }
        }
        
        internal static string Msg是否重新啟動服務 {
            get {
                return ResourceManager.GetString("Msg是否重新啟動服務", resourceCulture);
            }
        }
        
        internal static string Msg模組建立成功 {
            get {
                return ResourceManager.GetString("Msg模組建立成功", resourceCulture);
            }
        }
        
        internal static string NetworkServerTitle {
            get {
                return ResourceManager.GetString("NetworkServerTitle", resourceCulture);
            }
        }
        
        internal static string openToolStripMenuItem {
            get {
                return ResourceManager.GetString("openToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string tabPage1 {
            get {
                return ResourceManager.GetString("tabPage1", resourceCulture);
            }
        }
        
        internal static string tabPage2 {
            get {
                return ResourceManager.GetString("tabPage2", resourceCulture);
            }
        }
        
        internal static string tabPage3 {
            get {
                return ResourceManager.GetString("tabPage3", resourceCulture);
            }
        }
        
        internal static string TagIIS目錄 {
            get {
                return ResourceManager.GetString("TagIIS目錄", resourceCulture);
            }
        }
        
        internal static string TagNRT {
            get {
                return ResourceManager.GetString("TagNRT", resourceCulture);
            }
        }
        
        internal static string Tag上移服務 {
            get {
                return ResourceManager.GetString("Tag上移服務", resourceCulture);
            }
        }
        
        internal static string Tag下移服務 {
            get {
                return ResourceManager.GetString("Tag下移服務", resourceCulture);
            }
        }
        
        internal static string Tag事件檢視器 {
            get {
                return ResourceManager.GetString("Tag事件檢視器", resourceCulture);
            }
        }
        
        internal static string Tag儲存 {
            get {
                return ResourceManager.GetString("Tag儲存", resourceCulture);
            }
        }
        
        internal static string Tag刪除服務 {
            get {
                return ResourceManager.GetString("Tag刪除服務", resourceCulture);
            }
        }
        
        internal static string Tag圖層類型 {
            get {
                return ResourceManager.GetString("Tag圖層類型", resourceCulture);
            }
        }
        
        internal static string Tag地圖上邊界 {
            get {
                return ResourceManager.GetString("Tag地圖上邊界", resourceCulture);
            }
        }
        
        internal static string Tag地圖左邊界 {
            get {
                return ResourceManager.GetString("Tag地圖左邊界", resourceCulture);
            }
        }
        
        internal static string Tag新增服務 {
            get {
                return ResourceManager.GetString("Tag新增服務", resourceCulture);
            }
        }
        
        internal static string Tag暫存檔讀取 {
            get {
                return ResourceManager.GetString("Tag暫存檔讀取", resourceCulture);
            }
        }
        
        internal static string Tag暫存資料夾 {
            get {
                return ResourceManager.GetString("Tag暫存資料夾", resourceCulture);
            }
        }
        
        internal static string Tag服務清單 {
            get {
                return ResourceManager.GetString("Tag服務清單", resourceCulture);
            }
        }
        
        internal static string Tag清除禁行點 {
            get {
                return ResourceManager.GetString("Tag清除禁行點", resourceCulture);
            }
        }
        
        internal static string Tag產生網站 {
            get {
                return ResourceManager.GetString("Tag產生網站", resourceCulture);
            }
        }
        
        internal static string Tag網站目錄 {
            get {
                return ResourceManager.GetString("Tag網站目錄", resourceCulture);
            }
        }
        
        internal static string Tag網站語系 {
            get {
                return ResourceManager.GetString("Tag網站語系", resourceCulture);
            }
        }
        
        internal static string Tag表格上邊界 {
            get {
                return ResourceManager.GetString("Tag表格上邊界", resourceCulture);
            }
        }
        
        internal static string Tag表格寬度 {
            get {
                return ResourceManager.GetString("Tag表格寬度", resourceCulture);
            }
        }
        
        internal static string Tag表格左邊界 {
            get {
                return ResourceManager.GetString("Tag表格左邊界", resourceCulture);
            }
        }
        
        internal static string Tag表格高度 {
            get {
                return ResourceManager.GetString("Tag表格高度", resourceCulture);
            }
        }
        
        internal static string Tag設計 {
            get {
                return ResourceManager.GetString("Tag設計", resourceCulture);
            }
        }
        
        internal static string Tag路段類型 {
            get {
                return ResourceManager.GetString("Tag路段類型", resourceCulture);
            }
        }
        
        internal static string Tag路程時間欄位 {
            get {
                return ResourceManager.GetString("Tag路程時間欄位", resourceCulture);
            }
        }
        
        internal static string Tag轉向欄位 {
            get {
                return ResourceManager.GetString("Tag轉向欄位", resourceCulture);
            }
        }
        
        internal static string Tag道路名稱欄位 {
            get {
                return ResourceManager.GetString("Tag道路名稱欄位", resourceCulture);
            }
        }
        
        internal static string Tag道路編號欄位 {
            get {
                return ResourceManager.GetString("Tag道路編號欄位", resourceCulture);
            }
        }
        
        internal static string Tag道路長度欄位 {
            get {
                return ResourceManager.GetString("Tag道路長度欄位", resourceCulture);
            }
        }
        
        internal static string Tag部署類型 {
            get {
                return ResourceManager.GetString("Tag部署類型", resourceCulture);
            }
        }
        
        internal static string Tag點位類型 {
            get {
                return ResourceManager.GetString("Tag點位類型", resourceCulture);
            }
        }
        
        internal static string toolStripMenuItemContinue {
            get {
                return ResourceManager.GetString("toolStripMenuItemContinue", resourceCulture);
            }
        }
        
        internal static string toolStripMenuItemPause {
            get {
                return ResourceManager.GetString("toolStripMenuItemPause", resourceCulture);
            }
        }
        
        internal static string toolStripMenuItemRestart {
            get {
                return ResourceManager.GetString("toolStripMenuItemRestart", resourceCulture);
            }
        }
        
        internal static string toolStripMenuItemStart {
            get {
                return ResourceManager.GetString("toolStripMenuItemStart", resourceCulture);
            }
        }
        
        internal static string toolStripMenuItemStop {
            get {
                return ResourceManager.GetString("toolStripMenuItemStop", resourceCulture);
            }
        }
        
        internal static string traditionalChineseToolStripMenuItem {
            get {
                return ResourceManager.GetString("traditionalChineseToolStripMenuItem", resourceCulture);
            }
        }
    }
}
