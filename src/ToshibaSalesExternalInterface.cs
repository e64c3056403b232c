/*
 * Drives a four-step manual export of sales orders from an OLAP sales report to the loyalty
 * service, with an optional JSON dry-run file. Load Stores turns the date and time pickers into
 * the static range and lists departments. Update pulls the sales rows for the chosen store into
 * responseOlapStep1 and fills the POS and table lists. Step 2 filters those rows into
 * responseOlapStep2 and lists their order numbers. Run groups the chosen rows by unique order id
 * and hands them to SendRequest, which builds one request per order, sends it when the send box is
 * checked and adds it to the static jsonFile list when the JSON box is checked; a finished run
 * clears the rows, the POS, table and order lists and jsonFile, so Update and Step 2 must be
 * repeated.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BeOpen.Front.Plugins.ToshibaLoyalty.WebApiClient.Dto;
using Newtonsoft.Json;
using ToshibaSalesExternal.Dto;

namespace ToshibaSalesExternal
{
    public partial class ToshibaSalesExternalInterface: Form
    {
        // Others
        private static List<ApiPaymentRequest> jsonFile = new List<ApiPaymentRequest>();
        /// <summary>
        /// Read from the application settings and sent as username in every request built by
        /// SendRequest.
        /// </summary>
        public static string Username = Properties.config.Default.userName;

        // Data and time
        private static DateTime dateTimeFrom;
        /// <summary>
        /// Both ends of the range are set only by Load Stores, so Update run before it builds its
        /// report filter from the range stored last, or from the DateTime default on first use.
        /// </summary>
        private static DateTime dateTimeTo;

        // Orders structure, empty until Update and Step 2 fill it
        private static OlapResponse responseOlapStep1 = new OlapResponse { Data = new List<Datum>() };
        /// <summary>
        /// Step 2 replaces this object with the rows matching the chosen POS and table; Run and
        /// SendRequest read it, and the empty start means Run before Step 2 finds zero rows rather
        /// than a null list.
        /// </summary>
        private static OlapResponse responseOlapStep2 = new OlapResponse { Data = new List<Datum>() };

        // Building Form
        public ToshibaSalesExternalInterface()
        {
            InitializeComponent();
            // The table filter is used only for a register whose text contains 999, so it stays
            // hidden until selectCashRegister_Box_SelectedIndexChanged shows it.
            selectTables_Box.Visible = false;
            selectTables_Label.Visible = false;
        }

        private void updateButton_Step1_Click(object sender, EventArgs e)
        {
            //  Service functions
            processStatus_Label.Visible = false;
            // The report needs a store, so nothing is asked before one is chosen.
            if (StoresLookup_Box.SelectedItem == null)
            {
                return;
            }
            // The session key serves only this one report call and is logged out right after it.
            var sessionKey = ApiClientExport.ServerAuthRequest();

            var selectedStore = StoresLookup_Box.SelectedItem;
            var olapRequest = GenerateOlapRequest(selectedStore);

            // Replaces the previous rows; Step 2 filters these rows, and SendRequest takes the
            // store key from the first of them.
            responseOlapStep1 = ApiClientExport.IikoOlapResponse(sessionKey, olapRequest);
            ApiClientExport.ServerLogOutRequest(sessionKey);

            // Both lists are rebuilt from scratch, so a POS or table picked for the previous store
            // is dropped and has to be picked again.
            selectCashRegister_Box.Items.Clear();
            selectTables_Box.Items.Clear();

            // Filling available Cash registers and tables
            foreach(var order in responseOlapStep1.Data)
            {
                // Many rows share a register or a table, so each value is added once; rows with
                // registers 3, 3 and 5 give the entries 3 and 5.
                if (!selectCashRegister_Box.Items.Contains(order.CashRegisterNameNumber))
                {
                    selectCashRegister_Box.Items.Add(order.CashRegisterNameNumber);
                }
                if (!selectTables_Box.Items.Contains(order.TableNum))
                {
                    selectTables_Box.Items.Add(order.TableNum);
                }
            }
        }

        private void UpdateButton_Step2_Click(object sender, EventArgs e)
        {
            //  Service functions
            processStatus_Label.Visible = false;
            // The orders are filtered by POS, so nothing changes before one is chosen.
            if (selectCashRegister_Box.SelectedItem == null)
            {
                return;
            }
            selectOrders_ListBox.Items.Clear();
            // Step 2 always rebuilds from the Step 1 rows, so it can be rerun with another POS or
            // table without calling the server again.
            responseOlapStep2 = new OlapResponse();

            // The table filter applies only while the table box is shown; an old selection in a
            // hidden box is ignored.
            if (selectTables_Box.Visible && selectTables_Box.SelectedItem != null)
            {
                // The selections are compared as parsed integers, since the combo items are the
                // numeric values added in Update.
                responseOlapStep2.Data = responseOlapStep1.Data.Where(w =>
                    w.CashRegisterNameNumber == Int32.Parse(selectCashRegister_Box.SelectedItem.ToString()) &&
                    w.TableNum == Int32.Parse(selectTables_Box.SelectedItem.ToString())).ToList();
            }
            else
            {
                responseOlapStep2.Data = responseOlapStep1.Data.Where(w =>
                    w.CashRegisterNameNumber == Int32.Parse(selectCashRegister_Box.SelectedItem.ToString())).ToList();
            }

            // An order has one row per dish and payment line, so its number is listed once; the
            // list box is sorted, so the display order does not follow the report order.
            foreach (var data in responseOlapStep2.Data)
            {
                if (!selectOrders_ListBox.Items.Contains(data.OrderNum))
                {
                    selectOrders_ListBox.Items.Add(data.OrderNum);
                }
            }
        }

        private void loadStoresButton_Click(object sender, EventArgs e)
        {
            //  Service functions
            processStatus_Label.Visible = false;
            var sessionKey = ApiClientExport.ServerAuthRequest();

            // The day comes from the date picker and the time of day from the time picker; a date
            // picker on some day and a time picker at 09:30:15 give that day at 09:30:15.
            dateTimeFrom = dateFrom_Picker.Value.Date;
            dateTimeFrom = dateTimeFrom.AddHours(timeFrom_Picker.Value.Hour);
            dateTimeFrom = dateTimeFrom.AddMinutes(timeFrom_Picker.Value.Minute);
            dateTimeFrom = dateTimeFrom.AddSeconds(timeFrom_Picker.Value.Second);
            dateTimeFrom = dateTimeFrom.AddMilliseconds(timeFrom_Picker.Value.Millisecond);

            dateTimeTo = dateTo_Picker.Value.Date;
            dateTimeTo = dateTimeTo.AddHours(timeTo_picker.Value.Hour);
            dateTimeTo = dateTimeTo.AddMinutes(timeTo_picker.Value.Minute);
            dateTimeTo = dateTimeTo.AddSeconds(timeTo_picker.Value.Second);
            dateTimeTo = dateTimeTo.AddMilliseconds(timeTo_picker.Value.Millisecond);

            var olapRequest = GenerateStoresRequest();
            // The stores report has no department filter, so it lists every department with
            // matching sales in the range.
            var response = ApiClientExport.IikoOlapResponse(sessionKey, olapRequest);

            StoresLookup_Box.Items.Clear();
           
            foreach(var store in response.Data)
            {
                // The report is also grouped by register, so a department with several registers
                // returns several rows and is added once.
                if (!StoresLookup_Box.Items.Contains(store.Department))
                {
                    StoresLookup_Box.Items.Add(store.Department);
                }
            }

            ApiClientExport.ServerLogOutRequest(sessionKey);
        }

        private void RunButton_Step4_Click(object sender, EventArgs e)
        {
            // The label turns green only after everything has run and every transaction was taken.
            processStatus_Label.BackColor = System.Drawing.Color.Red;
            processStatus_Label.Text = "Wait...";
            processStatus_Label.Visible = true;
            
            // Each checked order number pulls every Step 2 row with that number, since one order
            // spans several rows.
            List<Datum> selectedOrders = new List<Datum>();
            if(selectOrders_ListBox.CheckedItems.Count > 0)
            {
                foreach (var order in selectOrders_ListBox.CheckedItems)
                {
                    selectedOrders.AddRange(responseOlapStep2.Data.Where(w => w.OrderNum == Int32.Parse(order.ToString())).ToList());
                }
            }

            // With nothing checked, every row of the Step 2 result is exported.
            if (selectedOrders.Count == 0)
            {
                selectedOrders.AddRange(responseOlapStep2.Data);
            }

            Dictionary<Guid, List<Datum>> orders = new Dictionary<Guid, List<Datum>>();

            foreach(var order in selectedOrders)
            {
                // Only rows whose register still matches the current POS selection are kept; they
                // are compared as text, and with no POS selected the null selection matches
                // nothing.
                if (order.CashRegisterNameNumber.ToString() == selectCashRegister_Box.SelectedItem?.ToString())
                {
                    // The register number is rewritten here and later becomes the terminal id and
                    // part of the basket id: register 999 takes the table number, so table 12
                    // gives 12, and any other register is shifted by 400, so 5 gives 405.
                    if(order.CashRegisterNameNumber == 999)
                    {
                        order.CashRegisterNameNumber = order.TableNum;
                    }
                    else
                    {
                        order.CashRegisterNameNumber = order.CashRegisterNameNumber + 400;
                    }

                    // Rows are grouped by UniqOrderId so each group becomes one request; a new id
                    // starts a one-row list and later rows are appended to that list.
                    if (orders.ContainsKey(order.UniqOrderId))
                    {
                        orders.TryGetValue(order.UniqOrderId, out var items);
                        items.Add(order);

                        orders.Remove(order.UniqOrderId);
                        orders.Add(order.UniqOrderId, items);
                    }
                    else
                    {
                        orders.Add(order.UniqOrderId, new List<Datum> { order });
                    }
                }
            }

            // First convert to Json file and after that proceed
            processStatus_Label.Text = "Wait... Sending data.";
            // notSent stays zero when there is nothing to send or sending is unchecked, so the
            // label can report Ready with a count of zero.
            var notSent = 0;
            if (orders.Any())
            {
                notSent = SendRequest(orders);
            }

            // Proceed if we have json file export
            if (jsonFile_Check.Checked)
            {
                // The file lands in the current directory and is named by the minute it was
                // written, so a second run in the same minute writes over it.
                var fileName = Path.Combine(Directory.GetCurrentDirectory(), "ExportToshibaParameter_" + DateTime.Now.ToString("yyyy-MM-dd HH-mm") + ".json");
                Console.WriteLine(fileName);
                // jsonFile holds the requests SendRequest added during this run, which is why the
                // file is written only after sending.
                var posInJson = JsonConvert.SerializeObject(jsonFile, Newtonsoft.Json.Formatting.Indented);
                File.WriteAllText(fileName, posInJson);
            }

            // Green only when no request failed; with sending unchecked nothing can fail.
            processStatus_Label.Text = notSent == 0 ? $"Ready! Orders count: {orders.Count}" : $"Error! Not sent: {notSent} of {orders.Count}";
            processStatus_Label.BackColor = notSent == 0 ? System.Drawing.Color.Green : System.Drawing.Color.Red;

            // Clear lists
            Console.WriteLine("----------------------------------------------------------------------");
            Console.WriteLine(notSent == 0 ? $"The task completed was successful. Orders count: {orders.Count}" : $"The task completed with errors. Orders not sent: {notSent} of {orders.Count}");
            Console.WriteLine("----------------------------------------------------------------------");
            // Clearing the rows and lists forces Update and Step 2 to run again before the next
            // export; the stores list and the date range are kept.
            responseOlapStep1.Data.Clear();
            responseOlapStep2.Data.Clear();
            selectCashRegister_Box.Items.Clear();
            selectOrders_ListBox.Items.Clear();
            selectTables_Box.Items.Clear();
            selectedOrders.Clear();
            orders.Clear();
            jsonFile.Clear();
        }

        /// <summary>
        /// Builds the sales report for one store: rows grouped by dish, order, payment and register
        /// fields with the dish sums aggregated, deleted dishes and deleted orders left out, only
        /// rows whose Storned value is null or FALSE kept, and bounded by the open date from the
        /// start day and the inclusive open-time range from Load Stores.
        /// </summary>
        private OlapRequest GenerateOlapRequest(object selectedStore)
        {
           var request = new OlapRequest
            {
                AggregateFields = new List<string> { "DishSumInt", "DishDiscountSumInt" },
                GroupByRowFields = new List<string> { "DishName", "OpenTime", "DishCode", "TableNum", "OrderNum", "PayTypes", "PaymentTransaction.Id", "Cashier", "DishAmountInt", "CashRegisterName.Number", "Cashier.Code", "PayTypes.GUID", "UniqOrderId.Id", "ItemSaleEvent.Id", "Comment", "Department.Code", "Department" },
                ReportType = "SALES",
                Filters = new Filters
                {
                    DeletedWithWriteoff = new DeletedWithWriteoff
                    {
                        FilterType = "ExcludeValues",
                        Values = new List<string> { "DELETED_WITH_WRITEOFF", "DELETED_WITHOUT_WRITEOFF" }
                    },
                    OpenDateTyped = new OpenDateTyped
                    {
                        FilterType = "DateRange",
                        From = dateTimeFrom.Date.ToString("yyyy-MM-dd"),
                        IncludeHigh = false,
                        IncludeLow = true,
                        PeriodType = "CUSTOM"
                },
                    OrderDeleted = new OrderDeleted
                    {
                        FilterType = "IncludeValues",
                        Values = new List<string> { "NOT_DELETED" }
                    },
                    Storned = new Storned
                    {
                        FilterType = "IncludeValues",
                        Values = new List<string> { null, "FALSE" }
                    },
                    Department = new Department
                    {
                        FilterType = "IncludeValues",
                        Values = new List<string> { selectedStore.ToString() }
                    },
                    OpenTime = new OpenTime
                    {
                        FilterType = "DateRange",
                        From = DateTime.Parse(dateTimeFrom.ToString()),
                        To = DateTime.Parse(dateTimeTo.ToString()),
                        IncludeHigh = true,
                        IncludeLow = true,
                        PeriodType = "CUSTOM"
                    },
                }
            };

            return request;
        }

        /// <summary>
        /// Uses the same deletion, Storned and date filters as the sales report but no department
        /// filter and no aggregates, grouped by register and department so Load Stores can list the
        /// departments.
        /// </summary>
        private StoreRequest GenerateStoresRequest()
        {
            var request = new StoreRequest
            {
                AggregateFields = new List<string> { },
                GroupByRowFields = new List<string> { "CashRegisterName.Number", "Department.Code", "Department" },
                ReportType = "SALES",
                Filters = new StoreFilters
                {
                    DeletedWithWriteoff = new DeletedWithWriteoff
                    {
                        FilterType = "ExcludeValues",
                        Values = new List<string> { "DELETED_WITH_WRITEOFF", "DELETED_WITHOUT_WRITEOFF" }
                    },
                    OpenDateTyped = new OpenDateTyped
                    {
                        FilterType = "DateRange",
                        From = dateTimeFrom.Date.ToString("yyyy-MM-dd"),
                        IncludeHigh = false,
                        IncludeLow = true,
                        PeriodType = "CUSTOM"
                    },
                    OrderDeleted = new OrderDeleted
                    {
                        FilterType = "IncludeValues",
                        Values = new List<string> { "NOT_DELETED" }
                    },
                    Storned = new Storned
                    {
                        FilterType = "IncludeValues",
                        Values = new List<string> { null, "FALSE" }
                    },
                    OpenTime = new OpenTime
                    {
                        FilterType = "DateRange",
                        From = DateTime.Parse(dateTimeFrom.ToString()),
                        To = DateTime.Parse(dateTimeTo.ToString()),
                        IncludeHigh = true,
                        IncludeLow = true,
                        PeriodType = "CUSTOM"
                    },
                }
            };

            return request;
        }

        /// <summary>
        /// Returns the number of orders that the loyalty service did not take.
        /// </summary>
        private int SendRequest(Dictionary<Guid, List<Datum>> orders)
        {
            // Each entry of orders becomes one request; its rows give the items and payments, and
            // its first row gives the register, order number, open time and cashier.
            var notSent = 0;
            foreach (var order in orders)
            {
                var registerNumber = order.Value[0].CashRegisterNameNumber;
                decimal totalTrxSalAmt = 0;
                var listOfApiItems = new List<ApiItem>();

                var trx_number = order.Value[0].OrderNum;
                var trx_date = order.Value[0].OpenTime;
                var trx_operator_id = order.Value[0].CashierCode.ToString();

                Dictionary<Guid, ApiItem> apiItems = new Dictionary<Guid, ApiItem>();
                var jsonPayments = new List<ApiPayment>();
                Dictionary<string, decimal> paymentItems = new Dictionary<string, decimal>();
                Dictionary<string, ApiPayment> apiPaymentsList = new Dictionary<string, ApiPayment>();

                // Lines are numbered 1, 2, 3 in the order new sale events first appear; merged
                // rows keep the number of the first row.
                int item_id = 0; // Id of item, starts from 1 for each loop
                foreach (var apiOrder in order.Value)
                {
                    // Rows with the same ItemSaleEventId are one item line: their discounted sums
                    // add into sal_amt_wtax and their amounts into the quantity.
                    if (apiItems.TryGetValue(apiOrder.ItemSaleEventId, out var existingItem))
                    {
                        totalTrxSalAmt += apiOrder.DishDiscountSumInt;
                        // Amounts become integer hundredths rounded half to even; 2.125 gives
                        // 212.5 and then 212.
                        existingItem.sal_amt_wtax += (int)Math.Round(apiOrder.DishDiscountSumInt * 100, 0);
                        apiItems.Remove(apiOrder.ItemSaleEventId);

                        // paymentItems keeps a running total per payment transaction; each row
                        // adds its discounted sum under its PaymentTransactionId.
                        if (paymentItems.TryGetValue(apiOrder.PaymentTransactionId, out var paymentAmount))
                        {
                            paymentAmount += apiOrder.DishDiscountSumInt;
                            paymentItems.Remove(apiOrder.PaymentTransactionId);
                            paymentItems.Add(apiOrder.PaymentTransactionId, paymentAmount);
                        }
                        else
                        {
                            paymentItems.Add(apiOrder.PaymentTransactionId, apiOrder.DishDiscountSumInt);
                        }

                        // A barcode starting with 21 always keeps quantity 1; otherwise the stored
                        // quantity text is parsed and the row's amount added, so "2" plus 1 gives
                        // "3".
                        existingItem.sal_unit_qty = existingItem.item_brcode.StartsWith("21") ? "1" : Convert.ToInt32(decimal.Parse(existingItem.sal_unit_qty) + apiOrder.DishAmountInt).ToString();
                        apiItems.Add(apiOrder.ItemSaleEventId, existingItem);
                    }
                    else
                    {
                        totalTrxSalAmt += apiOrder.DishDiscountSumInt;
                        ApiItem item = new ApiItem
                        {
                            item_name_eng = apiOrder.DishName,
                            item_brcode = apiOrder.DishCode
                        };

                        // Проверка на приложение 21
                        if (!String.IsNullOrEmpty(apiOrder.DishName) && apiOrder.DishName.Contains(" | "))
                        {
                            // A name of the form name | code splits into the item name and a
                            // barcode of the code's digits only, so "Tea | 21-0045" gives "Tea"
                            // and "210045"; with fewer than two non-empty parts the raw name and
                            // DishCode stay.
                            var splittedArray = apiOrder.DishName.Split(new[] { " | " },
                                StringSplitOptions.RemoveEmptyEntries);

                            if (splittedArray.Length >= 2)
                            {
                                item.item_name_eng = splittedArray[0];

                                var cleanNumber = new System.Text.StringBuilder();
                                foreach (char c in splittedArray[1])
                                {
                                    if (char.IsDigit(c))
                                    {
                                        cleanNumber.Append(c);
                                    }
                                }

                                item.item_brcode = cleanNumber.ToString();
                            }
                        }
                        item_id++;

                        if (paymentItems.TryGetValue(apiOrder.PaymentTransactionId, out var paymentAmount))
                        {
                            paymentAmount += apiOrder.DishDiscountSumInt;
                            paymentItems.Remove(apiOrder.PaymentTransactionId);
                            paymentItems.Add(apiOrder.PaymentTransactionId, paymentAmount);
                        }
                        else
                        {
                            paymentItems.Add(apiOrder.PaymentTransactionId, apiOrder.DishDiscountSumInt);
                        }

                        item.sal_amt_wtax = (int)Math.Round(apiOrder.DishDiscountSumInt * 100, 0);
                        item.sal_unit_qty = item.item_brcode.StartsWith("21") ? "1" : (apiOrder.DishAmountInt).ToString();
                        item.trx_line_num = item_id;
                        apiItems.Add(apiOrder.ItemSaleEventId, item);
                    }

                    // A fresh payment is built for every row and replaces the earlier one with the
                    // same reference, so the one left holds the total of all rows of that
                    // transaction.
                    var payment = new ApiPayment();
                    paymentItems.TryGetValue(apiOrder.PaymentTransactionId, out var totalPaymentAmount);
                    payment.payment_amount = (int)Math.Round(totalPaymentAmount * 100, 0);
                    payment.payment_id = "";
                    payment.payment_reference = apiOrder.PaymentTransactionId;
                    payment.paidby = apiOrder.Department;
                    payment.payment_status = "ACCEPT";
                    // PayTypes is lowercased and stripped of spaces first, so "Share Points"
                    // matches sharepoints; the first matching branch wins, unmatched types become
                    // OFFLINE_CARD, and a null PayTypes leaves payment_type unset.
                    if (apiOrder.PayTypes != null)
                    {
                        var converted = apiOrder.PayTypes.ToLower().Replace(" ", "");
                        if (converted.Contains("sharepoints"))
                        {
                            payment.payment_type = "SHARE_POINTS";
                        }
                        else if (converted.Contains("sharewallet"))
                        {
                            payment.payment_type = "SHARE_WALLET";
                        }
                        else if (converted.Contains("giftcard"))
                        {
                            payment.payment_type = "GIFT";
                        }
                        else if (converted.Contains("kiosk"))
                        {
                            payment.payment_type = "CARD";
                        } 
                        else if (converted.Contains("наличные"))
                        {
                            payment.payment_type = "CASH";
                        }
                        else if (converted.Contains("mashreqintegration")) // Accept in terminal
                        {
                            payment.payment_type = "CARD";
                        }
                        else
                        {
                            payment.payment_type = "OFFLINE_CARD";
                        }
                    }

                    apiPaymentsList.Remove(payment.payment_reference);
                    apiPaymentsList.Add(payment.payment_reference, payment);
                }

                foreach (var item in apiItems)
                {
                    listOfApiItems.Add(item.Value);
                }

                foreach (var payment in apiPaymentsList)
                {
                    if (!jsonPayments.Select(s => s.payment_reference.Contains(payment.Value.payment_reference)).FirstOrDefault())
                    {
                        jsonPayments.Add(payment.Value);
                    }
                }


                // store_key and the basket id take the department code from the first Step 1 row;
                // the basket id joins 60, that code, the rewritten register, the last four digits
                // of the order number and the open time as yyMMddHHmm, so code 7, register 405 and
                // order 42 give 6074054 less nothing but 60 7 405 0042 run together, then the
                // time. trx_source is the register's first digit (405 gives "4"), and a cashier
                // code longer than three characters loses its first three ("100057" gives "057").
                var request = new ApiPaymentRequest
                {
                    username = Username,
                    store_key = responseOlapStep1.Data[0].DepartmentCode,
                    card_key = "",
                    basket_id = $"60{responseOlapStep1.Data[0].DepartmentCode}{registerNumber}{GenerateChequeNumber(trx_number)}{trx_date.ToString("yyMMddHHmm")}",
                    total_trx_sal_amt_wtax = ((int)Math.Round(totalTrxSalAmt * 100, 0)).ToString(),
                    terminal_id = registerNumber.ToString(),
                    trx_source = registerNumber.ToString().Substring(0, 1),
                    operator_id = trx_operator_id != null ? trx_operator_id.Length > 3 ? trx_operator_id.Substring(3) : trx_operator_id : "",
                    item = listOfApiItems,
                    payment = jsonPayments,
                    go_green = "N"
                };

                // The request is sent only with the send box checked, and a false result counts as
                // not sent; the JSON copy is kept either way.
                if (toshibaRequest_Check.Checked && !ApiClientExport.ToshibaRequest(request, trx_number))
                {
                    notSent++;
                }

                if (jsonFile_Check.Checked)
                {
                    jsonFile.Add( request);
                }
            }
            // The caller compares this count with the number of orders to choose the final status.
            return notSent;
        }

        /// <summary>
        /// Pads shorter order numbers with leading zeros to four digits and keeps only the last
        /// four digits of longer ones: 42 gives "0042" and 123456 gives "3456".
        /// </summary>
        private string GenerateChequeNumber(int number)
        {
            string strnumber = number.ToString();

            if(strnumber.Length <= 4)
            {
                string value = string.Empty;
                for(int i = 4 - strnumber.Length; i > 0; i--)
                {
                    value += '0';
                }
                value += strnumber;
                return value;
            }
            else
            {
                return strnumber.Substring(strnumber.Length - 4, 4);
            }
        }

        private void selectCashRegister_Box_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires when the list is cleared or refilled; with no selection the table box
            // keeps its current visibility.
            if (string.IsNullOrEmpty(selectCashRegister_Box.SelectedItem?.ToString()))
            {
                return;
            }
            
            // Any register whose text contains 999 shows the table filter, which pairs with Run
            // taking the table number as the register for 999.
            if (selectCashRegister_Box.SelectedItem.ToString().Contains("999"))
            {
                selectTables_Box.Visible = true;
                selectTables_Label.Visible = true;
            }
            else
            {
                selectTables_Box.Visible = false;
                selectTables_Label.Visible = false;
            }
        }
    }
}
