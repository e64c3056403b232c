using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ToshibaSalesExternal.Dto
{
    /// <summary>
    /// The body of POST /resto/api/v2/reports/olap.
    /// </summary>
    public class OlapRequest
    {
        [JsonProperty("reportType")]
        public string ReportType { get; set; }

        [JsonProperty("groupByRowFields")]
        public List<string> GroupByRowFields { get; set; }

        [JsonProperty("aggregateFields")]
        public List<string> AggregateFields { get; set; }

        [JsonProperty("filters")]
        public StoreFilters Filters { get; set; }
    }

    /// <summary>
    /// The report that lists the stores; its filters have no Department.
    /// </summary>
    public class StoreRequest : OlapRequest
    {
    }

    public class StoreFilters
    {
        public DeletedWithWriteoff DeletedWithWriteoff { get; set; }

        [JsonProperty("OpenDate.Typed")]
        public OpenDateTyped OpenDateTyped { get; set; }

        public OrderDeleted OrderDeleted { get; set; }

        public Storned Storned { get; set; }

        public OpenTime OpenTime { get; set; }
    }

    public class Filters : StoreFilters
    {
        public Department Department { get; set; }
    }

    /// <summary>
    /// IncludeValues or ExcludeValues; a null value stands for a sale line without the field.
    /// </summary>
    public class ValuesFilter
    {
        [JsonProperty("filterType")]
        public string FilterType { get; set; }

        [JsonProperty("values")]
        public List<string> Values { get; set; }
    }

    public class DeletedWithWriteoff : ValuesFilter
    {
    }

    public class OrderDeleted : ValuesFilter
    {
    }

    public class Storned : ValuesFilter
    {
    }

    public class Department : ValuesFilter
    {
    }

    /// <summary>
    /// A DateRange filter; a bound that is not sent is open.
    /// </summary>
    public class DateRangeFilter
    {
        [JsonProperty("filterType")]
        public string FilterType { get; set; }

        [JsonProperty("periodType")]
        public string PeriodType { get; set; }

        [JsonProperty("includeLow")]
        public bool IncludeLow { get; set; }

        [JsonProperty("includeHigh")]
        public bool IncludeHigh { get; set; }
    }

    /// <summary>
    /// The order's open date, bounds as yyyy-MM-dd.
    /// </summary>
    public class OpenDateTyped : DateRangeFilter
    {
        [JsonProperty("from")]
        public string From { get; set; }
    }

    /// <summary>
    /// The order's open time, bounds as yyyy-MM-ddTHH:mm:ss.
    /// </summary>
    public class OpenTime : DateRangeFilter
    {
        [JsonProperty("from")]
        public DateTime From { get; set; }

        [JsonProperty("to")]
        public DateTime To { get; set; }
    }
}
