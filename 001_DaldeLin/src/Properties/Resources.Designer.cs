namespace DaldeLin.Properties {

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DaldeLin.Properties.Resources", typeof(Resources).Assembly);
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

        private static global::System.Drawing.Bitmap GetBitmap(string name) {
            object obj = ResourceManager.GetObject(name, resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        internal static global::System.Drawing.Bitmap a00263 { get { return GetBitmap("a00263"); } }
        internal static global::System.Drawing.Bitmap a00768 { get { return GetBitmap("a00768"); } }
        internal static global::System.Drawing.Bitmap a07386 { get { return GetBitmap("a07386"); } }
        internal static global::System.Drawing.Bitmap a09700 { get { return GetBitmap("a09700"); } }
        internal static global::System.Drawing.Bitmap a09701 { get { return GetBitmap("a09701"); } }
        internal static global::System.Drawing.Bitmap a09702 { get { return GetBitmap("a09702"); } }
        internal static global::System.Drawing.Bitmap a09703 { get { return GetBitmap("a09703"); } }
        internal static global::System.Drawing.Bitmap bottpic { get { return GetBitmap("bottpic"); } }
        internal static global::System.Drawing.Bitmap button1A { get { return GetBitmap("button1A"); } }
        internal static global::System.Drawing.Bitmap digi_2 { get { return GetBitmap("digi_2"); } }
        internal static global::System.Drawing.Bitmap exit { get { return GetBitmap("exit"); } }
        internal static global::System.Drawing.Bitmap jb00049 { get { return GetBitmap("jb00049"); } }
        internal static global::System.Drawing.Bitmap jb07046 { get { return GetBitmap("jb07046"); } }
        internal static global::System.Drawing.Bitmap jb07047 { get { return GetBitmap("jb07047"); } }
        internal static global::System.Drawing.Bitmap jb09261 { get { return GetBitmap("jb09261"); } }
        internal static global::System.Drawing.Bitmap jb166 { get { return GetBitmap("jb166"); } }
        internal static global::System.Drawing.Bitmap jb233 { get { return GetBitmap("jb233"); } }
        internal static global::System.Drawing.Bitmap jb255 { get { return GetBitmap("jb255"); } }
        internal static global::System.Drawing.Bitmap jb322 { get { return GetBitmap("jb322"); } }
        internal static global::System.Drawing.Bitmap jb590 { get { return GetBitmap("jb590"); } }
        internal static global::System.Drawing.Bitmap jb914 { get { return GetBitmap("jb914"); } }
        internal static global::System.Drawing.Bitmap jb916 { get { return GetBitmap("jb916"); } }
        internal static global::System.Drawing.Bitmap jb988 { get { return GetBitmap("jb988"); } }
        internal static global::System.Drawing.Bitmap jbclose { get { return GetBitmap("jbclose"); } }
        internal static global::System.Drawing.Bitmap jbcx { get { return GetBitmap("jbcx"); } }
        internal static global::System.Drawing.Bitmap jbhelp { get { return GetBitmap("jbhelp"); } }
        internal static global::System.Drawing.Bitmap jbno { get { return GetBitmap("jbno"); } }
        internal static global::System.Drawing.Bitmap jbok { get { return GetBitmap("jbok"); } }
        internal static global::System.Drawing.Bitmap jbprint { get { return GetBitmap("jbprint"); } }
        internal static global::System.Drawing.Bitmap jbtj { get { return GetBitmap("jbtj"); } }
        internal static global::System.Drawing.Bitmap jbtj1 { get { return GetBitmap("jbtj1"); } }
        internal static global::System.Drawing.Bitmap l01b1 { get { return GetBitmap("l01b1"); } }
        internal static global::System.Drawing.Bitmap load { get { return GetBitmap("load"); } }
        internal static global::System.Drawing.Bitmap save1 { get { return GetBitmap("save1"); } }
        internal static global::System.Drawing.Bitmap savemb { get { return GetBitmap("savemb"); } }
        internal static global::System.Drawing.Bitmap soft_131 { get { return GetBitmap("soft_131"); } }
        internal static global::System.Drawing.Bitmap soft_15 { get { return GetBitmap("soft_15"); } }
        internal static global::System.Drawing.Bitmap soft_161 { get { return GetBitmap("soft_161"); } }
        internal static global::System.Drawing.Bitmap soft_2 { get { return GetBitmap("soft_2"); } }
        internal static global::System.Drawing.Bitmap soft_24 { get { return GetBitmap("soft_24"); } }
        internal static global::System.Drawing.Bitmap soft_274 { get { return GetBitmap("soft_274"); } }
        internal static global::System.Drawing.Bitmap soft_29 { get { return GetBitmap("soft_29"); } }
        internal static global::System.Drawing.Bitmap soft_46 { get { return GetBitmap("soft_46"); } }
        internal static global::System.Drawing.Bitmap soft_47 { get { return GetBitmap("soft_47"); } }
        internal static global::System.Drawing.Bitmap soft_48 { get { return GetBitmap("soft_48"); } }
        internal static global::System.Drawing.Bitmap soft_49 { get { return GetBitmap("soft_49"); } }
        internal static global::System.Drawing.Bitmap soft_59 { get { return GetBitmap("soft_59"); } }
        internal static global::System.Drawing.Bitmap soft_65 { get { return GetBitmap("soft_65"); } }
        internal static global::System.Drawing.Bitmap soft_7 { get { return GetBitmap("soft_7"); } }
        internal static global::System.Drawing.Bitmap soft_79 { get { return GetBitmap("soft_79"); } }
        internal static global::System.Drawing.Bitmap soft_98 { get { return GetBitmap("soft_98"); } }
        internal static global::System.Drawing.Bitmap tool { get { return GetBitmap("tool"); } }
        internal static global::System.Drawing.Bitmap toolback { get { return GetBitmap("toolback"); } }
        internal static global::System.Drawing.Bitmap zwzp { get { return GetBitmap("zwzp"); } }
    }
}
