namespace LaserCarver.Properties
{
    /// <summary>
    /// 强类型资源类，读取 Resources.resx 中的图片
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("LaserCarver.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 预览窗口的背景标尺图片
        /// </summary>
        internal static global::System.Drawing.Bitmap ruler
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ruler"); }
        }
    }
}
