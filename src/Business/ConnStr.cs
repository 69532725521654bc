using System.Windows.Forms;

namespace DRATEREX.Business
{
    /// <summary>
    /// 连接字符串
    /// </summary>
    public class ConnStr
    {
        /// <summary>
        /// 查询数据库连接字符串
        /// </summary>
        public static string DRATEREXData = "Data Source = " + Application.StartupPath + @"\Data\DRATEREXData.db;";
    }
}
