using Newtonsoft.Json;
using NortaLor.Models;
using System.Collections.Generic;

namespace NopSharp.Models
{
    /// <summary>
    /// Wrapper matching the top-level JSON object that holds the "products" array.
    /// </summary>
    public class ProductsRootObject
    {
        [JsonProperty("products")]
        public List<ProductModel> Products { get; set; }
    }
}
