namespace sqlctrol.Properties
{
    /// <summary>
    /// 强类型资源类:图片和sql脚本(脚本按名称由ResourceManager读取)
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
                    resourceMan = new global::System.Resources.ResourceManager("sqlctrol.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap search
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("search"); }
        }

        internal static global::System.Drawing.Bitmap Play
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Play"); }
        }

        internal static global::System.Drawing.Bitmap AveDesk_Morado
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("AveDesk_Morado"); }
        }

        internal static global::System.Drawing.Bitmap _73_2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("73_2"); }
        }
    }
}
