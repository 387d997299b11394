namespace RensaFen.Properties
{
    /// <summary>
    /// User-scoped settings of the program, kept between runs; Save writes them to the user's
    /// settings file.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }


        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection urls
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["urls"])); }
            set { this["urls"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string urltocheck
        {
            get { return ((string)(this["urltocheck"])); }
            set { this["urltocheck"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool maximized
        {
            get { return ((bool)(this["maximized"])); }
            set { this["maximized"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int x
        {
            get { return ((int)(this["x"])); }
            set { this["x"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int y
        {
            get { return ((int)(this["y"])); }
            set { this["y"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1224")]
        public int width
        {
            get { return ((int)(this["width"])); }
            set { this["width"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("714")]
        public int height
        {
            get { return ((int)(this["height"])); }
            set { this["height"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int threads
        {
            get { return ((int)(this["threads"])); }
            set { this["threads"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int delay
        {
            get { return ((int)(this["delay"])); }
            set { this["delay"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public int timeout
        {
            get { return ((int)(this["timeout"])); }
            set { this["timeout"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool pagerank
        {
            get { return ((bool)(this["pagerank"])); }
            set { this["pagerank"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool alexa
        {
            get { return ((bool)(this["alexa"])); }
            set { this["alexa"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool dofollow
        {
            get { return ((bool)(this["dofollow"])); }
            set { this["dofollow"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool obl
        {
            get { return ((bool)(this["obl"])); }
            set { this["obl"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool type
        {
            get { return ((bool)(this["type"])); }
            set { this["type"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CheckAddLink
        {
            get { return ((bool)(this["CheckAddLink"])); }
            set { this["CheckAddLink"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("backlink")]
        public string mode
        {
            get { return ((string)(this["mode"])); }
            set { this["mode"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection lists
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["lists"])); }
            set { this["lists"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string currentlist
        {
            get { return ((string)(this["currentlist"])); }
            set { this["currentlist"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string license
        {
            get { return ((string)(this["license"])); }
            set { this["license"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool useproxies
        {
            get { return ((bool)(this["useproxies"])); }
            set { this["useproxies"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string proxies
        {
            get { return ((string)(this["proxies"])); }
            set { this["proxies"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool savestats
        {
            get { return ((bool)(this["savestats"])); }
            set { this["savestats"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("|")]
        public string textseparator
        {
            get { return ((string)(this["textseparator"])); }
            set { this["textseparator"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(",")]
        public string csvseparator
        {
            get { return ((string)(this["csvseparator"])); }
            set { this["csvseparator"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PeachPuff")]
        public global::System.Drawing.Color blogcolor
        {
            get { return ((global::System.Drawing.Color)(this["blogcolor"])); }
            set { this["blogcolor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AliceBlue")]
        public global::System.Drawing.Color socialbookmarkcolor
        {
            get { return ((global::System.Drawing.Color)(this["socialbookmarkcolor"])); }
            set { this["socialbookmarkcolor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gainsboro")]
        public global::System.Drawing.Color directorycolor
        {
            get { return ((global::System.Drawing.Color)(this["directorycolor"])); }
            set { this["directorycolor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RosyBrown")]
        public global::System.Drawing.Color profilecolor
        {
            get { return ((global::System.Drawing.Color)(this["profilecolor"])); }
            set { this["profilecolor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PaleGreen")]
        public global::System.Drawing.Color articlecolor
        {
            get { return ((global::System.Drawing.Color)(this["articlecolor"])); }
            set { this["articlecolor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Khaki")]
        public global::System.Drawing.Color pressreleasecolor
        {
            get { return ((global::System.Drawing.Color)(this["pressreleasecolor"])); }
            set { this["pressreleasecolor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CornflowerBlue")]
        public global::System.Drawing.Color forumcolor
        {
            get { return ((global::System.Drawing.Color)(this["forumcolor"])); }
            set { this["forumcolor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection AddLinkKeywords
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["AddLinkKeywords"])); }
            set { this["AddLinkKeywords"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection AddLinkStringSet1
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["AddLinkStringSet1"])); }
            set { this["AddLinkStringSet1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection AddLinkStringSet2
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["AddLinkStringSet2"])); }
            set { this["AddLinkStringSet2"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UserAgent
        {
            get { return ((string)(this["UserAgent"])); }
            set { this["UserAgent"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Accept
        {
            get { return ((string)(this["Accept"])); }
            set { this["Accept"] = value; }
        }
    }
}
