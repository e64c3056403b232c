/*
 * Deserialises the OLAP report's answer with Newtonsoft.Json: the data array becomes a list of
 * Datum, and each property takes the report field with its own name or the name in its attribute.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ToshibaSalesExternal.Dto
{
    /// <summary>
    /// The answer of the OLAP report: one row per group of sale lines.
    /// </summary>
    public class OlapResponse
    {
        [JsonProperty("data")]
        public List<Datum> Data { get; set; }
    }

    public class Datum
    {
        /// <summary>
        /// Field names that contain a dot cannot be C# identifiers, so they are bound by the name
        /// in the attribute; a null value for an int or Guid property makes deserialisation fail.
        /// </summary>
        [JsonProperty("CashRegisterName.Number")]
        public int CashRegisterNameNumber { get; set; }

        public int TableNum { get; set; }

        public int OrderNum { get; set; }

        [JsonProperty("UniqOrderId.Id")]
        public Guid UniqOrderId { get; set; }

        public DateTime OpenTime { get; set; }

        public string Department { get; set; }

        [JsonProperty("Department.Code")]
        public string DepartmentCode { get; set; }

        [JsonProperty("ItemSaleEvent.Id")]
        public Guid ItemSaleEventId { get; set; }

        public string DishName { get; set; }

        public string DishCode { get; set; }

        public decimal DishAmountInt { get; set; }

        public decimal DishDiscountSumInt { get; set; }

        public string PayTypes { get; set; }

        [JsonProperty("PaymentTransaction.Id")]
        public string PaymentTransactionId { get; set; }

        [JsonProperty("Cashier.Code")]
        public string CashierCode { get; set; }
    }
}
