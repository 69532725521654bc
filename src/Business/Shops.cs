/*
 * Stores shop records (name, user id, platform, keywords) in a SQLite Shops table and reads them
 * back. Each static method builds one SQL statement and runs it through SqliteCommandRunner
 * against ConnStr.DRATEREXData. Write methods report whether any row was affected, and read
 * methods return the first table of the filled DataSet. No state is kept between calls, so the
 * methods can be called in any order. The keyword lookups merge the comma-separated KeyWords of a
 * platform's rows into one list without repeats.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using SqliteDataAccess;

namespace DRATEREX.Business
{
    public class Shops
    {
        public static bool AddData(string ShopsName, string UserId, string Platform,string KeyWords)
        {
            // Sid is not supplied here. AddTime comes from the local clock at insert time, and
            // IfOwn is always written as 0.
            string sql = "insert into [Shops] ([ShopsName],[UserId],[Platform],[AddTime],[KeyWords],[IfOwn]) values (@ShopsName,@UserId,@Platform,@AddTime,@KeyWords,0)";
            var param = new SQLiteParameter[]
            {
                new SQLiteParameter("@ShopsName",ShopsName),
                new SQLiteParameter("@UserId",UserId),
                new SQLiteParameter("@Platform",Platform),
                new SQLiteParameter("@AddTime",DateTime.Now),
                new SQLiteParameter("@KeyWords",KeyWords)
            };
            // True only when the insert affected at least one row.
            return SqliteCommandRunner.ExecuteNonQueryCount(ConnStr.DRATEREXData, sql, param) > 0;
        }
        public static bool EditData(string ShopsName, string UserId, string Platform,string KeyWords, int Sid)
        {
            // AddTime and IfOwn are left as they were. The call returns false when no row has the
            // given Sid.
            string sql = "update [Shops] set ShopsName=@ShopsName,[UserId]=@UserId,[Platform]=@Platform,[KeyWords]=@KeyWords where Sid=@Sid";
            var param = new SQLiteParameter[]
            {
                new SQLiteParameter("@ShopsName",ShopsName),
                new SQLiteParameter("@UserId",UserId),
                new SQLiteParameter("@Platform",Platform),
                new SQLiteParameter("@Sid",Sid),
                  new SQLiteParameter("@KeyWords",KeyWords)
            };
            return SqliteCommandRunner.ExecuteNonQueryCount(ConnStr.DRATEREXData, sql, param) > 0;
        }
        public static DataTable GetDataTable()
        {
            string sql = "select * from [Shops] order by Sid";
            return SqliteCommandRunner.FillDataSet(ConnStr.DRATEREXData, sql, null).Tables[0];
        }
        public static DataTable GetDataTableByTop(int Top)
        {
            // SQLite reads "limit 0,N" as offset 0 and count N, so Top = 5 yields the five rows
            // with the highest Sid, largest first.
            string sql = "select * from [Shops] order by Sid desc limit 0,"+Top;
            return SqliteCommandRunner.FillDataSet(ConnStr.DRATEREXData, sql, null).Tables[0];
        }
        public static bool ClertData()
        {
            // Removes every row, so the result is false when the table was already empty.
            string sql = "delete from Shops";
            return SqliteCommandRunner.ExecuteNonQueryCount(ConnStr.DRATEREXData, sql, null) > 0;
        }

        public static DataTable GetDataTable(int Sid)
        {
            // Sid is an int, so only a number can end up in the statement. The result is an empty
            // table when nothing matches.
            string sql = "select * from [Shops] where [Sid]=" + Sid;
            return SqliteCommandRunner.FillDataSet(ConnStr.DRATEREXData, sql, null).Tables[0];
        }

        /// <summary>
        /// 获取所有平台
        /// </summary>
        public static string GetAllPlatform()
        {
            // Each platform is appended with a leading comma and the first comma is trimmed
            // afterwards, so platforms A and B give "A,B". No rows give an empty string.
            string platforms = "";
            string sql = "select DISTINCT [Platform] from [Shops]";
            DataTable dt= SqliteCommandRunner.FillDataSet(ConnStr.DRATEREXData, sql, null).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                platforms += "," + dt.Rows[i][0];
            }
            return platforms.Trim(new char[1] { ',' });
        }

        public static string[] GetAllKeyWords(string InPlatform)
        {
            string allkeywords = "";
            string sqlforbar = "SELECT KeyWords FROM Shops WHERE Platform=@Platform";
            var param = new SQLiteParameter[]
            {
                new SQLiteParameter("@Platform",InPlatform)
            };
            DataTable dt = SqliteCommandRunner.FillDataSet(ConnStr.DRATEREXData, sqlforbar, param).Tables[0];
            string[] keywordsval;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                 keywordsval = dt.Rows[i][0].ToString().Split(',');
                for (int j = 0; j < keywordsval.Length; j++)
                {
                    // Every stored keyword is followed by a space, so the ",kw " probe matches
                    // whole entries only. This means "shoe" is not mistaken for part of "shoes".
                    if (!allkeywords.Contains("," + keywordsval[j] + " "))
                    {
                        allkeywords= allkeywords+ "," + keywordsval[j]+" ";
                    }                  
                }
            }
            // Trace for rows "a,b" and "b,c": the text builds up as ",a ,b ,c ", trimming gives "a
            // ,b ,c ", and removing spaces gives ["a","b","c"]. Spaces inside keywords are removed
            // too. With no rows, the result is a single empty string.
            allkeywords = allkeywords.Trim(new char[1] { ',' });
            string[] allkeywordsArry = allkeywords.Replace(" ", "").Replace("\r", "").Split(',');
            return allkeywordsArry;
        }
        

        public static string[] GetAllKeyWords(string InPlatform,int Top)
        {
            string allkeywords = "";
            // Top limits how many shop rows are read, not how many keywords are returned. The
            // keyword handling that follows matches the single-argument overload.
            string sqlforbar = "SELECT KeyWords FROM Shops WHERE Platform=@Platform limit 0,"+Top;
            var param = new SQLiteParameter[]
            {
                new SQLiteParameter("@Platform",InPlatform)
            };
            DataTable dt = SqliteCommandRunner.FillDataSet(ConnStr.DRATEREXData, sqlforbar, param).Tables[0];
            string[] keywordsval;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                keywordsval = dt.Rows[i][0].ToString().Split(',');
                for (int j = 0; j < keywordsval.Length; j++)
                {
                    if (!allkeywords.Contains("," + keywordsval[j] + " "))
                    {
                        allkeywords = allkeywords + "," + keywordsval[j] + " ";
                    }
                }
            }
            allkeywords = allkeywords.Trim(new char[1] { ',' });
            string[] allkeywordsArry = allkeywords.Replace(" ", "").Replace("\r", "").Split(',');
            return allkeywordsArry;
        }
        public static bool DelteData(string InSid)
        {
            // The Sid arrives as a string and is bound as a parameter. The method returns true
            // when a row was deleted.
            string sql = "delete from Shops WHERE Sid=@Sid";
            var param = new SQLiteParameter[]
            {
                new SQLiteParameter("@Sid",InSid)
            };
            return SqliteCommandRunner.ExecuteNonQueryCount(ConnStr.DRATEREXData, sql, param) > 0;
        }
    }
}
