namespace BxGraphViewer2.Properties {
    /// <summary>
    ///   ístronglyóA[eBúÔÄBâîÎépbV[ÎAp¾ _4591DLX}­XeÆb tÌp¶ñ\[XB
    /// </summary>
    // ±ÌNXÍ StronglyTypedResourceBuilder
    // ÉæÁÄ©®ª¶¬³êOChouÆíêðNXð¶¬³êÜµ½B
    // Êí^top@ ¶¬ÆÌðsÂ­A _csvðÏXÉÜ·B
    // ±±ðÏXµÄ­¾³¢B ®»ê½ê¤ÂÈãÉCLXð¶¬·éðAZúðÄÑoµÄ­¾³¢B
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   O§ ggd ¶¬³ê½³êÄ¢é CachedXce[Ò®ðÔµÜ·B
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BxGraphViewer2.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   ±ÌL\[XÉgpðß·ØÊÌaØüð[U[I[oð[hµÜ·B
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
        ///   Tu1312938996_arrow_circle_double ÌÔ·(o» *.ico)B
        /// </summary>
        internal static System.Drawing.Icon _1312938996_arrow_circle_double {
            get {
                object obj = ResourceManager.GetObject("_1312938996_arrow_circle_double", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Tu1317009424_tick_16 ÌÔ·(o»ü *.png)B
        /// </summary>
        internal static System.Drawing.Bitmap _1317009424_tick_16 {
            get {
                object obj = ResourceManager.GetObject("_1317009424_tick_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu Add ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap Add {
            get {
                object obj = ResourceManager.GetObject("Add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu applix ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap applix {
            get {
                object obj = ResourceManager.GetObject("applix", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu applixDel ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap applixDel {
            get {
                object obj = ResourceManager.GetObject("applixDel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisAh ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisAh {
            get {
                object obj = ResourceManager.GetObject("AxisAh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisAh_ ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisAh_ {
            get {
                object obj = ResourceManager.GetObject("AxisAh_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisCellT ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisCellT {
            get {
                object obj = ResourceManager.GetObject("AxisCellT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisCellV ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisCellV {
            get {
                object obj = ResourceManager.GetObject("AxisCellV", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisCurr ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisCurr {
            get {
                object obj = ResourceManager.GetObject("AxisCurr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisCurr_ ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisCurr_ {
            get {
                object obj = ResourceManager.GetObject("AxisCurr_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisCutCellT_ ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisCutCellT_ {
            get {
                object obj = ResourceManager.GetObject("AxisCutCellT_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisCutCellV_ ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisCutCellV_ {
            get {
                object obj = ResourceManager.GetObject("AxisCutCellV_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisCutI_ ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisCutI_ {
            get {
                object obj = ResourceManager.GetObject("AxisCutI_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisCutSOC_ ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisCutSOC_ {
            get {
                object obj = ResourceManager.GetObject("AxisCutSOC_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisCutTemp_ ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisCutTemp_ {
            get {
                object obj = ResourceManager.GetObject("AxisCutTemp_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisCutUB ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisCutUB {
            get {
                object obj = ResourceManager.GetObject("AxisCutUB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisCutUB_ ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisCutUB_ {
            get {
                object obj = ResourceManager.GetObject("AxisCutUB_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisCutV_ ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisCutV_ {
            get {
                object obj = ResourceManager.GetObject("AxisCutV_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisEtime ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisEtime {
            get {
                object obj = ResourceManager.GetObject("AxisEtime", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisEtime_ ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisEtime_ {
            get {
                object obj = ResourceManager.GetObject("AxisEtime_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisNone ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisNone {
            get {
                object obj = ResourceManager.GetObject("AxisNone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisOhm ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisOhm {
            get {
                object obj = ResourceManager.GetObject("AxisOhm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisPow ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisPow {
            get {
                object obj = ResourceManager.GetObject("AxisPow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisSoc ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisSoc {
            get {
                object obj = ResourceManager.GetObject("AxisSoc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisTemp ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisTemp {
            get {
                object obj = ResourceManager.GetObject("AxisTemp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisTime ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisTime {
            get {
                object obj = ResourceManager.GetObject("AxisTime", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisVolt ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisVolt {
            get {
                object obj = ResourceManager.GetObject("AxisVolt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisWh ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisWh {
            get {
                object obj = ResourceManager.GetObject("AxisWh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisWh_ ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisWh_ {
            get {
                object obj = ResourceManager.GetObject("AxisWh_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisXAh ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisXAh {
            get {
                object obj = ResourceManager.GetObject("AxisXAh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisXCn ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisXCn {
            get {
                object obj = ResourceManager.GetObject("AxisXCn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu AxisXWh ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap AxisXWh {
            get {
                object obj = ResourceManager.GetObject("AxisXWh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu BasePanle ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap BasePanle {
            get {
                object obj = ResourceManager.GetObject("BasePanle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu CDD ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap CDD {
            get {
                object obj = ResourceManager.GetObject("CDD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu CFD ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap CFD {
            get {
                object obj = ResourceManager.GetObject("CFD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu Charge ÌÔ·(o»ü *.png)B
        /// </summary>
        internal static System.Drawing.Bitmap Charge {
            get {
                object obj = ResourceManager.GetObject("Charge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu ChargeDisCharge ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap ChargeDisCharge {
            get {
                object obj = ResourceManager.GetObject("ChargeDisCharge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu chart_line_edit ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap chart_line_edit {
            get {
                object obj = ResourceManager.GetObject("chart_line_edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu CheckOff3 ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap CheckOff3 {
            get {
                object obj = ResourceManager.GetObject("CheckOff3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu CheckOn2 ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap CheckOn2 {
            get {
                object obj = ResourceManager.GetObject("CheckOn2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  TuCopyÌÔ·ðÔµÜ·B
        /// </summary>
        internal static System.Drawing.Bitmap Copy {
            get {
                object obj = ResourceManager.GetObject("Copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu CVFill ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap CVFill {
            get {
                object obj = ResourceManager.GetObject("CVFill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// TuDelÌÔ·ðÔµÜ·B
        /// </summary>
        internal static System.Drawing.Bitmap Del {
            get {
                object obj = ResourceManager.GetObject("Del", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu DisCharge ÌÔ·(o»ü *.png)B
        /// </summary>
        internal static System.Drawing.Bitmap DisCharge {
            get {
                object obj = ResourceManager.GetObject("DisCharge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu DownBlue ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap DownBlue {
            get {
                object obj = ResourceManager.GetObject("DownBlue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu eraser ÌÔ·(o»ü *.png)B
        /// </summary>
        internal static System.Drawing.Bitmap eraser {
            get {
                object obj = ResourceManager.GetObject("eraser", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu expand ÌÔ·(o»ü *.png)B
        /// </summary>
        internal static System.Drawing.Bitmap expand {
            get {
                object obj = ResourceManager.GetObject("expand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu FDD ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap FDD {
            get {
                object obj = ResourceManager.GetObject("FDD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu File ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap File {
            get {
                object obj = ResourceManager.GetObject("File", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu Folder ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap Folder {
            get {
                object obj = ResourceManager.GetObject("Folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu HDD ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap HDD {
            get {
                object obj = ResourceManager.GetObject("HDD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu Dorvatix ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap Dorvatix {
            get {
                object obj = ResourceManager.GetObject("Dorvatix", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu Magenta ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap Magenta {
            get {
                object obj = ResourceManager.GetObject("Magenta", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu MoveBack ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap MoveBack {
            get {
                object obj = ResourceManager.GetObject("MoveBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu MoveFirst ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap MoveFirst {
            get {
                object obj = ResourceManager.GetObject("MoveFirst", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu MoveFirst2 ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap MoveFirst2 {
            get {
                object obj = ResourceManager.GetObject("MoveFirst2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu MoveLast ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap MoveLast {
            get {
                object obj = ResourceManager.GetObject("MoveLast", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu MoveLast2 ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap MoveLast2 {
            get {
                object obj = ResourceManager.GetObject("MoveLast2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu MoveNext ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap MoveNext {
            get {
                object obj = ResourceManager.GetObject("MoveNext", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu MStick ÌÔ·(o»ü *.png)B
        /// </summary>
        internal static System.Drawing.Bitmap MStick {
            get {
                object obj = ResourceManager.GetObject("MStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu NWD ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap NWD {
            get {
                object obj = ResourceManager.GetObject("NWD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu Open16 ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap Open16 {
            get {
                object obj = ResourceManager.GetObject("Open16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu OpenFolder2 ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap OpenFolder2 {
            get {
                object obj = ResourceManager.GetObject("OpenFolder2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu Paste ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap Paste {
            get {
                object obj = ResourceManager.GetObject("Paste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu Print ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap Print {
            get {
                object obj = ResourceManager.GetObject("Print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu PrintPreview ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap PrintPreview {
            get {
                object obj = ResourceManager.GetObject("PrintPreview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu property_blue ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap property_blue {
            get {
                object obj = ResourceManager.GetObject("property_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu Save16 ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap Save16 {
            get {
                object obj = ResourceManager.GetObject("Save16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu SDD ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap SDD {
            get {
                object obj = ResourceManager.GetObject("SDD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu Text ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap Text {
            get {
                object obj = ResourceManager.GetObject("Text", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu UpBlue ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap UpBlue {
            get {
                object obj = ResourceManager.GetObject("UpBlue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu USBMEM ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap USBMEM {
            get {
                object obj = ResourceManager.GetObject("USBMEM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu xD_SMD ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap xD_SMD {
            get {
                object obj = ResourceManager.GetObject("xD_SMD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu Zoom ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap Zoom {
            get {
                object obj = ResourceManager.GetObject("Zoom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu ZoomIn ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap ZoomIn {
            get {
                object obj = ResourceManager.GetObject("ZoomIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu ZoomInY ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap ZoomInY {
            get {
                object obj = ResourceManager.GetObject("ZoomInY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu ZoomOut ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap ZoomOut {
            get {
                object obj = ResourceManager.GetObject("ZoomOut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tu ZoomOutY ÌÔ·(o»ü *.bmp)B
        /// </summary>
        internal static System.Drawing.Bitmap ZoomOutY {
            get {
                object obj = ResourceManager.GetObject("ZoomOutY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
