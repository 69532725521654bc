/*
 * Tests the Shops store on the emptied test database: adding, reading, editing and deleting one
 * shop by its Sid, gathering keywords per platform, and listing platforms.
 */
using System.Data;
using DRATEREX.Business;
using Xunit;

namespace DRATEREX.Tests
{
    public class ShopsTests
    {
        public ShopsTests()
        {
            TestData.Reset();
        }

        [Fact]
        public void ShopIsAddedEditedAndDeleted()
        {
            Assert.True(Shops.AddData("shopA", "user1", "天猫", "red,blue"));
            // Rows[0] is the new shop, since Reset left the table empty; AddData takes no IfOwn
            // and the row reads 0.
            DataRow added = Shops.GetDataTable().Rows[0];
            int sid = System.Convert.ToInt32(added["Sid"]);
            Assert.Equal(new object[] { "shopA", "user1", "天猫", "red,blue", 0 },
                new[] { added["ShopsName"], added["UserId"], added["Platform"], added["KeyWords"], added["IfOwn"] });

            Assert.True(Shops.EditData("shopB", "user2", "天猫", "red,green", sid));
            DataRow edited = Shops.GetDataTable(sid).Rows[0];
            Assert.Equal("shopB", edited["ShopsName"]);
            Assert.Equal("red,green", edited["KeyWords"]);

            Assert.True(Shops.DelteData(sid.ToString()));
            Assert.Equal(0, Shops.GetDataTable().Rows.Count);
            // EditData returns false once no row has that Sid.
            Assert.False(Shops.EditData("shopB", "user2", "天猫", "red", sid));
        }

        [Fact]
        public void KeywordsAreGatheredPerPlatformWithoutRepeats()
        {
            Shops.AddData("s1", "u", "天猫", "a,ab");
            Shops.AddData("s2", "u", "天猫", "ab,b c\r");
            Shops.AddData("s3", "u", "other", "z");

            // Keywords are split on commas, spaces and the carriage return are removed ("b c\r"
            // gives "bc"), and "ab", stored by two shops, appears once.
            Assert.Equal(new[] { "a", "ab", "bc" }, Shops.GetAllKeyWords("天猫"));
            // With 1 as second argument the result is a and ab, exactly s1's keywords.
            Assert.Equal(new[] { "a", "ab" }, Shops.GetAllKeyWords("天猫", 1));
            // A platform with no shops gives one empty string, not an empty array.
            Assert.Equal(new[] { "" }, Shops.GetAllKeyWords("none"));
        }

        [Fact]
        public void PlatformsAreListedOnceEach()
        {
            // With no shops GetAllPlatform gives an empty string.
            Assert.Equal("", Shops.GetAllPlatform());
            Shops.AddData("s1", "u", "天猫", "a");
            Shops.AddData("s2", "u", "other", "b");
            Shops.AddData("s3", "u", "天猫", "c");
            // Platforms come comma-joined, each once; they are sorted so the test does not rest on
            // their order.
            Assert.Equal(new[] { "other", "天猫" }, Sorted(Shops.GetAllPlatform().Split(',')));
        }

        private static string[] Sorted(string[] values)
        {
            // Ordinal comparison puts "other" before "天猫".
            System.Array.Sort(values, System.StringComparer.Ordinal);
            return values;
        }
    }
}
