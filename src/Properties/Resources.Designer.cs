namespace DataLink.Properties {
    /// <summary>
    ///   Una classe di risorse fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DataLink.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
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
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap _2Rings {
            get {
                object obj = ResourceManager.GetObject("2Rings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap _4Rings {
            get {
                object obj = ResourceManager.GetObject("4Rings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap AdminUser {
            get {
                object obj = ResourceManager.GetObject("AdminUser", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap btnAnalisys {
            get {
                object obj = ResourceManager.GetObject("btnAnalisys", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap btnAuditTrail {
            get {
                object obj = ResourceManager.GetObject("btnAuditTrail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap btnDownload {
            get {
                object obj = ResourceManager.GetObject("btnDownload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap btnExportToPDF {
            get {
                object obj = ResourceManager.GetObject("btnExportToPDF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap btnExportToXLS {
            get {
                object obj = ResourceManager.GetObject("btnExportToXLS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap btnMemory {
            get {
                object obj = ResourceManager.GetObject("btnMemory", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap btnOpen {
            get {
                object obj = ResourceManager.GetObject("btnOpen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap btnRefresh {
            get {
                object obj = ResourceManager.GetObject("btnRefresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap btnSave {
            get {
                object obj = ResourceManager.GetObject("btnSave", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap btnSettings {
            get {
                object obj = ResourceManager.GetObject("btnSettings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap btnTemplate {
            get {
                object obj = ResourceManager.GetObject("btnTemplate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap CAL_DUE_3x {
            get {
                object obj = ResourceManager.GetObject("CAL DUE@3x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap CalDue {
            get {
                object obj = ResourceManager.GetObject("CalDue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap chkChart {
            get {
                object obj = ResourceManager.GetObject("chkChart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap chkTable {
            get {
                object obj = ResourceManager.GetObject("chkTable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap CZE {
            get {
                object obj = ResourceManager.GetObject("CZE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap DEU {
            get {
                object obj = ResourceManager.GetObject("DEU", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap ENG {
            get {
                object obj = ResourceManager.GetObject("ENG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap Flag_Italy {
            get {
                object obj = ResourceManager.GetObject("Flag_Italy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap FRA {
            get {
                object obj = ResourceManager.GetObject("FRA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap GuestUser {
            get {
                object obj = ResourceManager.GetObject("GuestUser", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap Hold {
            get {
                object obj = ResourceManager.GetObject("Hold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap icoLog {
            get {
                object obj = ResourceManager.GetObject("icoLog", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap ITA {
            get {
                object obj = ResourceManager.GetObject("ITA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap Languages {
            get {
                object obj = ResourceManager.GetObject("Languages", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap Lock {
            get {
                object obj = ResourceManager.GetObject("Lock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap LogoBig {
            get {
                object obj = ResourceManager.GetObject("LogoBig", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap mnuChart_Color {
            get {
                object obj = ResourceManager.GetObject("mnuChart_Color", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap mnuChart_Interval {
            get {
                object obj = ResourceManager.GetObject("mnuChart_Interval", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap mnuChart_Print {
            get {
                object obj = ResourceManager.GetObject("mnuChart_Print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap mnuChart_ShowValues {
            get {
                object obj = ResourceManager.GetObject("mnuChart_ShowValues", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap mnuChart_Type {
            get {
                object obj = ResourceManager.GetObject("mnuChart_Type", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap mnuChartColor_Berry {
            get {
                object obj = ResourceManager.GetObject("mnuChartColor_Berry", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap mnuChartColor_Bright {
            get {
                object obj = ResourceManager.GetObject("mnuChartColor_Bright", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap mnuChartColor_Excel {
            get {
                object obj = ResourceManager.GetObject("mnuChartColor_Excel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap mnuChartColor_Fire {
            get {
                object obj = ResourceManager.GetObject("mnuChartColor_Fire", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap mnuChartColor_Semitransparent {
            get {
                object obj = ResourceManager.GetObject("mnuChartColor_Semitransparent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap PC73MemIcon {
            get {
                object obj = ResourceManager.GetObject("PC73MemIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap POR {
            get {
                object obj = ResourceManager.GetObject("POR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap Preferred {
            get {
                object obj = ResourceManager.GetObject("Preferred", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap PreferredDarkTheme {
            get {
                object obj = ResourceManager.GetObject("PreferredDarkTheme", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap Recycle_Full {
            get {
                object obj = ResourceManager.GetObject("Recycle_Full", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap RespUser {
            get {
                object obj = ResourceManager.GetObject("RespUser", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap Smile {
            get {
                object obj = ResourceManager.GetObject("Smile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap Smile_green {
            get {
                object obj = ResourceManager.GetObject("Smile_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap Smile_v2 {
            get {
                object obj = ResourceManager.GetObject("Smile_v2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap Smile_v21 {
            get {
                object obj = ResourceManager.GetObject("Smile_v21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap Smile_v22 {
            get {
                object obj = ResourceManager.GetObject("Smile_v22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap SPA {
            get {
                object obj = ResourceManager.GetObject("SPA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap StandardUser {
            get {
                object obj = ResourceManager.GetObject("StandardUser", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap TempMax {
            get {
                object obj = ResourceManager.GetObject("TempMax", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap TempMaxMin {
            get {
                object obj = ResourceManager.GetObject("TempMaxMin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap TempMin {
            get {
                object obj = ResourceManager.GetObject("TempMin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
