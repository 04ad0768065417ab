using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Core;
using Core.Table;
using Xunit;

namespace Tests
{
    public class CoreRulesTests
    {
        [Fact]
        public void StoreGetReturnsLastInsertedValueAndEmptyForUnknownKeys()
        {
            Store.Insert("T.Store.Key", "first");
            Store.Insert("T.Store.Key", "second");
            Assert.Equal("second", Store.Get("T.Store.Key"));
            Assert.Equal("", Store.Get("T.Store.Missing"));
            Assert.Equal("", Store.Get(""));
        }

        [Fact]
        public void SorterInsertionSortOrdersAndKeepsEqualItemsInPlace()
        {
            var rows = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(3, "a"), new KeyValuePair<int, string>(1, "b"),
                new KeyValuePair<int, string>(3, "c"), new KeyValuePair<int, string>(2, "d"),
                new KeyValuePair<int, string>(1, "e")
            };
            new Sorter().InsertionSort(rows, (x, y) => y.Key.CompareTo(x.Key));
            Assert.Equal(new[] { "a", "c", "d", "b", "e" }, rows.Select(r => r.Value).ToArray());
        }

        [Fact]
        public void TableShowsColumnSettingsAndKeepsAResizedWidth()
        {
            var manager = new TableManager("T.Source");
            var cols = new[]
            {
                new TableColumn("T.Name", 100, 0, true, false),
                new TableColumn("T.Ltp", 60, 1, true, true),
                new TableColumn("T.Vol", 70, 2, false, true)
            };
            var table = new Table(manager, cols);
            DataGridView grid = table.Grid;
            Assert.False(grid.Columns["T.Vol"].Visible);
            Assert.Equal(60, grid.Columns["T.Ltp"].Width);
            grid.Columns["T.Ltp"].Width = 90;
            Assert.Equal(90, manager.ColumnsList[1].Width);
        }

        [Fact]
        public void TableColumnsWithoutOrderKeepTheirPlace()
        {
            var cols = new[] { new TableColumn("T.A", 50), new TableColumn("T.B", 50), new TableColumn("T.C", 50) };
            var table = new Table(new TableManager("T.Source2"), cols);
            Assert.Equal(new[] { "T.A", "T.B", "T.C" },
                table.Grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.Name).ToArray());
        }

        [Fact]
        public void PackedTextRoundTripsAndUnpackedDataGivesEmptyText()
        {
            string text = "NIFTY|24,310.55|+0.42%\r\nगति|ä";
            Assert.Equal(text, X.Pack.Compression.Decompress(X.Pack.Compression.Compress(text)));
            Assert.Equal("", X.Pack.Compression.Decompress(Encoding.ASCII.GetBytes("not packed")));
            Assert.Equal("", X.Pack.Compression.Decompress(null));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(12)]
        [InlineData(300)]
        [InlineData(70000)]
        public void Lz4CompressionRoundTrips(int size)
        {
            var rnd = new Random(size);
            var data = new byte[size];
            // Runs of repeated rows and short random stretches: long matches, long literals and
            // overlapping copies all occur.
            for (int i = 0; i < size; i++)
                data[i] = (i % 1000) < 600 ? (byte)("0930|24310|125\n"[i % 15]) : (byte)rnd.Next(256);
            byte[] packed = LZ4Compression.Compress(data);
            Assert.Equal(data, LZ4Compression.Decompress(packed));
            if (size >= 300)
                Assert.True(packed.Length < size);
        }

        [Fact]
        public void Lz4DecompressRejectsCutData()
        {
            byte[] packed = LZ4Compression.Compress(Encoding.ASCII.GetBytes(new string('x', 500) + "tail"));
            Assert.Throws<InvalidDataException>(() => LZ4Compression.Decompress(packed.Take(packed.Length - 3).ToArray()));
        }
    }
}
