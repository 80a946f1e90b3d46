/*
 * Maps one line item inside an order's products array. Quantities and identifiers stay strings,
 * the tax rate is an int, and prices, totals and weight are decimals. Combination, download and
 * fields are untyped.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace NortaLor.Models
{
    public class ProductModel
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("order_id")]
        public string OrderId { get; set; }

        [JsonProperty("product_id")]
        public string ProductId { get; set; }

        /// <summary>
        /// Typed as object, so a null or any JSON type is kept as it comes.
        /// </summary>
        [JsonProperty("combination_id")]
        public object CombinationId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }


        [JsonProperty("sku")]
        public string Sku { get; set; }

        /// <summary>
        /// All four quantity fields are strings, so counting or comparing them needs a parse first.
        /// </summary>
        [JsonProperty("quantity")]
        public string Quantity { get; set; }

        [JsonProperty("quantity_refunded")]
        public string QuantityRefunded { get; set; }

        [JsonProperty("quantity_returned")]
        public string QuantityReturned { get; set; }

        [JsonProperty("quantity_canceled")]
        public string QuantityCanceled { get; set; }

        /// <summary>
        /// Non-nullable int: a JSON null here fails deserialization of the whole order.
        /// </summary>
        [JsonProperty("tax_rate")]
        public int TaxRate { get; set; }

        /// <summary>
        /// The decimal fields down to Weight follow the same rule, so a null in any of them fails
        /// the whole order.
        /// </summary>
        [JsonProperty("discount")]
        public decimal Discount { get; set; }

        [JsonProperty("price")]
        public decimal Price { get; set; }

        [JsonProperty("original_price")]
        public decimal OriginalPrice { get; set; }

        [JsonProperty("price_include_tax")]
        public decimal PriceIncludeTax { get; set; }

        [JsonProperty("price_exclude_tax")]
        public decimal PriceExcludeTax { get; set; }

        [JsonProperty("total")]
        public decimal Total { get; set; }

        [JsonProperty("total_include_tax")]
        public decimal TotalIncludeTax { get; set; }

        [JsonProperty("total_exclude_tax")]
        public decimal TotalExcludeTax { get; set; }

        [JsonProperty("weight")]
        public decimal Weight { get; set; }

        [JsonProperty("deleted")]
        public string Deleted { get; set; }

        [JsonProperty("thumbnail")]
        public string Thumbnail { get; set; }

        [JsonProperty("product_type")]
        public string ProductType { get; set; }

        [JsonProperty("sections")]
        public string Sections { get; set; }

        [JsonProperty("download")]
        public object Download { get; set; }

        /// <summary>
        /// Elements are untyped, and an absent key leaves this list null.
        /// </summary>
        [JsonProperty("fields")]
        public List<object> Fields { get; set; }

        [JsonProperty("batiz_description")]
        public string BatizDescription { get; set; }
    }


}
