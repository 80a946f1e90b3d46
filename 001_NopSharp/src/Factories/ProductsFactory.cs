/*
 * Fetches products from a server's products endpoints and turns the JSON replies into models. Each
 * method builds a new ApiClient from the token and server URL kept by the constructor, sends a
 * GET, converts the response to a string and deserializes it with Newtonsoft.Json.
 */
using Newtonsoft.Json;
using NopSharp.Models;
using NortaLor;
using NortaLor.Models;
using System.Collections.Generic;

namespace NopSharp.Factories
{
    public class ProductsFactory
    {
        const string productsUrl = "/api/products";

        private readonly string _accessToken;
        private readonly string _serverUrl;

        public ProductsFactory(string accessToken, string serverUrl)
        {
            _accessToken = accessToken;
            _serverUrl = serverUrl;
        }

        public List<ProductModel> GetProducts()
        {
            ApiClient client = new ApiClient(_accessToken, _serverUrl);
            var response = client.Get(productsUrl);
            // The list reply is a root object wrapping a Products list, and only that list is
            // returned.
            var productsRootObject = JsonConvert.DeserializeObject<ProductsRootObject>(response.ToString());
            return productsRootObject.Products;
        }

        public ProductModel GetProduct(long id)
        {
            ApiClient client = new ApiClient(_accessToken, _serverUrl);
            var response = client.Get($"/api/products/{id}");
            var productsRootObject = JsonConvert.DeserializeObject<ProductsRootObject>(response.ToString());
            // A single product also arrives inside the root object's list, so the first element is
            // taken; an empty list throws here.
            return productsRootObject.Products[0];
        }

        public int GetProductsCount()
        {
            ApiClient client = new ApiClient(_accessToken, _serverUrl);
            var response = client.Get($"/api/products/count");
            // The count reply is deserialized straight to an int, with no wrapper object.
            return JsonConvert.DeserializeObject<int>(response.ToString());
        }

    }
}
