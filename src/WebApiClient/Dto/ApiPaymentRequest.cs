using System.Collections.Generic;

namespace BeOpen.Front.Plugins.ToshibaLoyalty.WebApiClient.Dto
{
    /// <summary>
    /// One loyalty transaction, the body of POST /efood/efoodpayment. Members carry their JSON
    /// names.
    /// </summary>
    public class ApiPaymentRequest
    {
        public string username { get; set; }
        public string store_key { get; set; }
        public string card_key { get; set; }
        public string basket_id { get; set; }
        public string total_trx_sal_amt_wtax { get; set; }
        public string terminal_id { get; set; }
        public string trx_source { get; set; }
        public string operator_id { get; set; }
        public List<ApiItem> item { get; set; }
        public List<ApiPayment> payment { get; set; }
        public string go_green { get; set; }
    }

    public class ApiItem
    {
        public int trx_line_num { get; set; }
        public string item_name_eng { get; set; }
        public string item_brcode { get; set; }
        public string sal_unit_qty { get; set; }
        /// <summary>
        /// In hundredths.
        /// </summary>
        public int sal_amt_wtax { get; set; }
    }

    public class ApiPayment
    {
        public string payment_id { get; set; }
        public string payment_reference { get; set; }
        public string payment_type { get; set; }
        public string payment_status { get; set; }
        public string paidby { get; set; }
        /// <summary>
        /// In hundredths.
        /// </summary>
        public int payment_amount { get; set; }
    }

    /// <summary>
    /// The service's answer; the program only logs it.
    /// </summary>
    public class ApiResponse
    {
    }
}
