namespace StickLogPro.Properties
{
    /// <summary>
    /// The program's images, from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("StickLogPro.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap cancel
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("cancel", resourceCulture); }
        }

        internal static System.Drawing.Bitmap kget
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("kget", resourceCulture); }
        }

        internal static System.Drawing.Bitmap filesaveas
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("filesaveas", resourceCulture); }
        }

        internal static System.Drawing.Bitmap kdevelop_down
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("kdevelop_down", resourceCulture); }
        }

        internal static System.Drawing.Bitmap reload
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("reload", resourceCulture); }
        }

        internal static System.Drawing.Bitmap button_ok
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_ok", resourceCulture); }
        }

        internal static System.Drawing.Bitmap connect_no
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("connect_no", resourceCulture); }
        }

        internal static System.Drawing.Bitmap connect_creating
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("connect_creating", resourceCulture); }
        }

        internal static System.Drawing.Bitmap exit
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("exit", resourceCulture); }
        }

        internal static System.Drawing.Bitmap player_play
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("player_play", resourceCulture); }
        }

        internal static System.Drawing.Bitmap korn
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("korn", resourceCulture); }
        }

        internal static System.Drawing.Bitmap kig
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("kig", resourceCulture); }
        }

        internal static System.Drawing.Bitmap kpager
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("kpager", resourceCulture); }
        }

        internal static System.Drawing.Bitmap info
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("info", resourceCulture); }
        }

        internal static System.Drawing.Bitmap kservices
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("kservices", resourceCulture); }
        }

        internal static System.Drawing.Bitmap clock
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("clock", resourceCulture); }
        }

        internal static System.Drawing.Bitmap package_system
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("package_system", resourceCulture); }
        }

        internal static System.Drawing.Bitmap folder_blue_open
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("folder_blue_open", resourceCulture); }
        }

        internal static System.Drawing.Bitmap edit_add
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("edit_add", resourceCulture); }
        }

        internal static System.Drawing.Bitmap edit_remove
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("edit_remove", resourceCulture); }
        }
    }
}
