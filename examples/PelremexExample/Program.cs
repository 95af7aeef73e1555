/*
 * Builds a small in-memory product list and asks the grid helpers for the first page of two rows,
 * sorted by a JSON sort description. It wraps that page and the full row count in a grid response,
 * then prints each row with its name cleaned, its price as money and its date as text. It ends by
 * printing a success notification and a 16% share of the first row's price.
 */
using System.Globalization;
using Pelremex.Entities.Basic.Response;
using Pelremex.Entities.Basic.Static.Extensions;
using Pelremex.Entities.Basic.Static.Notification;
using Pelremex.Entities.Basic.UI.Grid;

// Makes the money and date text match the tests' invariant-culture expectations on any machine,
// such as "$" and "03/05/2024".
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

var products = new[]
{
    new Product("  cuaderno   RAYADO ", 35.5m, new DateTime(2024, 3, 5)),
    new Product("lápiz <b>HB</b>", 8m, new DateTime(2024, 1, 20)),
    new Product("goma blanca", 6.25m, new DateTime(2023, 11, 2)),
    new Product("mochila escolar", 749.9m, new DateTime(2024, 2, 14)),
}.AsQueryable();

// El grid pide la primera pagina de 2 filas, ordenada por precio de mayor a menor
var gridInfo = new GridInfo { Page = 1, PageSize = 2 };
// SortDirection 2 sorts descending and 1 ascending, so the page holds the mochila (749.9) and then
// the cuaderno (35.5).
string sortJson = "{\"ColumnSort\":\"Price\",\"SortDirection\":2}";
// TotalItems counts all four products before paging, while PageItems holds only the two sorted
// rows of page 1.
var response = new GridResponse<Product>
{
    GridInfo = gridInfo,
    PelremexPaginatedResponse = new PelremexPaginatedResponse<Product>
    {
        TotalItems = products.Count(),
        PageItems = products.SortList(sortJson).Paginate(gridInfo).ToList()
    }
};

Console.WriteLine($"Page {gridInfo.Page} of {response.PelremexPaginatedResponse.TotalItems} rows, sorted by {sortJson}:");
// Tags are stripped before FormatName, so "lápiz <b>HB</b>" is title-cased as plain words;
// DateString(1) prints the date without the time.
foreach (var product in response.PelremexPaginatedResponse.PageItems)
    Console.WriteLine($"  {product.Name.RemoveHtmlTags().FormatName(),-16} {product.Price.ToStringMoney("MXN"),14}  {product.Added.DateString(1)}");

var notification = "Productos cargados".NotificationSuccess();
Console.WriteLine($"Notification: {notification.Message} ({notification.Style})");
// The first row is the mochila, so 16% of 749.9 is 119.984, which is printed as $119.98.
Console.WriteLine($"Tax (16%) on the first row: {response.PelremexPaginatedResponse.PageItems.First().Price.GetPartToTotal_Percent(16).ToStringMoney()}");

record Product(string Name, decimal Price, DateTime Added);
