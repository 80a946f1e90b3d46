/*
 * Takes the server URL and token from the first two arguments, with local defaults. It prints the
 * orders of one date range, then the first order's products and activities.
 */
using System;
using System.Collections.Generic;
using NortaLor.Factories;

// Lists the orders of the web-shop stand-in (stubs/WebShop) through NortaLor, then one order in full.
class Program
{
    static void Main(string[] args)
    {
        string server = args.Length > 0 ? args[0] : "http://127.0.0.1:5080";
        string token = args.Length > 1 ? args[1] : "webshop-token";
        var factory = new OrdersFactory(token, server);
        var orders = factory.GetOrdersByDate(new Dictionary<string, string> { { "from", "2026-01-01" }, { "to", "2026-12-31" } });
        foreach (var order in orders)
            Console.WriteLine($"{order.Id}\t{order.AddedAt}\t{order.Total}\t{order.StateName}\t{order.CustomerName}");
        // Throws if the range holds no orders. The order Id is a string, so it is parsed to an int
        // for GetOrder.
        var first = factory.GetOrder(int.Parse(orders[0].Id));
        Console.WriteLine($"Order {first.Id}: {first.Total}");
        foreach (var product in first.Products)
            Console.WriteLine($"  {product.Quantity} x {product.Name} = {product.Total}");
        foreach (var activity in first.Activities)
            Console.WriteLine($"  {activity.FormattedDate} {activity.Message}");
    }
}
