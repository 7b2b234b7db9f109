using System.Configuration;
using System.Drawing;

namespace LaserCarver.Properties
{
    /// <summary>
    /// 用户配置：在两次运行之间保存语言、灼烧时间和字体
    /// </summary>
    internal sealed class MyConfig : ApplicationSettingsBase
    {
        private static MyConfig defaultInstance = (MyConfig)Synchronized(new MyConfig());

        public static MyConfig Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// 灼烧时间，范围与滑块相同 1..120
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("30")]
        public int hotValue
        {
            get { return (int)this["hotValue"]; }
            set { this["hotValue"] = value; }
        }

        /// <summary>
        /// 语言行号，1 为设计器文字所用的简体中文
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("1")]
        public int languageIndex
        {
            get { return (int)this["languageIndex"]; }
            set { this["languageIndex"] = value; }
        }

        /// <summary>
        /// 插入文字所用的字体
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("Arial, 12pt")]
        public Font savedFont
        {
            get { return (Font)this["savedFont"]; }
            set { this["savedFont"] = value; }
        }
    }
}
