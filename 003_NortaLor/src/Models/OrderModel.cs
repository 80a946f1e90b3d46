/*
 * Holds the full detail of one order as returned for a single id, with nested activities and
 * products. Json.NET maps it from snake_case keys through the JsonProperty attributes. Keys
 * missing from the JSON leave default values, and keys with no matching property are skipped.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace NortaLor.Models
{
    public class OrderModel
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("shipping_id")]
        public string ShippingId { get; set; }

        [JsonProperty("last_order_state")]
        public string LastOrderState { get; set; }

        [JsonProperty("shipping_name")]
        public string ShippingName { get; set; }

        [JsonProperty("state_name")]
        public string StateName { get; set; }

        [JsonProperty("state_color")]
        public string StateColor { get; set; }

        [JsonProperty("payment_method")]
        public string PaymentMethod { get; set; }

        /// <summary>
        /// The money fields from here on are non-nullable decimals, so each must hold a value
        /// Json.NET can convert to decimal. A JSON null in any of them makes the whole
        /// deserialization throw.
        /// </summary>
        [JsonProperty("total_discounts")]
        public decimal TotalDiscounts { get; set; }

        [JsonProperty("total_shipping")]
        public decimal TotalShipping { get; set; }

        [JsonProperty("total_shipping_include_tax")]
        public decimal TotalShippingIncludeTax { get; set; }

        [JsonProperty("total_shipping_exclude_tax")]
        public decimal TotalShippingExcludeTax { get; set; }

        [JsonProperty("vat")]
        public decimal Vat { get; set; }

        [JsonProperty("total_products")]
        public decimal TotalProducts { get; set; }

        [JsonProperty("total_products_include_tax")]
        public decimal TotalProductsIncludeTax { get; set; }

        [JsonProperty("total_products_exclude_tax")]
        public decimal TotalProductsExcludeTax { get; set; }

        [JsonProperty("total")]
        public decimal Total { get; set; }

        [JsonProperty("total_include_tax")]
        public decimal TotalIncludeTax { get; set; }

        [JsonProperty("total_exclude_tax")]
        public decimal TotalExcludeTax { get; set; }

        [JsonProperty("comment")]
        public string Comment { get; set; }

        /// <summary>
        /// Timestamps are kept as the server's strings and are not parsed into dates by this class.
        /// </summary>
        [JsonProperty("added_at")]
        public string AddedAt { get; set; }

        [JsonProperty("updated_at")]
        public string UpdatedAt { get; set; }

        [JsonProperty("customer_name")]
        public string CustomerName { get; set; }

        [JsonProperty("customer_national_code")]
        public string CustomerNationalCode { get; set; }

        /// <summary>
        /// Typed as object, so whatever JSON type arrives, including null, is kept without
        /// conversion.
        /// </summary>
        [JsonProperty("customer_email")]
        public object CustomerEmail { get; set; }

        [JsonProperty("customer_id")]
        public string CustomerId { get; set; }

        [JsonProperty("customer_mobile")]
        public string CustomerMobile { get; set; }

        [JsonProperty("customer_address")]
        public string CustomerAddress { get; set; }

        [JsonProperty("customer_phone")]
        public string CustomerPhone { get; set; }

        [JsonProperty("customer_province")]
        public string CustomerProvince { get; set; }

        [JsonProperty("customer_city")]
        public string CustomerCity { get; set; }

        [JsonProperty("post_code")]
        public string PostCode { get; set; }

        /// <summary>
        /// Coupon discounts stay a string, unlike the decimal totals above.
        /// </summary>
        [JsonProperty("coupon_discounts")]
        public string CouponDiscounts { get; set; }

        [JsonProperty("coupon")]
        public string Coupon { get; set; }

        [JsonProperty("payment_method_value")]
        public string PaymentMethodValue { get; set; }

        /// <summary>
        /// Non-nullable, so a JSON null here fails deserialization just as it does for the decimal
        /// fields.
        /// </summary>
        [JsonProperty("is_fulfillment_service")]
        public bool IsFulfillmentService { get; set; }

        /// <summary>
        /// Each element is read as an ActivityModel; an absent key leaves the list null rather than
        /// empty.
        /// </summary>
        [JsonProperty("activities")]
        public List<ActivityModel> Activities { get; set; }

        [JsonProperty("total_paid")]
        public decimal TotalPaid { get; set; }

        /// <summary>
        /// Elements are untyped, so their shape is left to the caller.
        /// </summary>
        [JsonProperty("company_info")]
        public List<object> CompanyInfo { get; set; }

        /// <summary>
        /// Paid is text, separate from the decimal TotalPaid above.
        /// </summary>
        [JsonProperty("paid")]
        public string Paid { get; set; }

        [JsonProperty("payment_status")]
        public string PaymentStatus { get; set; }

        /// <summary>
        /// Line items, each read as a ProductModel.
        /// </summary>
        [JsonProperty("products")]
        public List<ProductModel> Products { get; set; }
    }


}
