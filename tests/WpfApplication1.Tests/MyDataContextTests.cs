/*
 * Checks that a new MyDataContext gives 500,000 rows whose Column1 runs 0 to 499,999 in order,
 * built once and reused.
 */
using System.Linq;
using Xunit;

namespace WpfApplication1.Tests
{
    public class MyDataContextTests
    {
        [Fact]
        public void LargeDataHasHalfAMillionNumberedRowsMadeOnce()
        {
            var context = new MyDataContext();

            var rows = context.LargeData;

            Assert.Equal(Enumerable.Range(0, 500000), rows.Select(row => row.Column1));
            // Assert.Same compares references, so a getter that builds new rows on each read fails
            // here.
            Assert.Same(rows, context.LargeData);
        }
    }
}
