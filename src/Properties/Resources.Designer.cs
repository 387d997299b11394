namespace RensaFen.Properties
{
    /// <summary>
    /// Images of the program, read from the embedded Resources.resx.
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
                    resourceMan = new global::System.Resources.ResourceManager("RensaFen.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap loading
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("loading"); }
        }

        internal static global::System.Drawing.Bitmap start1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("start1"); }
        }

        internal static global::System.Drawing.Bitmap stopround
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("stopround"); }
        }
    }
}
