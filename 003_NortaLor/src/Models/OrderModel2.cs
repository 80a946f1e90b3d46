/*
 * Summary of one order from the by-date list. Every field, total included, is a string, unlike the
 * typed amounts in OrderModel.
 */
using Newtonsoft.Json;

namespace NortaLor.Models
{
    public class OrderModel2
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("payment_method")]
        public string PaymentMethod { get; set; }

        [JsonProperty("added_at")]
        public string AddedAt { get; set; }

        /// <summary>
        /// Kept as a string, so any arithmetic needs a conversion first.
        /// </summary>
        [JsonProperty("total")]
        public string Total { get; set; }

        [JsonProperty("deleted")]
        public string Deleted { get; set; }

        [JsonProperty("state_name")]
        public string StateName { get; set; }

        [JsonProperty("state_color")]
        public string StateColor { get; set; }

        [JsonProperty("customer_name")]
        public string CustomerName { get; set; }

    }




}
