using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ToshibaSalesExternal.Tests
{
    public class JobTests
    {
        [Fact]
        public void StartOpensMainWindowWithStepsOneToFour()
        {
            using (var driver = new FormDriver())
            {
                Assert.Equal("Manual orders export in Toshiba", driver.Form.Text);
                // The captions are sorted before they are compared, so the order of the group
                // boxes in Controls does not matter.
                Assert.Equal(new[] { "Step 1", "Step 2", "Step 3", "Step 4" }, driver.Form.Controls.OfType<GroupBox>().Select(box => box.Text).OrderBy(text => text));
                // At start the table filter is hidden; another test shows that it appears once POS
                // 999 is used in Step 2.
                Assert.False(driver.Get<ComboBox>("selectTables_Box").Visible);
            }
        }

        [Fact]
        public void LoadStoresListsEachStoreThatSoldInTheRangeOnce()
        {
            using (var driver = new FormDriver())
            {
                // An exact sequence: the range holds many sale lines per store, yet each store
                // must appear only once.
                Assert.Equal(new object[] { "Central Mall", "Harbour" }, driver.LoadStores());
            }
        }

        [Fact]
        public void UpdateListsTheStoresRegistersAndTables()
        {
            using (var driver = new FormDriver())
            {
                // Update before a store is chosen lists nothing.
                driver.Click("updateButton_Step1");
                Assert.Empty(FormDriver.Items(driver.Get<ComboBox>("selectCashRegister_Box").Items));
                driver.Update("Central Mall");
                Assert.Equal(new object[] { 1, 2, 999 }, FormDriver.Items(driver.Get<ComboBox>("selectCashRegister_Box").Items));
                Assert.Equal(new object[] { 1, 5, 6 }, FormDriver.Items(driver.Get<ComboBox>("selectTables_Box").Items));
            }
        }

        [Fact]
        public void StepTwoShowsTheTableFilterForPos999AndListsThatTablesOrders()
        {
            using (var driver = new FormDriver())
            {
                driver.Update("Central Mall");
                // Step 2 before a POS is chosen lists nothing.
                driver.Click("UpdateButton_Step2");
                Assert.Empty(FormDriver.Items(driver.Get<CheckedListBox>("selectOrders_ListBox").Items));
                Assert.Equal(new object[] { 8 }, driver.Orders(999, 6));
                Assert.True(driver.Get<ComboBox>("selectTables_Box").Visible);
                Assert.True(driver.Get<Label>("selectTables_Label").Visible);
            }
        }

        [Fact]
        public void RunWithDryRunWritesOneTransactionPerOrderToTheJsonFile()
        {
            // A new temporary folder becomes the current directory, so the export files land there
            // and only this test's files are found; finally restores the directory and deletes the
            // folder.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var before = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(folder);
            try
            {
                using (var driver = new FormDriver())
                {
                    // Run after a new Update, before a POS is chosen again, exports nothing.
                    driver.Update("Central Mall");
                    driver.Orders(1);
                    driver.Update("Central Mall");
                    driver.Click("RunButton_Step4");
                    Assert.Equal("Ready! Orders count: 0", driver.Get<Label>("processStatus_Label").Text);
                    // A first run's transactions must not reach the second run's file.
                    for (var pos = 1; pos <= 2; pos++)
                    {
                        driver.Update("Central Mall");
                        driver.Orders(pos);
                        driver.Form.jsonFile_Check.Checked = true;
                        driver.Click("RunButton_Step4");
                    }
                    // Two runs each write a file; the one written last belongs to the POS 2 run.
                    var file = Directory.GetFiles(folder, "ExportToshibaParameter_*.json").OrderBy(name => File.GetLastWriteTimeUtc(name)).Last();
                    var transactions = JArray.Parse(File.ReadAllText(file));
                    // Only POS 2's single order; order 12 or 13 from the POS 1 run here would mean
                    // the first run's transactions leaked into this file.
                    Assert.Equal(new[] { "6010140234562612011105" }, transactions.Select(t => (string)t["basket_id"]));
                    var status = driver.Get<Label>("processStatus_Label");
                    Assert.Equal("Ready! Orders count: 1", status.Text);
                    Assert.Equal(Color.Green, status.BackColor);
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(before);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void RunWithSendPostsEachTransactionToTheLoyaltyService()
        {
            // No order is checked here, yet Run sends both of POS 1's orders, in list order;
            // RuleTests shows that checking one order limits the export to it.
            var received = FormDriver.Send("Central Mall", 1);
            Assert.Equal(new[] { "6010140100122612011015", "6010140100132612011240" }, received.Select(t => (string)t["basket_id"]));
            // The username comes from the userName setting, whose default is manual-export.
            Assert.All(received, t => Assert.Equal("manual-export", (string)t["username"]));
        }
    }
}
