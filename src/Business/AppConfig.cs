using System.Windows.Forms;

namespace DRATEREX.Business
{
    /// <summary>
    /// 配置文件
    /// </summary>
    public class AppConfig
    {
        #region 属性

        /// <summary>
        /// 关键词文件
        /// </summary>
        public static string KeyWordPath = Application.StartupPath + "\\KeywordFile\\";
        #endregion
    }
}
