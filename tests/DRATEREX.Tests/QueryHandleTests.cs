using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DRATEREX.Business;
using Xunit;

namespace DRATEREX.Tests
{
    public class QueryHandleTests
    {
        /// <summary>
        /// The shop's platform is a name that no site query takes here, so the run goes straight
        /// through; with cross-thread checks on, the worker may set the window only through Invoke.
        /// </summary>
        [Fact]
        public void QueryWindowRunsAndClosesItself()
        {
            TestData.Reset();
            Shops.AddData("shopA", "user1", "天猫", "red");
            string iniPath = ConfigIniTests.StartWithCopy();
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                using (QueryHandle query = new QueryHandle())
                {
                    query.ShowDialog();
                    ProgressBar progressBar = (ProgressBar)typeof(QueryHandle).GetField("progressBar", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(query);
                    Assert.Equal(100, progressBar.Value);
                }
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
                File.Delete(iniPath);
            }
        }
    }
}
