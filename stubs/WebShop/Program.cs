// Stand-in for the two web-shop REST APIs that NopSharp (products) and NortaLor (orders) call.
// It answers on 127.0.0.1 from the products and orders of a JSON data file read at start;
// every answer is computed from that file. Settings: appsettings.json (Port, Token, DataFile).
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;

var settings = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "appsettings.json")));
int port = args.Length > 0 ? int.Parse(args[0]) : (int)settings["Port"];
string token = (string)settings["Token"];
var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, (string)settings["DataFile"])));
var products = data["products"].AsArray();
var orders = data["orders"].AsArray();

var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/");
listener.Start();
Console.WriteLine($"WebShop stand-in listening on http://127.0.0.1:{port}/");
while (true)
{
    var context = listener.GetContext();
    try { Answer(context); }
    catch (Exception ex) { Send(context, 500, new JsonObject { ["error"] = ex.Message }); }
}

void Answer(HttpListenerContext context)
{
    var request = context.Request;
    string path = request.Url.AbsolutePath.TrimEnd('/');
    var form = new Dictionary<string, string>();
    if (request.HasEntityBody)
    {
        string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
        foreach (var pair in body.Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            var kv = pair.Split('=', 2);
            form[WebUtility.UrlDecode(kv[0])] = kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : "";
        }
    }
    string bearer = request.Headers["Authorization"];
    bool authorized = bearer == "Bearer " + token || (form.TryGetValue("token", out var t) && t == token);
    if (!authorized)
    {
        Send(context, 401, new JsonObject { ["error"] = "invalid token" });
        return;
    }

    if (request.HttpMethod == "GET" && path == "/api/products")
        Send(context, 200, new JsonObject { ["products"] = new JsonArray(products.Select(p => p.DeepClone()).ToArray()) });
    else if (request.HttpMethod == "GET" && path == "/api/products/count")
        Send(context, 200, JsonValue.Create(products.Count));
    else if (request.HttpMethod == "GET" && path.StartsWith("/api/products/"))
    {
        var product = products.FirstOrDefault(p => (string)p["id"] == path.Substring("/api/products/".Length));
        if (product == null)
            Send(context, 404, new JsonObject { ["error"] = "product not found" });
        else
            Send(context, 200, new JsonObject { ["products"] = new JsonArray(product.DeepClone()) });
    }
    else if (request.HttpMethod == "POST" && path == "/get_nortalor_orders_by_date")
    {
        DateTime from = form.TryGetValue("from", out var f) ? DateTime.Parse(f, CultureInfo.InvariantCulture) : DateTime.MinValue;
        DateTime to = form.TryGetValue("to", out var u) ? DateTime.Parse(u, CultureInfo.InvariantCulture) : DateTime.MaxValue;
        var list = new JsonArray();
        foreach (var order in orders)
        {
            var added = DateTime.Parse((string)order["added_at"], CultureInfo.InvariantCulture).Date;
            if (added < from.Date || added > to.Date)
                continue;
            var full = FullOrder(order);
            list.Add(new JsonObject
            {
                ["id"] = (string)full["id"],
                ["payment_method"] = (string)full["payment_method"],
                ["added_at"] = (string)full["added_at"],
                ["total"] = ((decimal)full["total"]).ToString(CultureInfo.InvariantCulture),
                ["deleted"] = (string)full["deleted"] ?? "0",
                ["state_name"] = (string)full["state_name"],
                ["state_color"] = (string)full["state_color"],
                ["customer_name"] = (string)full["customer_name"],
            });
        }
        Send(context, 200, new JsonObject { ["orders"] = list });
    }
    else if (request.HttpMethod == "POST" && path == "/get_nortalor_order_by_id")
    {
        var order = orders.FirstOrDefault(o => form.TryGetValue("id", out var id) && (string)o["id"] == id);
        if (order == null)
            Send(context, 404, new JsonObject { ["error"] = "order not found" });
        else
            Send(context, 200, FullOrder(order));
    }
    else
        Send(context, 404, new JsonObject { ["error"] = "not found" });
}

// An order of the data file names its lines by product_id and quantity; the lines and totals come
// from the products' prices.
JsonObject FullOrder(JsonNode order)
{
    var full = order.DeepClone().AsObject();
    var lines = new JsonArray();
    decimal sum = 0;
    int n = 0;
    foreach (var line in order["products"]?.AsArray() ?? new JsonArray())
    {
        var product = products.First(p => (string)p["id"] == (string)line["product_id"]);
        decimal price = (decimal)product["price"];
        int quantity = int.Parse((string)line["quantity"]);
        var item = product.DeepClone().AsObject();
        item["id"] = $"{order["id"]}-{++n}";
        item["order_id"] = (string)order["id"];
        item["product_id"] = (string)line["product_id"];
        item["quantity"] = quantity.ToString();
        item["total"] = price * quantity;
        lines.Add(item);
        sum += price * quantity;
    }
    full["products"] = lines;
    full["total_products"] = sum;
    full["total"] = sum + ((decimal?)order["total_shipping"] ?? 0) - ((decimal?)order["total_discounts"] ?? 0);
    full["activities"] = order["activities"]?.DeepClone() ?? new JsonArray();
    return full;
}

void Send(HttpListenerContext context, int status, JsonNode body)
{
    var bytes = Encoding.UTF8.GetBytes(body.ToJsonString());
    context.Response.StatusCode = status;
    context.Response.ContentType = "application/json; charset=utf-8";
    context.Response.ContentLength64 = bytes.Length;
    context.Response.OutputStream.Write(bytes);
    context.Response.Close();
}
