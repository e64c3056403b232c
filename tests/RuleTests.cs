using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ToshibaSalesExternal.Tests
{
    public class RuleTests
    {
        [Fact]
        public void StepTwoLeavesOutDeletedStornedAndOutOfRangeOrders()
        {
            using (var driver = new FormDriver())
            {
                driver.Update("Central Mall");
                // Order 99 is after 22:00, 45 storned, 9 deleted.
                Assert.Equal(new object[] { 12, 13 }, driver.Orders(1));
                Assert.Equal(new object[] { 123456 }, driver.Orders(2));
                Assert.Equal(new object[] { 7, 8 }, driver.Orders(999));
            }
        }

        [Fact]
        public void TableFilterAppliesOnlyToPos999WithATableChosen()
        {
            using (var driver = new FormDriver())
            {
                driver.Update("Central Mall");
                // Of POS 999's orders 7 and 8, only order 7 remains with table 5 chosen.
                Assert.Equal(new object[] { 7 }, driver.Orders(999, 5));
                // Table 5 stays chosen, but the filter is hidden for POS 1.
                Assert.Equal(new object[] { 12, 13 }, driver.Orders(1));
                Assert.False(driver.Get<ComboBox>("selectTables_Box").Visible);
            }
        }

        [Fact]
        public void RunExportsOnlyTheCheckedOrders()
        {
            // Only order 13 is checked, so only its basket id arrives.
            var received = FormDriver.Send("Central Mall", 1, null, 13);
            Assert.Equal(new[] { "6010140100132612011240" }, received.Select(t => (string)t["basket_id"]));
        }

        [Fact]
        public void RunMergesSaleEventLinesSplitsNamesAndCountsCode21AsOne()
        {
            var order = FormDriver.Send("Central Mall", 1).First();
            // Amounts are in hundredths: 1200 for the croissants plus 2700 for the latte gives the
            // 3900 total checked next.
            Assert.Equal(JArray.Parse(@"[
                {'trx_line_num':1,'item_name_eng':'Croissant','item_brcode':'3001','sal_unit_qty':'3','sal_amt_wtax':1200},
                {'trx_line_num':2,'item_name_eng':'Latte','item_brcode':'2100123','sal_unit_qty':'1','sal_amt_wtax':2700}]"), order["item"]);
            Assert.Equal("3900", (string)order["total_trx_sal_amt_wtax"]);
            // A string, so the leading zero is kept.
            Assert.Equal("0123", (string)order["operator_id"]);
            // The two payments, 3500 + 400, also add up to the 3900 total.
            Assert.Equal(new[] { 3500, 400 }, order["payment"].Select(p => (int)p["payment_amount"]));
        }

        [Fact]
        public void RunMapsEachPayType()
        {
            // Each Send opens its own window; the expected pay types follow this order of stores
            // and POS, and within each order the order of its payments.
            var orders = FormDriver.Send("Central Mall", 1)
                .Concat(FormDriver.Send("Central Mall", 2))
                .Concat(FormDriver.Send("Central Mall", 999))
                .Concat(FormDriver.Send("Harbour", 3));
            var payTypes = orders.SelectMany(o => o["payment"]).Select(p => (string)p["payment_type"]);
            // Наличные, Gift Card, Visa, Share Points, Kiosk, Share Wallet, Mashreq Integration, Наличные.
            Assert.Equal(new[] { "CASH", "GIFT", "OFFLINE_CARD", "SHARE_POINTS", "CARD", "SHARE_WALLET", "CARD", "CASH" }, payTypes);
        }

        [Fact]
        public void RunMapsPosAndPadsOrCutsTheChequeNumberInTheBasketId()
        {
            var pos2 = FormDriver.Send("Central Mall", 2).Single();
            Assert.Equal("402", (string)pos2["terminal_id"]);
            Assert.Equal("4", (string)pos2["trx_source"]);
            Assert.Equal("6010140234562612011105", (string)pos2["basket_id"]);
            var table5 = FormDriver.Send("Central Mall", 999, 5).Single();
            Assert.Equal("5", (string)table5["terminal_id"]);
            Assert.Equal("60101500072612011300", (string)table5["basket_id"]);
        }

        [Fact]
        public void RunWithWrongCredentialsWritesTheErrorAndGoesOnToTheNextOrder()
        {
            // Reads the private static credentials by reflection, so the test can swap in wrong
            // ones and put the old value back in finally; every later test uses the same static.
            var field = typeof(ToshibaSalesExternalInterface).Assembly.GetType("ToshibaSalesExternal.ApiClientExport")
                .GetField("_toshibaCredentials", BindingFlags.Static | BindingFlags.NonPublic);
            var credentials = field.GetValue(null);
            var console = Console.Out;
            var output = new StringWriter();
            field.SetValue(null, Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("efood:wrong")));
            // Console output is captured, because the per-order errors and the closing count are
            // only written there.
            Console.SetOut(output);
            try
            {
                Assert.Empty(FormDriver.Send("Central Mall", 1));
            }
            finally
            {
                Console.SetOut(console);
                field.SetValue(null, credentials);
            }
            Assert.Contains("Got Error while sending order 12. Error: The remote server returned an error: (401) Unauthorized.", output.ToString());
            Assert.Contains("Got Error while sending order 13.", output.ToString());
            // Both failures are counted against the two orders tried.
            Assert.Contains("Orders not sent: 2 of 2", output.ToString());
        }
    }
}
