/*
 * Maps one entry of an order's activities array; both dates stay as the server's text.
 */
using Newtonsoft.Json;

namespace NortaLor.Models
{
    public class ActivityModel
    {
        [JsonProperty("date")]
        public string Date { get; set; }

        [JsonProperty("formatted_date")]
        public string FormattedDate { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
