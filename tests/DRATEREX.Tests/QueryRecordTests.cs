/*
 * Tests QueryRecord's paging, filtering, lookup and deletion of ranking records on the test
 * database, which the constructor empties through TestData.Reset before each test, as xUnit builds
 * a new instance per test. Each test adds records with AddData, then checks the counts, row order
 * and column values from the GetPageData overloads, GetData and DeleteData. Ranges from Yesterday
 * to today cover records added now, while ranges ending yesterday cover none of them.
 */
using System;
using System.Data;
using DRATEREX.Business;
using Xunit;

namespace DRATEREX.Tests
{
    public class QueryRecordTests
    {
        /// <summary>
        /// Fixed when the class loads; paired with DateTime.Today it forms a range that covers
        /// records added during the test.
        /// </summary>
        private static readonly DateTime Yesterday = DateTime.Today.AddDays(-1);

        public QueryRecordTests()
        {
            TestData.Reset();
        }

        [Fact]
        public void RecordsArePagedInIdOrder()
        {
            int pageCount, recordCount;
            // On empty tables the page has no rows and both counts are 0, not one empty page.
            Assert.Equal(0, QueryRecord.GetPageData(1, 20, out pageCount, out recordCount).Rows.Count);
            Assert.Equal(new[] { 0, 0 }, new[] { pageCount, recordCount });

            // The second argument becomes RanKing, so the records get ranks 1 to 45 and product
            // ids p1 to p45.
            for (int i = 1; i <= 45; i++)
            {
                Assert.True(QueryRecord.AddData("kw", i, "shop", "天猫", "product", "p" + i));
            }
            // 45 records at 20 per page give 3 pages; page 3 holds records 41 to 45, so it has 5
            // rows starting at rank 41, which shows rows come out in id order.
            DataTable page = QueryRecord.GetPageData(3, 20, out pageCount, out recordCount);
            Assert.Equal(new[] { 3, 45 }, new[] { pageCount, recordCount });
            Assert.Equal(5, page.Rows.Count);
            Assert.Equal(41, page.Rows[0]["RanKing"]);
            Assert.Equal("p41", page.Rows[0]["ProductId"]);

            // At 15 per page 45 divides evenly into 3 pages, with no extra empty page.
            QueryRecord.GetPageData(1, 15, out pageCount, out recordCount);
            Assert.Equal(3, pageCount);
        }

        [Fact]
        public void AReturnedAdapterStillFills()
        {
            QueryRecord.AddData("kw", 1, "shop", "天猫", "product", "p1");
            // The runner type is found by name in QueryRecord's assembly and called with the
            // connection string, a query and null as third argument.
            object adapter = typeof(QueryRecord).Assembly.GetType("SqliteDataAccess.SqliteCommandRunner").GetMethod("CreateDataAdapter")
                .Invoke(null, new object[] { ConnStr.DRATEREXData, "select * from Data", null });
            DataSet dataSet = new DataSet();
            ((System.Data.Common.DbDataAdapter)adapter).Fill(dataSet);
            Assert.Equal(1, dataSet.Tables[0].Rows.Count);
        }

        [Fact]
        public void FiltersMatchPartOfKeywordAndShopTheWholeProductAndTheDays()
        {
            QueryRecord.AddData("red shoes", 1, "shopA", "天猫", "product", "p1");
            QueryRecord.AddData("red hat", 2, "shopA", "天猫", "product", "p2");
            QueryRecord.AddData("blue shoes", 3, "shopB", "天猫", "product", "p3");
            QueryRecord.AddData("red shoes", 4, "shopB", "天猫", "product", "p4");
            int pageCount, recordCount;

            // Keyword "red" and shop "A" match as parts: records 1 and 2 (shopA) pass and record 4
            // (shopB) does not, giving 2 records on 1 page.
            QueryRecord.GetPageData("red", "A", "", Yesterday, DateTime.Today, 1, 20, out pageCount, out recordCount);
            Assert.Equal(new[] { 1, 2 }, new[] { pageCount, recordCount });
            // The product filter matches only the whole value: "p4" picks record 4 alone, and "p"
            // below matches nothing.
            DataTable page = QueryRecord.GetPageData("shoes", "", "p4", Yesterday, DateTime.Today, 1, 20, out pageCount, out recordCount);
            Assert.Equal(4, page.Rows[0]["RanKing"]);
            Assert.Equal(1, recordCount);
            QueryRecord.GetPageData("", "", "p", Yesterday, DateTime.Today, 1, 20, out pageCount, out recordCount);
            Assert.Equal(0, recordCount);
            // A range ending yesterday leaves out every record added today.
            QueryRecord.GetPageData("", "", "", Yesterday.AddDays(-7), Yesterday, 1, 20, out pageCount, out recordCount);
            Assert.Equal(0, recordCount);
            // A range from today to today still holds records added during today, so the end date
            // covers its whole day.
            QueryRecord.GetPageData("", "", "", DateTime.Today, DateTime.Today, 1, 20, out pageCount, out recordCount);
            Assert.Equal(4, recordCount);
        }

        [Fact]
        public void RecordsAreFoundAndDeletedByFilterAndDays()
        {
            QueryRecord.AddData("red shoes", 1, "shopA", "天猫", "product", "p1");
            QueryRecord.AddData("red shoes", 2, "shopB", "天猫", "product", "p1");
            QueryRecord.AddData("blue shoes", 3, "shopA", "天猫", "product", "p1");
            QueryRecord.AddData("red shoes", 4, "shopA", "天猫", "product", "p2");

            // Only record 1 passes all three filters: record 2 is shopB, record 3 blue and record
            // 4 is p2.
            DataTable found = QueryRecord.GetData("red", "shopA", "p1", Yesterday, DateTime.Today);
            Assert.Equal(1, found.Rows.Count);
            // RanKing comes back as int, and QueryData holds the time of adding, within the last
            // five minutes, not just the date.
            Assert.IsType<int>(found.Rows[0]["RanKing"]);
            Assert.Equal(DateTime.Today, DateTime.Parse(found.Rows[0]["QueryData"].ToString()).Date);
            Assert.InRange(DateTime.Parse(found.Rows[0]["QueryData"].ToString()), DateTime.Now.AddMinutes(-5), DateTime.Now);
            // "shoes" with "A" and p1 matches records 1 and 3, both shopA; "shopB" contains no
            // "A".
            Assert.Equal(2, QueryRecord.GetData("shoes", "A", "p1", Yesterday, DateTime.Today).Rows.Count);
            Assert.Equal(0, QueryRecord.GetData("red", "shopA", "p1", Yesterday.AddDays(-7), Yesterday).Rows.Count);
            // With empty shop and product filters, "red" matches records 1, 2 and 4.
            Assert.Equal(3, QueryRecord.GetData("red", "", "", DateTime.Today, DateTime.Today).Rows.Count);

            // DeleteData returns how many rows it removed; 0 for a range ending yesterday.
            Assert.Equal(0, QueryRecord.DeleteData("red", "shopA", "p1", Yesterday.AddDays(-7), Yesterday));
            // Removes records 1 and 3, leaving 2 and 4.
            Assert.Equal(2, QueryRecord.DeleteData("shoes", "A", "p1", Yesterday, DateTime.Today));
            int pageCount, recordCount;
            QueryRecord.GetPageData(1, 20, out pageCount, out recordCount);
            Assert.Equal(2, recordCount);
            // Record 2 is the only red shopB record left.
            Assert.Equal(1, QueryRecord.DeleteData("red", "B", "", DateTime.Today, DateTime.Today));

            // ClertData reports true and leaves no records.
            Assert.True(QueryRecord.ClertData());
            QueryRecord.GetPageData(1, 20, out pageCount, out recordCount);
            Assert.Equal(0, recordCount);
        }
    }
}
