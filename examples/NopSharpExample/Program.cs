/*
 * Takes the server URL and token from the first two arguments, falling back to local defaults. It
 * then asks the factory for the product count, the full list and product 2.
 */
using System;
using NopSharp.Factories;

// Lists the products of the web-shop stand-in (stubs/WebShop) through NopSharp.
class Program
{
    static void Main(string[] args)
    {
        string server = args.Length > 0 ? args[0] : "http://127.0.0.1:5080";
        string token = args.Length > 1 ? args[1] : "webshop-token";
        var factory = new ProductsFactory(token, server);
        Console.WriteLine("Products: " + factory.GetProductsCount());
        foreach (var product in factory.GetProducts())
            Console.WriteLine($"{product.Id}\t{product.Sku}\t{product.Price}\t{product.Name}");
        Console.WriteLine("Product 2: " + factory.GetProduct(2).Name);
    }
}
