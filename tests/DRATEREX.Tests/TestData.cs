using System;
using System.IO;
using DRATEREX.Business;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DRATEREX.Tests
{
    /// <summary>
    /// The test host's startup folder is the runner's, not this output folder, so the tests point
    /// ConnStr at the database that the build copies here and start each test with empty tables.
    /// </summary>
    static class TestData
    {
        public static void Reset()
        {
            ConnStr.DRATEREXData = "Data Source = " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "DRATEREXData.db") + ";";
            Shops.ClertData();
            QueryRecord.ClertData();
        }
    }
}
