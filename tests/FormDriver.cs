using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ToshibaSalesExternal.Tests
{
    /// <summary>
    /// Drives the main window as a user does, against the stand-ins of stubs/ on their ports,
    /// serving stubs/sales.json (1 December 2026).
    /// </summary>
    sealed class FormDriver : IDisposable
    {
        private static readonly Lazy<bool> _stubs = new Lazy<bool>(() =>
        {
            StubServers.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sales.json"));
            return true;
        });

        public readonly ToshibaSalesExternalInterface Form = new ToshibaSalesExternalInterface();

        public FormDriver()
        {
            _ = _stubs.Value;
            // Under Mono a button's PerformClick acts only once its form is shown.
            Form.Show();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(ToshibaSalesExternalInterface).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        public static List<object> Items(System.Collections.IEnumerable items)
        {
            return items.Cast<object>().ToList();
        }

        /// <summary>
        /// Load Stores for 1 December 2026, 08:00 to 22:00.
        /// </summary>
        public List<object> LoadStores()
        {
            Get<DateTimePicker>("dateFrom_Picker").Value = new DateTime(2026, 12, 1);
            Get<DateTimePicker>("dateTo_Picker").Value = new DateTime(2026, 12, 1);
            Get<DateTimePicker>("timeFrom_Picker").Value = new DateTime(2026, 12, 1, 8, 0, 0);
            Get<DateTimePicker>("timeTo_picker").Value = new DateTime(2026, 12, 1, 22, 0, 0);
            Click("loadStores_Button");
            return Items(Get<ComboBox>("StoresLookup_Box").Items);
        }

        /// <summary>
        /// Load Stores, then Update for the store.
        /// </summary>
        public void Update(string store)
        {
            LoadStores();
            Get<ComboBox>("StoresLookup_Box").SelectedItem = store;
            Click("updateButton_Step1");
        }

        /// <summary>
        /// Step 2 for a POS and table of the store Update last listed; the orders it lists.
        /// </summary>
        public List<object> Orders(int pos, int? table = null)
        {
            Get<ComboBox>("selectCashRegister_Box").SelectedItem = pos;
            if (table != null)
            {
                Get<ComboBox>("selectTables_Box").SelectedItem = table;
            }
            Click("UpdateButton_Step2");
            return Items(Get<CheckedListBox>("selectOrders_ListBox").Items);
        }

        /// <summary>
        /// Update, Step 2 and Run with "Send to Toshiba", the given orders checked; the
        /// transactions the loyalty stand-in took.
        /// </summary>
        public static List<JObject> Send(string store, int pos, int? table = null, params int[] checkedOrders)
        {
            using (var driver = new FormDriver())
            {
                driver.Update(store);
                var orders = driver.Orders(pos, table);
                var list = driver.Get<CheckedListBox>("selectOrders_ListBox");
                foreach (var order in checkedOrders)
                {
                    list.SetItemChecked(orders.IndexOf(order), true);
                }
                driver.Form.toshibaRequest_Check.Checked = true;
                StubServers.Received.Clear();
                driver.Click("RunButton_Step4");
                return StubServers.Received.ToList();
            }
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
