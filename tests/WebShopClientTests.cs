/*
 * These tests call two client libraries' factories on a shop server at a fixed local port with a
 * fixed token. They check that products are listed, counted and fetched by id. They check that
 * orders are filtered by a date range and that one order's lines and activities are read. They
 * also check that no request is sent when date parameters are missing, and that a wrong token ends
 * in a 401 response.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using NopSharp.Factories;
using NortaLor.Factories;
using Xunit;

// NopSharp and NortaLor against the web-shop stand-in (stubs/WebShop/run.sh, data.json).
public class WebShopClientTests
{
    const string Server = "http://127.0.0.1:5080";
    const string Token = "webshop-token";

    [Fact]
    public void ProductsAreListedCountedAndFoundById()
    {
        var factory = new ProductsFactory(Token, Server);
        var products = factory.GetProducts();
        Assert.Equal(new[] { "NB-100", "PN-200", "FL-300" }, products.Select(p => p.Sku));
        // The count call must agree with the length of the full list.
        Assert.Equal(products.Count, factory.GetProductsCount());
        var product = factory.GetProduct(2);
        Assert.Equal("PN-200", product.Sku);
        Assert.Equal(12000m, product.Price);
    }

    [Fact]
    public void OrdersByDateKeepOnlyTheRange()
    {
        var orders = new OrdersFactory(Token, Server).GetOrdersByDate(
            new Dictionary<string, string> { { "from", "2026-11-01" }, { "to", "2026-11-30" } });
        Assert.Equal(new[] { "101", "102" }, orders.Select(o => o.Id));
        // The date list returns Total as text, while a single order returns decimals.
        Assert.Equal("170000", orders[0].Total);
    }

    [Fact]
    public void OrderByIdHasItsProductsAndActivities()
    {
        var order = new OrdersFactory(Token, Server).GetOrder(101);
        Assert.Equal("101", order.Id);
        Assert.Equal(new[] { "NB-100", "PN-200" }, order.Products.Select(p => p.Sku));
        Assert.Equal(90000m, order.Products[0].Total);
        Assert.Equal(170000m, order.Total);
        Assert.Equal(2, order.Activities.Count);
        // Order 103 is used here for its total excluding tax.
        Assert.Equal(165137.61m, new OrdersFactory(Token, Server).GetOrder(103).TotalProductsExcludeTax);
    }

    [Fact]
    public void OrdersByDateWithoutParametersSendsNothing()
    {
        // Nothing listens on port 1: a request would throw.
        Assert.Null(new OrdersFactory(Token, "http://127.0.0.1:1").GetOrdersByDate(null));
    }

    [Fact]
    public void WrongTokenIsRefused()
    {
        // The WebException carries the HTTP response, which is cast to read its status code.
        var products = Assert.Throws<WebException>(() => new ProductsFactory("wrong", Server).GetProducts());
        Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)products.Response).StatusCode);
        var orders = Assert.Throws<WebException>(() => new OrdersFactory("wrong", Server).GetOrder(101));
        Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)orders.Response).StatusCode);
    }
}
