namespace pellenix.centro.core.client.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly-typed access to Resources.resx
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("pellenix.centro.core.client.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Icon waiting
        {
            get { return (Icon)ResourceManager.GetObject("waiting", Culture); }
        }

        internal static Icon added
        {
            get { return (Icon)ResourceManager.GetObject("added", Culture); }
        }

        internal static Icon fail
        {
            get { return (Icon)ResourceManager.GetObject("fail", Culture); }
        }

        internal static Icon success
        {
            get { return (Icon)ResourceManager.GetObject("success", Culture); }
        }

        internal static Bitmap add_folder
        {
            get { return (Bitmap)ResourceManager.GetObject("add_folder", Culture); }
        }

        internal static Bitmap filelist
        {
            get { return (Bitmap)ResourceManager.GetObject("filelist", Culture); }
        }

        internal static Bitmap help_menu
        {
            get { return (Bitmap)ResourceManager.GetObject("help_menu", Culture); }
        }

        internal static Bitmap folder_publisher
        {
            get { return (Bitmap)ResourceManager.GetObject("folder_publisher", Culture); }
        }
    }
}
