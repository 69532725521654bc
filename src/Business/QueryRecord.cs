/*
 * Stores and reads keyword ranking records in the Data table of the SQLite file named by
 * ConnStr.DRATEREXData, sending every statement through SqliteCommandRunner. AddData inserts one
 * row stamped with the current time. GetPageData returns one page plus total row and page counts,
 * in a filtered or an unfiltered form, and GetData returns every filtered row without paging.
 * DeleteData and ClertData remove the filtered rows or all rows. The filtered methods share one
 * filter: keyword and shop as substring LIKE matches, product ID as an exact match only when
 * given, and an inclusive day range on QueryData.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using SqliteDataAccess;

namespace DRATEREX.Business
{
    /// <summary>
    /// 数据库操作类
    /// </summary>
    public class QueryRecord
    {
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="KeyName">关键词</param>
        /// <param name="RanKing">关键词名次</param>
        /// <param name="ShopsName">商铺名称</param>
        /// <param name="Platform">平台</param>
        /// <param name="ProductName">产品名称</param>
        /// <param name="ProductId">产品ID</param>
        public static bool AddData(string KeyName, int RanKing, string ShopsName, string Platform, string ProductName, string ProductId)
        {
            // QueryData is not taken from the caller; it is filled from DateTime.Now at insert
            // time, so each row carries this machine's local clock.
            string sql = "INSERT INTO Data (KeyName, RanKing, ShopsName, Platform, ProductName, ProductId, QueryData) VALUES (@KeyName, @RanKing, @ShopsName, @Platform, @ProductName, @ProductId, @QueryData)";
            SQLiteParameter[] pars = new SQLiteParameter[] { 
                new SQLiteParameter("@KeyName", KeyName),
                new SQLiteParameter("@RanKing", RanKing), 
                new SQLiteParameter("@ShopsName", ShopsName),
                new SQLiteParameter("@Platform", Platform), 
                new SQLiteParameter("@ProductName", ProductName),
                new SQLiteParameter("@ProductId", ProductId), 
                new SQLiteParameter("@QueryData", DateTime.Now)
            };//构建参数值
            // Success means the runner reported a count above zero; a one-row insert should report
            // one.
            if (SqliteCommandRunner.ExecuteNonQueryCount(ConnStr.DRATEREXData, sql, pars) > 0)
            { return true; }//添加数据成功
            else
            { return false; }//添加数据失败
        }
        /// <summary>
        /// 查询记录表数据，含分页
        /// </summary>
        /// <param name="SKeyName">搜索的关键词</param>
        /// <param name="SShopsName">搜索的店铺</param>
        /// <param name="SProductId">搜索的产品</param>
        /// <param name="StartQueryTime">搜索的开始时间</param>
        /// <param name="EndQueryTime">搜索的结束时间</param>
        public static DataTable GetPageData(string SKeyName, string SShopsName, string SProductId, DateTime StartQueryTime, DateTime EndQueryTime, int pageindex, int pagesize, out int pagecount, out int recordcount)
        {
            #region SQLite分页方法   
            // Rows are numbered in Id order, so pages follow Id and not rank or time. The keyword
            // and shop values are wrapped in % so they match anywhere in the text; a null or empty
            // value becomes "%%", which matches any non-null value.
            string OrderBy = "Id";
            //构建查询参数
            SQLiteParameter[] pars = new SQLiteParameter[] { 
                new SQLiteParameter("@KeyName", "%" +SKeyName+ "%"),
                new SQLiteParameter("@ShopsName", "%" +SShopsName+ "%"),
                new SQLiteParameter("@ProductId", SProductId),
                new SQLiteParameter ("@StartQueryTime", StartQueryTime.Date),
                new SQLiteParameter ("@EndQueryTime", EndQueryTime.Date),
                new SQLiteParameter("@pagesize", pagesize),
                new SQLiteParameter ("@position",(pageindex - 1))
            };
            //构建查询条件
            string condition = "1=1 and KeyName LIKE @KeyName and ShopsName LIKE @ShopsName";
            string returnFields = "Id, KeyName, RanKing, ShopsName, Platform, ProductName,  ProductId,   datetime(QueryData) as QueryData"; //要返回的字段
            // A blank product ID adds no product filter, so every product matches; the @ProductId
            // parameter is still sent but the SQL does not use it.
            if (!string.IsNullOrWhiteSpace(SProductId))
            {
                condition += " and ProductId = @ProductId";
            }
            // BETWEEN includes both bounds, and Date() compares the day text of both parameters.
            condition += " and Date(QueryData) between Date(@StartQueryTime) and Date(@EndQueryTime)";
            // Both statements go into one command string, separated by a semicolon, and share the
            // same parameters.
            string sql = "";
            //查询记录总数与页数的sql
            sql = "SELECT COUNT(id) RowCount FROM Data WHERE   " + condition;
            // The inner query numbers the filtered rows, and the outer query keeps one window.
            // Example: pageindex 3 gives @position 2, and with pagesize 10 this keeps rownumbers
            // 21 to 30; pageindex 1 keeps rows 1 to 10.
            sql += "; SELECT " + returnFields + " FROM (SELECT ROW_NUMBER() OVER ( ORDER BY " + OrderBy + ")" + " AS rownumber, * FROM Data where " + condition + ") A WHERE rownumber > @position*@pagesize and rownumber <= (@position+1)*@pagesize";
            // The code reads the count from table 0 and the page rows from table 1.
            DataSet ds = SqliteCommandRunner.FillDataSet(ConnStr.DRATEREXData, sql, pars);
            if (ds.Tables.Count > 0)
            {
                // The first statement returns one row with one column, the total number of
                // filtered rows before paging.
                recordcount = int.Parse(ds.Tables[0].Rows[0][0].ToString());//记录总数
                // Rounds up. Example: 25 records with pagesize 10 gives 25 % 10 = 5, so 2 + 1 = 3
                // pages; 20 records gives exactly 2. A pagesize of zero throws
                // DivideByZeroException here.
                pagecount = recordcount % pagesize == 0 ? recordcount / pagesize : recordcount / pagesize + 1;//计算页数
                return ds.Tables[1];
            }
            else
            {
                // With no result tables, both counts are zero and the caller gets null, not an
                // empty table.
                recordcount = 0;
                pagecount = 0;
                return null;
            }
            #endregion
        }
        /// <summary>
        /// 查询记录表数据，含分页
        /// </summary>
        public static DataTable GetPageData(int pageindex, int pagesize, out int pagecount, out int recordcount)
        {
            #region SQLite分页方法
            // This overload has no filters, so it counts and pages every row in Data.
            string OrderBy = "Id";//主键，索引
            //构建查询参数
            SQLiteParameter[] pars = new SQLiteParameter[] { 
                new SQLiteParameter("@pagesize", pagesize),
                new SQLiteParameter ("@position",(pageindex - 1))
            };
            // "1=1" keeps the same SQL shape as the filtered overload, with nothing added after
            // it.
            string condition = "1=1";
            string returnFields = "Id, KeyName, RanKing, ShopsName, Platform, ProductName,  ProductId,   datetime(QueryData) as QueryData"; //要返回的字段
            
            string sql = "";
            //查询记录总数与页数的sql
            sql = "SELECT COUNT(id) RowCount FROM Data WHERE   " + condition;
            sql += "; SELECT " + returnFields + " FROM (SELECT ROW_NUMBER() OVER ( ORDER BY " + OrderBy + ")" + " AS rownumber, * FROM Data where " + condition + ") A WHERE rownumber > @position*@pagesize and rownumber <= (@position+1)*@pagesize";
            DataSet ds = SqliteCommandRunner.FillDataSet(ConnStr.DRATEREXData, sql, pars);
            if (ds.Tables.Count > 0)
            {
                recordcount = int.Parse(ds.Tables[0].Rows[0][0].ToString());//记录总数
                pagecount = recordcount % pagesize == 0 ? recordcount / pagesize : recordcount / pagesize + 1;//计算页数
                return ds.Tables[1];
            }
            else
            {
                recordcount = 0;
                pagecount = 0;
                return null;
            }
            #endregion
        }

        /// <summary>
        /// 清空表数据
        /// </summary>
        public static bool ClertData()
        {
            // Removes every row, whatever its keyword, shop or date.
            string sql = "delete from Data";
            // Returns true only when the runner's count is above zero, so a result of zero gives
            // false.
            if (SqliteCommandRunner.ExecuteNonQueryCount(ConnStr.DRATEREXData, sql, null) > 0)
            { return true; }//删除数据成功
            else
            { return false; }//删除数据失败
        }

        /// <summary>
        /// 删除指定条件数据
        /// </summary>
        /// <param name="SKeyName">搜索的关键词</param>
        /// <param name="SShopsName">搜索的店铺</param>
        /// <param name="SProductId">搜索的产品</param>
        /// <param name="StartQueryTime">搜索的开始时间</param>
        /// <param name="EndQueryTime">搜索的结束时间</param>
        public static int  DeleteData(string SKeyName, string SShopsName, string SProductId, DateTime StartQueryTime, DateTime EndQueryTime)
        {
            // The WHERE clause matches the filtered GetPageData, so the same arguments delete
            // exactly the rows that search lists, across all pages.
            string sql;
            SQLiteParameter[] pars = new SQLiteParameter[] { 
                new SQLiteParameter("@KeyName", "%" + SKeyName + "%"),
                new SQLiteParameter("@ShopsName", "%" + SShopsName + "%"),
                new SQLiteParameter("@ProductId", SProductId),
                new SQLiteParameter ("@StartQueryTime", StartQueryTime.Date),
                new SQLiteParameter ("@EndQueryTime", EndQueryTime.Date),
            };
            // As in GetPageData, the ProductId filter is added only when text is given.
            sql = "delete from Data where KeyName LIKE @KeyName and ShopsName LIKE @ShopsName" + (string.IsNullOrWhiteSpace(SProductId) ? "" : " and ProductId=@ProductId") + " and Date(QueryData) between Date(@StartQueryTime) and Date(@EndQueryTime)";
            // Returns the runner's count as it is; the caller gets zero when no row matched.
            return SqliteCommandRunner.ExecuteNonQueryCount(ConnStr.DRATEREXData, sql, pars);//删除数据成功
        }

        /// <summary>
        /// 查询数据-导出
        /// </summary>
        /// <param name="SKeyName">搜索的关键词</param>
        /// <param name="SShopsName">搜索的店铺</param>
        /// <param name="SProductId">搜索的产品</param>
        /// <param name="StartQueryTime">搜索的开始时间</param>
        /// <param name="EndQueryTime">搜索的结束时间</param>
        public static DataTable GetData(string SKeyName, string SShopsName, string SProductId, DateTime StartQueryTime, DateTime EndQueryTime)
        {
            // Same filter as DeleteData but with no paging, so every matching row comes back in
            // one table for export.
            string sql;
             //构建查询参数
            SQLiteParameter[] pars = new SQLiteParameter[] { 
                new SQLiteParameter("@KeyName", "%" + SKeyName + "%"),
                new SQLiteParameter("@ShopsName", "%" + SShopsName + "%"),
                new SQLiteParameter("@ProductId", SProductId),
                new SQLiteParameter ("@StartQueryTime", StartQueryTime.Date),
                new SQLiteParameter ("@EndQueryTime", EndQueryTime.Date),
            };
            //查询记录sql
            sql = "SELECT Id, KeyName, RanKing, ShopsName, Platform, ProductName,  ProductId,  datetime(QueryData) as QueryData FROM Data WHERE KeyName LIKE @KeyName and ShopsName LIKE @ShopsName" + (string.IsNullOrWhiteSpace(SProductId) ? "" : " and ProductId = @ProductId") + " and Date(QueryData) between Date(@StartQueryTime) and Date(@EndQueryTime)";
            // There is no ORDER BY, so row order is whatever SQLite returns.
            DataSet ds = SqliteCommandRunner.FillDataSet(ConnStr.DRATEREXData, sql, pars);
            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            else
            {
                // As in GetPageData, a result with no tables gives null instead of an empty table.
                return null;
            }
        }
    }
}
