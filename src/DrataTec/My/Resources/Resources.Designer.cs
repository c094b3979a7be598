namespace DrataTec.My.Resources {

    /// <summary>
    ///   Ein stark typisierte Ressourcenklasse zum Nachschlagen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder
    // automatisch generiert. Um Änderungen vorzunehmen, bearbeiten Sie die ResX-Datei und führen Sie ResGen mit der /str-Option erneut aus.
    // 
    // Um den Code zu aktualisieren, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DrataTec.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap _2021_Abwasser {
            get {
                object obj = ResourceManager.GetObject("2021_Abwasser", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _2021_VERW {
            get {
                object obj = ResourceManager.GetObject("2021_VERW", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _2023_ABS {
            get {
                object obj = ResourceManager.GetObject("2023_ABS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _2023_Abwasser {
            get {
                object obj = ResourceManager.GetObject("2023_Abwasser", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _2023_EXTRAS {
            get {
                object obj = ResourceManager.GetObject("2023_EXTRAS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _2023_Verwaltung {
            get {
                object obj = ResourceManager.GetObject("2023_Verwaltung", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _2023_Wasser {
            get {
                object obj = ResourceManager.GetObject("2023_Wasser", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _2023Schnittstellen {
            get {
                object obj = ResourceManager.GetObject("2023Schnittstellen", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _32_32_13276_Warenref {
            get {
                object obj = ResourceManager.GetObject("32-32-13276_Warenref", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Abbruch {
            get {
                object obj = ResourceManager.GetObject("Abbruch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap AccessoryTools_Edit {
            get {
                object obj = ResourceManager.GetObject("AccessoryTools_Edit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap action_Cancel_16xLG {
            get {
                object obj = ResourceManager.GetObject("action_Cancel_16xLG", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ad_window_close_dark {
            get {
                object obj = ResourceManager.GetObject("ad_window_close_dark", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ad_window_close_gray {
            get {
                object obj = ResourceManager.GetObject("ad_window_close_gray", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Add {
            get {
                object obj = ResourceManager.GetObject("Add", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap AddFolder_7500 {
            get {
                object obj = ResourceManager.GetObject("AddFolder_7500", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap AnlzTmpl {
            get {
                object obj = ResourceManager.GetObject("AnlzTmpl", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap asterisk_32 {
            get {
                object obj = ResourceManager.GetObject("asterisk_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap BazObject {
            get {
                object obj = ResourceManager.GetObject("BazObject", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap BazObject_32 {
            get {
                object obj = ResourceManager.GetObject("BazObject_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap BookmarkList_16x {
            get {
                object obj = ResourceManager.GetObject("BookmarkList_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap catbasket_grocery_600x450 {
            get {
                object obj = ResourceManager.GetObject("catbasket_grocery_600x450", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap category_32 {
            get {
                object obj = ResourceManager.GetObject("category_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap CD_Drive {
            get {
                object obj = ResourceManager.GetObject("CD_Drive", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap checkmark {
            get {
                object obj = ResourceManager.GetObject("checkmark", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap clicker {
            get {
                object obj = ResourceManager.GetObject("clicker", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap cmdEdit_Image {
            get {
                object obj = ResourceManager.GetObject("cmdEdit_Image", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap cmdNeuL1 {
            get {
                object obj = ResourceManager.GetObject("cmdNeuL1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Comparison_6529 {
            get {
                object obj = ResourceManager.GetObject("Comparison_6529", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Copy_6524 {
            get {
                object obj = ResourceManager.GetObject("Copy_6524", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap CTFExport {
            get {
                object obj = ResourceManager.GetObject("CTFExport", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap CTFImport {
            get {
                object obj = ResourceManager.GetObject("CTFImport", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap data_spreadsheet {
            get {
                object obj = ResourceManager.GetObject("data_spreadsheet", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap data_visualization {
            get {
                object obj = ResourceManager.GetObject("data_visualization", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Database_4098 {
            get {
                object obj = ResourceManager.GetObject("Database_4098", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Database_4098_rot {
            get {
                object obj = ResourceManager.GetObject("Database_4098_rot", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap datenverbund {
            get {
                object obj = ResourceManager.GetObject("datenverbund", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DelData {
            get {
                object obj = ResourceManager.GetObject("DelData", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Delete {
            get {
                object obj = ResourceManager.GetObject("Delete", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Diagram_32XLG {
            get {
                object obj = ResourceManager.GetObject("Diagram_32XLG", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Dialog {
            get {
                object obj = ResourceManager.GetObject("Dialog", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DocumentSceletal_2736 {
            get {
                object obj = ResourceManager.GetObject("DocumentSceletal_2736", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Dunkel {
            get {
                object obj = ResourceManager.GetObject("Dunkel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Edit {
            get {
                object obj = ResourceManager.GetObject("Edit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Ende {
            get {
                object obj = ResourceManager.GetObject("Ende", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap error_32 {
            get {
                object obj = ResourceManager.GetObject("error_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Ersetzen {
            get {
                object obj = ResourceManager.GetObject("Ersetzen", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Eigenschaften {
            get {
                object obj = ResourceManager.GetObject("Eigenschaften", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap exclam_300 {
            get {
                object obj = ResourceManager.GetObject("exclam_300", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap exclamation_32 {
            get {
                object obj = ResourceManager.GetObject("exclamation_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Exclamination {
            get {
                object obj = ResourceManager.GetObject("Exclamination", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ExportBereich {
            get {
                object obj = ResourceManager.GetObject("ExportBereich", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ExportBereich_32 {
            get {
                object obj = ResourceManager.GetObject("ExportBereich_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Export_16x {
            get {
                object obj = ResourceManager.GetObject("Export_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Fehlerliste {
            get {
                object obj = ResourceManager.GetObject("Fehlerliste", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Files_7954 {
            get {
                object obj = ResourceManager.GetObject("Files_7954", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap FilterData_32 {
            get {
                object obj = ResourceManager.GetObject("FilterData_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap FilterData_32_rot {
            get {
                object obj = ResourceManager.GetObject("FilterData_32_rot", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap find_16 {
            get {
                object obj = ResourceManager.GetObject("find_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap first_16x {
            get {
                object obj = ResourceManager.GetObject("first_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap @fixed {
            get {
                object obj = ResourceManager.GetObject("fixed", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fixed_hover {
            get {
                object obj = ResourceManager.GetObject("fixed_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fixed_selected {
            get {
                object obj = ResourceManager.GetObject("fixed_selected", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap font {
            get {
                object obj = ResourceManager.GetObject("font", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Formulardesigner {
            get {
                object obj = ResourceManager.GetObject("Formulardesigner", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap FrxVersioniertesFormular {
            get {
                object obj = ResourceManager.GetObject("FrxVersioniertesFormular", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap GotoSearch_6523 {
            get {
                object obj = ResourceManager.GetObject("GotoSearch_6523", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap hand_32 {
            get {
                object obj = ResourceManager.GetObject("hand_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Hard_Drive {
            get {
                object obj = ResourceManager.GetObject("Hard_Drive", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Hell {
            get {
                object obj = ResourceManager.GetObject("Hell", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap help_16x {
            get {
                object obj = ResourceManager.GetObject("help_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap help2_16x {
            get {
                object obj = ResourceManager.GetObject("help2_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap help_24x {
            get {
                object obj = ResourceManager.GetObject("help_24x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap help2_24x {
            get {
                object obj = ResourceManager.GetObject("help2_24x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap help_32x {
            get {
                object obj = ResourceManager.GetObject("help_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap help2_32x {
            get {
                object obj = ResourceManager.GetObject("help2_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_6516 {
            get {
                object obj = ResourceManager.GetObject("Image_6516", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Import_16x {
            get {
                object obj = ResourceManager.GetObject("Import_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap InfData {
            get {
                object obj = ResourceManager.GetObject("InfData", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Info03 {
            get {
                object obj = ResourceManager.GetObject("Info03", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Info03_rot {
            get {
                object obj = ResourceManager.GetObject("Info03_rot", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Info06 {
            get {
                object obj = ResourceManager.GetObject("Info06", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Info06_rot {
            get {
                object obj = ResourceManager.GetObject("Info06_rot", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Info07 {
            get {
                object obj = ResourceManager.GetObject("Info07", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Info07_rot {
            get {
                object obj = ResourceManager.GetObject("Info07_rot", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Infobubble_6521 {
            get {
                object obj = ResourceManager.GetObject("Infobubble_6521", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap information_32 {
            get {
                object obj = ResourceManager.GetObject("information_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Information_3559 {
            get {
                object obj = ResourceManager.GetObject("Information_3559", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap install_wizard_3161 {
            get {
                object obj = ResourceManager.GetObject("install_wizard_3161", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap KeyDate {
            get {
                object obj = ResourceManager.GetObject("KeyDate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LabelInducedStirring_4145 {
            get {
                object obj = ResourceManager.GetObject("LabelInducedStirring_4145", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ladebalken {
            get {
                object obj = ResourceManager.GetObject("ladebalken", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Laufzeitinformationen {
            get {
                object obj = ResourceManager.GetObject("Laufzeitinformationen", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap last_16x {
            get {
                object obj = ResourceManager.GetObject("last_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap leftarrow {
            get {
                object obj = ResourceManager.GetObject("leftarrow", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap leftarrow_hover {
            get {
                object obj = ResourceManager.GetObject("leftarrow_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Lock {
            get {
                object obj = ResourceManager.GetObject("Lock", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MaterialList_Plus {
            get {
                object obj = ResourceManager.GetObject("MaterialList_Plus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Merken_16 {
            get {
                object obj = ResourceManager.GetObject("Merken_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MerkenAlle_16 {
            get {
                object obj = ResourceManager.GetObject("MerkenAlle_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MerkenOhne_16 {
            get {
                object obj = ResourceManager.GetObject("MerkenOhne_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MethodVariable {
            get {
                object obj = ResourceManager.GetObject("MethodVariable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MethodVariable_32 {
            get {
                object obj = ResourceManager.GetObject("MethodVariable_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Mover_7923 {
            get {
                object obj = ResourceManager.GetObject("Mover_7923", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MyComputer_13013 {
            get {
                object obj = ResourceManager.GetObject("MyComputer_13013", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Network_Drive {
            get {
                object obj = ResourceManager.GetObject("Network_Drive", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap New_16x {
            get {
                object obj = ResourceManager.GetObject("New_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap New_6527 {
            get {
                object obj = ResourceManager.GetObject("New_6527", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap NewConstant_6861 {
            get {
                object obj = ResourceManager.GetObject("NewConstant_6861", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap NewDocument_16x16 {
            get {
                object obj = ResourceManager.GetObject("NewDocument_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap NewList_16x {
            get {
                object obj = ResourceManager.GetObject("NewList_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap NextBookMark_16x {
            get {
                object obj = ResourceManager.GetObject("NextBookMark_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap NextError_16x {
            get {
                object obj = ResourceManager.GetObject("NextError_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap NextMessage_16x {
            get {
                object obj = ResourceManager.GetObject("NextMessage_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Notepad_32x32 {
            get {
                object obj = ResourceManager.GetObject("Notepad_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap NoZoom_16 {
            get {
                object obj = ResourceManager.GetObject("NoZoom_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap NoZoom_32 {
            get {
                object obj = ResourceManager.GetObject("NoZoom_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap OpenAcrobat_32 {
            get {
                object obj = ResourceManager.GetObject("OpenAcrobat_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap OpenBooklet_6519 {
            get {
                object obj = ResourceManager.GetObject("OpenBooklet_6519", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap OpenBox_16x {
            get {
                object obj = ResourceManager.GetObject("OpenBox_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Open_6529 {
            get {
                object obj = ResourceManager.GetObject("Open_6529", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PackageDSC_4459 {
            get {
                object obj = ResourceManager.GetObject("PackageDSC_4459", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PreviousBookMark_16x {
            get {
                object obj = ResourceManager.GetObject("PreviousBookMark_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PreviousError_16x {
            get {
                object obj = ResourceManager.GetObject("PreviousError_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PreviousMessage_16x {
            get {
                object obj = ResourceManager.GetObject("PreviousMessage_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Print_16x {
            get {
                object obj = ResourceManager.GetObject("Print_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Print_7420 {
            get {
                object obj = ResourceManager.GetObject("Print_7420", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ProjektviewerTheme {
            get {
                object obj = ResourceManager.GetObject("ProjektviewerTheme", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap properties_16x {
            get {
                object obj = ResourceManager.GetObject("properties_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap properties_16xMD {
            get {
                object obj = ResourceManager.GetObject("properties_16xMD", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Proxy_32 {
            get {
                object obj = ResourceManager.GetObject("Proxy_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap question_32 {
            get {
                object obj = ResourceManager.GetObject("question_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap RandomData {
            get {
                object obj = ResourceManager.GetObject("RandomData", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ReferenceManagementFilter_16x {
            get {
                object obj = ResourceManager.GetObject("ReferenceManagementFilter_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap refresh_blue1_16xLG {
            get {
                object obj = ResourceManager.GetObject("refresh_blue1_16xLG", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap RefreshDocument_6197 {
            get {
                object obj = ResourceManager.GetObject("RefreshDocument_6197", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap regular_projects {
            get {
                object obj = ResourceManager.GetObject("regular_projects", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap regular_projects_blue_16x {
            get {
                object obj = ResourceManager.GetObject("regular_projects_blue_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap regular_projects_blue_24x {
            get {
                object obj = ResourceManager.GetObject("regular_projects_blue_24x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap regular_projects_blue_32x {
            get {
                object obj = ResourceManager.GetObject("regular_projects_blue_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap reload1_16xMD {
            get {
                object obj = ResourceManager.GetObject("reload1_16xMD", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Reload2070 {
            get {
                object obj = ResourceManager.GetObject("Reload2070", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Reload3_16xMD {
            get {
                object obj = ResourceManager.GetObject("Reload3_16xMD", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ReservierteIntervalle {
            get {
                object obj = ResourceManager.GetObject("ReservierteIntervalle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap RetrieveFromList_16xLG {
            get {
                object obj = ResourceManager.GetObject("RetrieveFromList_16xLG", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Rolling_3_6s_200px {
            get {
                object obj = ResourceManager.GetObject("Rolling_3_6s_200px", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap RoteAmpel_32 {
            get {
                object obj = ResourceManager.GetObject("RoteAmpel_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap RtfExport {
            get {
                object obj = ResourceManager.GetObject("RtfExport", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap RunTests_6034 {
            get {
                object obj = ResourceManager.GetObject("RunTests_6034", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap S_K_Logo_o_Rand {
            get {
                object obj = ResourceManager.GetObject("S_K_Logo_o_Rand", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Save_6530 {
            get {
                object obj = ResourceManager.GetObject("Save_6530", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ScanOverlay_11133 {
            get {
                object obj = ResourceManager.GetObject("ScanOverlay_11133", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap search_glyph {
            get {
                object obj = ResourceManager.GetObject("search_glyph", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Select3_16x {
            get {
                object obj = ResourceManager.GetObject("Select3_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap setting2_16 {
            get {
                object obj = ResourceManager.GetObject("setting2_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Settings_16x {
            get {
                object obj = ResourceManager.GetObject("Settings_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Settings_6240 {
            get {
                object obj = ResourceManager.GetObject("Settings_6240", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Settings2_16x {
            get {
                object obj = ResourceManager.GetObject("Settings2_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SettingsBlue_32 {
            get {
                object obj = ResourceManager.GetObject("SettingsBlue_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ShowImportWizard {
            get {
                object obj = ResourceManager.GetObject("ShowImportWizard", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SilverlightApp_6506 {
            get {
                object obj = ResourceManager.GetObject("SilverlightApp_6506", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SK_Logo_LRand {
            get {
                object obj = ResourceManager.GetObject("SK_Logo_LRand", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SK_Logo_tei_o_rand {
            get {
                object obj = ResourceManager.GetObject("SK_Logo_tei_o_rand", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Skull_6528 {
            get {
                object obj = ResourceManager.GetObject("Skull_6528", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ST06_1071 {
            get {
                object obj = ResourceManager.GetObject("ST06_1071", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Stornieren {
            get {
                object obj = ResourceManager.GetObject("Stornieren", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Subselection_7923 {
            get {
                object obj = ResourceManager.GetObject("Subselection_7923", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap success_172 {
            get {
                object obj = ResourceManager.GetObject("success_172", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Support_1995 {
            get {
                object obj = ResourceManager.GetObject("Support_1995", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Sw_Warnung {
            get {
                object obj = ResourceManager.GetObject("Sw_Warnung", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SysExplorerSprache {
            get {
                object obj = ResourceManager.GetObject("SysExplorerSprache", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Table_32x {
            get {
                object obj = ResourceManager.GetObject("Table_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap TableProperties_6244 {
            get {
                object obj = ResourceManager.GetObject("TableProperties_6244", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap TBDoc08 {
            get {
                object obj = ResourceManager.GetObject("TBDoc08", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Test1MB {
            get {
                return ResourceManager.GetString("Test1MB", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Testprotokoll {
            get {
                object obj = ResourceManager.GetObject("Testprotokoll", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap TFVersActive {
            get {
                object obj = ResourceManager.GetObject("TFVersActive", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap TFVersion {
            get {
                object obj = ResourceManager.GetObject("TFVersion", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap TIFF_Loading2_Small_10s {
            get {
                object obj = ResourceManager.GetObject("TIFF_Loading2_Small_10s", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Time {
            get {
                object obj = ResourceManager.GetObject("Time", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Timer {
            get {
                object obj = ResourceManager.GetObject("Timer", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Toleranz {
            get {
                object obj = ResourceManager.GetObject("Toleranz", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Traffic_light_yellow_icon2 {
            get {
                object obj = ResourceManager.GetObject("Traffic-light-yellow-icon2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Triggers_16 {
            get {
                object obj = ResourceManager.GetObject("Triggers_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Umbruch {
            get {
                object obj = ResourceManager.GetObject("Umbruch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Undo_16x {
            get {
                object obj = ResourceManager.GetObject("Undo_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Unpin_16x {
            get {
                object obj = ResourceManager.GetObject("Unpin_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Unpin_32x {
            get {
                object obj = ResourceManager.GetObject("Unpin_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Update_6196 {
            get {
                object obj = ResourceManager.GetObject("Update_6196", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Verbunde {
            get {
                object obj = ResourceManager.GetObject("Verbunde", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap VerbundFolder_7500 {
            get {
                object obj = ResourceManager.GetObject("VerbundFolder_7500", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap verIf_16 {
            get {
                object obj = ResourceManager.GetObject("verIf_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Versionierung {
            get {
                object obj = ResourceManager.GetObject("Versionierung", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Verwalter_72 {
            get {
                object obj = ResourceManager.GetObject("Verwalter_72", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap view_default_16 {
            get {
                object obj = ResourceManager.GetObject("view_default_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap view_details_16 {
            get {
                object obj = ResourceManager.GetObject("view_details_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ViewCode_5576 {
            get {
                object obj = ResourceManager.GetObject("ViewCode_5576", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap warning_32 {
            get {
                object obj = ResourceManager.GetObject("warning_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Warnung {
            get {
                object obj = ResourceManager.GetObject("Warnung", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap WarnungQuadratisch {
            get {
                object obj = ResourceManager.GetObject("WarnungQuadratisch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap WindowsForm_817_32x {
            get {
                object obj = ResourceManager.GetObject("WindowsForm_817_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ZelleHoch {
            get {
                object obj = ResourceManager.GetObject("ZelleHoch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Icon zoom_32x31 {
            get {
                object obj = ResourceManager.GetObject("zoom_32x31", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
    }
}
