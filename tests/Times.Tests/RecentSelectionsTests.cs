/*
 * Checks that RecentSelections writes its entries to a file, keeps one entry per path with the
 * latest first, and gives it a higher run value.
 */
using System;
using System.IO;
using System.Linq;
using FolderBrowser.appData;
using Xunit;

namespace Times.Tests
{
    public class RecentSelectionsTests
    {
        [Fact]
        public void UpdateKeepsOneEntryPerFolderWithItsLatestRun()
        {
            // A unique name keeps this test from reading or deleting another run's file.
            var name = "times-test-" + Guid.NewGuid().ToString("N");
            var recent = new RecentSelections(name);
            recent.update("A");
            recent.update("B");
            recent.update("A");

            // A fresh instance reads back what the first one saved.
            var read = new RecentSelections(name).item.recentlist.ToList();
            // Deleting before the asserts removes the file even if an assert fails.
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Times", name + ".xml"));

            Assert.Equal(new[] { "A", "B" }, read.Select(r => r.path));
            Assert.True(read[0].run > read[1].run);
        }
    }
}
