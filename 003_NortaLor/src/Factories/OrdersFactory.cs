/*
 * Fetches orders from the server through ApiClient. Each method builds a form-encoded body by
 * hand, appends the access token as a token field, POSTs it to a fixed path and deserializes the
 * returned JSON with Json.NET. GetOrdersByDate reads an object whose orders array becomes
 * OrderModel2 summaries, while GetOrder maps the whole response onto one OrderModel.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using NortaLor.Models;

namespace NortaLor.Factories
{
    public class OrdersRootObject
    {
        [JsonProperty("orders")]
        public List<OrderModel2> Orders { get; set; }
    }
    public class OrdersFactory
    {
        private string _accessToken;
        private string _serverUrl;
        private const string urlById = "/get_nortalor_order_by_id";
        private const string urlByDate = "/get_nortalor_orders_by_date";
        public OrdersFactory(string accessToken, string serverUrl)
        {
            _accessToken = accessToken;
            _serverUrl = serverUrl;
        }

        /// <summary>
        /// Null parameters return null with no request. Otherwise each key and value is escaped, so
        /// {"x":"1 2","y":"3"} gives "x=1%202&amp;y=3&amp;token=&lt;token&gt;", and an empty
        /// dictionary gives just "&amp;token=&lt;token&gt;".
        /// </summary>
        public List<OrderModel2> GetOrdersByDate(Dictionary<string, string> parameters)
        {
            var apiClient = new ApiClient(_accessToken, _serverUrl);
            string inputValues = "";
            object result = null;
            if (parameters != null)
            {
                int i = 1;
                foreach (string key in parameters.Keys)
                {
                    // The counter i marks the last key, which gets no trailing '&' because the
                    // token part brings its own.
                    if (parameters.Keys.Count > i)
                        inputValues += Uri.EscapeDataString(key) + "=" + Uri.EscapeDataString(parameters[key]) + "&";
                    else
                        inputValues += Uri.EscapeDataString(key) + "=" + Uri.EscapeDataString(parameters[key]);
                    i++;
                }

                inputValues += "&token=" + _accessToken;

                result = apiClient.Post(urlByDate, inputValues);
            }
            else
                return null;
            var ordersRootObject = JsonConvert.DeserializeObject<OrdersRootObject>(result.ToString());

            return ordersRootObject.Orders;
        }

        /// <summary>
        /// GetOrder(42) posts "id=42&amp;token=&lt;token&gt;", and ApiClient also sends the token
        /// as a Bearer header.
        /// </summary>
        public OrderModel GetOrder(int id)
        {
            var apiClient = new ApiClient(_accessToken, _serverUrl);
            string inputValues = "id=" + id.ToString();

            inputValues += "&token=" + _accessToken;

            var result = apiClient.Post(urlById, inputValues);
            return JsonConvert.DeserializeObject<OrderModel>(result.ToString());

        }
    }
}
