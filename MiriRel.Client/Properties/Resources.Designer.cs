namespace MiriRel.Client.Properties
{
    /// <summary>
    /// 强类型资源类（图片为空白占位图）
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("MiriRel.Client.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap 空房
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("空房", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 入住
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("入住", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 脏房
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("脏房", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 预订
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("预订", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 分隔线
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("分隔线", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 主体背景
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("主体背景", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 房间状态说明
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("房间状态说明", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 工具栏背景
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("工具栏背景", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 成为会员
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("成为会员", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 工具栏按钮背景
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("工具栏按钮背景", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 普通入住
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("普通入住", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 会员入住
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("会员入住", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 查询会员
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("查询会员", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 添加房间
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("添加房间", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 预订图标
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("预订图标", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 查询房间
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("查询房间", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 修改密码
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("修改密码", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 退出系统
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("退出系统", resourceCulture); }
        }
    }
}
