namespace WELVINEX.Properties
{
    /// <summary>
    /// Strongly typed access to the pictures in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("WELVINEX.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap BTicon
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BTicon"); }
        }

        internal static global::System.Drawing.Bitmap serverIcon1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("serverIcon1"); }
        }
    }
}
