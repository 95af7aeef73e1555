/*
 * xUnit tests that fix the observable behaviour of the library's extension methods and small
 * entities. They cover random keys, storage unit conversion, CSS class lookups, notifications,
 * JSON-driven sorting and paging of IQueryable sources, deep cloning of cyclic graphs, date, money
 * and text formatting, an encrypt/decrypt round trip, file extension checks and service response
 * defaults. Expected strings assume the invariant culture, which every test instance sets before
 * it runs.
 */
using System.Globalization;
using Pelremex.Entities.Basic.Enums;
using Pelremex.Entities.Basic.Response;
using Pelremex.Entities.Basic.Static;
using Pelremex.Entities.Basic.Static.Extensions;
using Pelremex.Entities.Basic.Static.Notification;
using Pelremex.Entities.Basic.UI;
using Pelremex.Entities.Basic.UI.Grid;
using Xunit;

namespace Pelremex.Entities.Basic.Tests;

public class EntitiesAndExtensionsTests
{
    /// <summary>
    /// xUnit builds a fresh instance for each test, so this runs before every test and keeps "$"
    /// and MM/dd/yyyy expectations independent of the host culture.
    /// </summary>
    public EntitiesAndExtensionsTests() => CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

    public class Row
    {
        public string Name { get; set; }
        public int Age { get; set; }
    }

    /// <summary>
    /// Graph node that mixes a self-typed reference, a list, a value matrix and a reference matrix,
    /// so the clone tests reach every shape the cloner must copy.
    /// </summary>
    public class Node
    {
        public string Name;
        public Node Next;
        public List<Node> Children = new();
        public int[,] Grid = { { 1, 2 }, { 3, 4 } };
        public Node[,] Pairs;
        /// <summary>
        /// Hashing by Name throws for a nameless node, so the nameless ring case below can only
        /// pass if the cloner tracks visited objects without calling this override.
        /// </summary>
        public override int GetHashCode() => Name.GetHashCode();
    }

    [Fact]
    public void RandomKeyHasLengthLettersAndDigitsAndChanges()
    {
        // Two 24-character keys are expected to differ, which rests on randomness rather than on
        // any guarantee.
        string key = 24.GenerateRandomKey();
        Assert.Matches("^[A-Za-z0-9]{24}$", key);
        Assert.NotEqual(key, 24.GenerateRandomKey());
    }

    /// <summary>
    /// Each unit is 1024 times the previous one, a 10-bit shift, so 3 PB is 3 &lt;&lt; 50 and still
    /// fits in a long.
    /// </summary>
    [Theory]
    [InlineData(TypeStorage.Byte, 3L)]
    [InlineData(TypeStorage.Kilobyte, 3L << 10)]
    [InlineData(TypeStorage.Megabyte, 3L << 20)]
    [InlineData(TypeStorage.Gigabyte, 3L << 30)]
    [InlineData(TypeStorage.Terabyte, 3L << 40)]
    [InlineData(TypeStorage.Petabyte, 3L << 50)]
    public void StorageSizesConvertToBytes(TypeStorage unit, long bytes)
    {
        Assert.Equal(bytes, 3L.ConvertToBytes(unit));
    }

    [Fact]
    public void BytesToMegabytesRoundAndUndefinedUnitThrows()
    {
        // 1,650,000 / 1,048,576 ≈ 1.5736, so a megabyte here is 2^20 bytes and the result keeps
        // two decimals.
        Assert.Equal(1.57, 1650000L.ConvertByteToMB());
        // Zero is not accepted as a unit and is rejected with ArgumentException.
        Assert.Throws<ArgumentException>(() => 1L.ConvertToBytes((TypeStorage)0));
    }

    [Fact]
    public void IconCatalogueHoldsPelremexClasses()
    {
        string[] icons = AuxiliarIcon.GetOnlyClassIconArray();
        Assert.Contains("pelremex-search", icons);
        Assert.All(icons, icon => Assert.StartsWith("pelremex-", icon));
    }

    [Fact]
    public void ComponentCssClasses()
    {
        Assert.Equal("Submit", ButtonType.Submit.GetButtonType());
        Assert.Equal("pelremex-button-dark-outline", PelremexStyle.Black.GetButtonStyle(true));
        Assert.Equal("pelremex-button-base", PelremexStyle.Base.GetButtonStyle());
        Assert.Equal("box-red", PelremexStyle.Red.GetBoxStyle());
        // Theme classes end in a space; true picks the white mode and the default picks dark.
        Assert.Equal("blue-white-mode ", PelremexTheme.Blue.GetThemeStyle(true));
        Assert.Equal("green-dark-mode ", PelremexTheme.Green.GetThemeStyle());
        Assert.Equal("m-full", PelremexWidth.Full.GetClassCSSPelremexWidth());
        Assert.Equal("m-middle", PelremexWidth.Middle.GetClassCSSPelremexWidth());
    }

    [Fact]
    public void NotificationsCarryStyleForColourAndOutline()
    {
        Notification success = "Guardado".NotificationSuccess();
        Assert.Equal("Guardado", success.Message);
        Assert.Equal("pelremex-notification-green-outline", success.Style);
        Assert.Equal("pelremex-notification-red", "x".NotificationError(outline: false).Style);
        Assert.Equal("pelremex-notification-orange-outline", "x".NotificationWarning().Style);
        Assert.Equal("pelremex-notification-blue-outline", "x".NotificationInfo().Style);
        Assert.Equal("pelremex-notification-white-outline", "x".NotificationNone().Style);
        // A null message becomes "", and the result takes the base style instead of the class
        // string passed in.
        Notification empty = ((string)null).NotificationBase("pelremex-ok", false, 3);
        Assert.Equal("", empty.Message);
        Assert.Equal("pelremex-notification-base", empty.Style);
    }

    private static IQueryable<Row> Rows() => new[]
    {
        new Row { Name = "Carla", Age = 30 }, new Row { Name = "Ana", Age = 25 },
        new Row { Name = "Eva", Age = 41 }, new Row { Name = "Beto", Age = 19 }, new Row { Name = "Dora", Age = 33 }
    }.AsQueryable();

    [Fact]
    public void GridSortsByJsonColumnAndPages()
    {
        // Descending by age gives Eva, Dora, Carla, Ana, Beto; pages are 1-based, so page 2 of
        // size 2 is Carla and Ana.
        var page = Rows().SortList("{\"ColumnSort\":\"Age\",\"SortDirection\":2}").Paginate(new GridInfo { Page = 2, PageSize = 2 });
        Assert.Equal(new[] { "Carla", "Ana" }, page.Select(r => r.Name));
        var ascending = Rows().SortList("{\"ColumnSort\":\"Name\",\"SortDirection\":1}");
        Assert.Equal(new[] { "Ana", "Beto", "Carla", "Dora", "Eva" }, ascending.Select(r => r.Name));
        // The sort replaces the earlier age order rather than adding to it: sorting by age then
        // name would start with Beto and Ana, but the result starts with Eva and Dora.
        var resorted = Rows().OrderBy(r => r.Age).SortList("{\"ColumnSort\":\"Name\",\"SortDirection\":2}");
        Assert.Equal(new[] { "Eva", "Dora" }, resorted.Paginate(new GridInfo { Page = 1, PageSize = 2 }).Select(r => r.Name));
        // The key is a plain property read, which a database query provider can translate
        Assert.All(new[] { ascending.Expression, resorted.Expression }, e => Assert.Contains("x => Convert(x.Name, Object)", e.ToString()));
    }

    [Fact]
    public void GridWithoutSortKeepsOrderAndUnknownColumnThrows()
    {
        // A null or empty sort string returns the source as is, including any ordering it already
        // has.
        Assert.Equal(Rows().Select(r => r.Name), Rows().SortList(null).Select(r => r.Name));
        Assert.Equal(new[] { 19, 25 }, Rows().OrderBy(r => r.Age).SortList("").Take(2).Select(r => r.Age));
        // An unknown column fails with an ArgumentException whose message names that column.
        var error = Assert.Throws<ArgumentException>(() => Rows().SortList("{\"ColumnSort\":\"Salary\",\"SortDirection\":1}"));
        Assert.Contains("Salary", error.Message);
    }

    [Fact]
    public void DeepCloneSharesNoObjectAndKeepsCycles()
    {
        var a = new Node { Name = "a" };
        var b = new Node { Name = "b", Next = a };
        a.Next = b;
        a.Children.Add(b);
        a.Pairs = new[,] { { b, a }, { a, b } };
        // a and b point at each other, so the copy must map each original to a single new node to
        // keep the cycle.
        Node copy = a.DeepClone();
        Assert.NotSame(a, copy);
        Assert.NotSame(b, copy.Next);
        Assert.Same(copy, copy.Next.Next);
        Assert.Same(copy.Next, copy.Children[0]);
        // The matrix is enumerated row by row: {b, a}, {a, b} maps to copy.Next, copy, copy,
        // copy.Next.
        Assert.Equal(new[] { copy.Next, copy, copy, copy.Next }, copy.Pairs.Cast<Node>());
        Assert.NotSame(a.Children, copy.Children);
        Assert.NotSame(a.Grid, copy.Grid);
        Assert.Equal(a.Grid, copy.Grid);
        var ring = new Node[1, 1];
        ring[0, 0] = new Node { Pairs = ring };
        // Here the root is an array that its own element points back to, so the clone's element
        // must point at the new array.
        var ringCopy = ring.DeepClone();
        Assert.Same(ringCopy, ringCopy[0, 0].Pairs);
    }

    [Fact]
    public void DatesAsText()
    {
        var date = new DateTime(2024, 3, 5, 14, 7, 0, DateTimeKind.Utc);
        Assert.Equal("03/05/2024 14:07:00", date.DateString());
        Assert.Equal("03/05/2024", date.DateString(1));
        // Format 1 drops the time and format 2 uses a 12-hour clock with AM/PM.
        Assert.Equal("03/05/2024 02:07 PM", date.DateString(2));
        Assert.Equal("2024-03-05", date.DateString(0, "yyyy-MM-dd"));
        Assert.Equal(date.ToLocalTime().ToString("yyyy-MM-dd HH:mm"), date.DateStringLocalTime(0, "yyyy-MM-dd HH:mm"));
        DateTimeOffset? offset = new DateTimeOffset(2024, 3, 5, 14, 7, 0, TimeSpan.FromHours(2));
        // 14:07 at +02:00 is 12:07 UTC, hence two hours are taken off before converting to local
        // time.
        Assert.Equal(date.AddHours(-2).ToLocalTime().ToString("yyyy-MM-dd HH:mm"), offset.DateStringLocalTime(0, "yyyy-MM-dd HH:mm"));
        Assert.Null(((DateTime?)null).DateString());
        Assert.Null(((DateTimeOffset?)null).DateStringLocalTime());
    }

    [Fact]
    public void MoneyAndPercentages()
    {
        // 12.5% of 1 is 0.125, which comes back as 0.12.
        Assert.Equal(0.12m, 1m.GetPartToTotal_Percent(12.5f));
        Assert.Equal(30.00m, 200m.GetPartToTotal_Percent(15));
        Assert.Equal("$1,234,567.50", 1234567.5m.ToStringMoney());
        Assert.Equal("$0.25 MXN", 0.25m.ToStringMoney("MXN"));
        Assert.Equal("$1,234.50 USD", 1234.5f.ToStringMoney("USD"));
        // The receiver is the total and the argument the part, so 1 of 3 gives 33.33.
        Assert.Equal(33.33f, 3.Get_Percent(1));
    }

    [Fact]
    public void TextCleanUp()
    {
        Assert.Equal("Hola mundo", "<p>Hola <b>mundo</b></p>".RemoveHtmlTags());
        Assert.Equal("<b>x</b>", "<b>x</b>".RemoveHtmlTags(false));
        // With both flags, Ñ loses its tilde and the text is upper-cased; by default ñ is kept
        // while other accents are dropped.
        Assert.Equal("NANDU ANGEL", "Ñandú Ángel".NormalizeText(true, true));
        Assert.Equal("ñandu", "ñandú".NormalizeText());
        Assert.Equal("", ((string)null).NormalizeText());
        Assert.Equal("abc", " a b\tc ".RemoveAllSpaces());
        Assert.Equal("a b", "  a    b ".RemoveDoubleSpaces());
        Assert.Equal("Juan Pérez", "  juan   PÉREZ ".FormatName());
        Assert.Equal("Hola", "hOLA".FirstCharToUpper());
        Assert.Equal("", ((string)null).FirstCharToUpper());
        // Hyphens are ignored; ten digits group as (3) 3 4, a twelve-digit "52…" number gets a
        // "+52" prefix, and six digits split as 2 and 4.
        Assert.Equal("(551) 234 5678", "55-1234-5678".FormatPhoneNumber());
        Assert.Equal("+52 (551) 234 5678", "525512345678".FormatPhoneNumber());
        Assert.Equal("12 3456", "123456".FormatPhoneNumber());
        Assert.Null(((string)null).FormatPhoneNumber());
        Assert.Equal("a, b, c", new List<string> { "a", "b", "c" }.ConcatenateString());
        Assert.Equal("", ((List<string>)null).ConcatenateString());
    }

    [Fact]
    public void EncryptDecryptRoundTrip()
    {
        string cipher = "Hola, Ñandú 123".Encrypt("clave");
        Assert.NotEqual("Hola, Ñandú 123", cipher);
        Assert.Equal("Hola, Ñandú 123", cipher.Decrypt("clave"));
        // An empty key leaves the text unencrypted, and text that is not a valid cipher decrypts
        // to "" rather than throwing.
        Assert.Equal("texto", "texto".Encrypt(""));
        Assert.Equal("", "esto no es cifrado".Decrypt("clave"));
    }

    [Fact]
    public void FileExtensions()
    {
        // The extension check ignores case, a null list allows any file, and only the last
        // extension is taken.
        Assert.True("Reporte.PDF".ValidateFileExtensions(new List<string> { ".pdf", ".docx" }));
        Assert.False("virus.exe".ValidateFileExtensions(new List<string> { ".pdf" }));
        Assert.True("virus.exe".ValidateFileExtensions(null));
        Assert.Equal(".gz", "backup.tar.gz".GetExtensions());
    }

    [Fact]
    public void ServiceResponseDefaultsAndIcon()
    {
        var response = new PelremexResponse<int> { ResponseObject = 7 };
        // A new response defaults to code 200, message "Ok" and status true, and the icon follows
        // Status.
        Assert.Equal((200, "Ok", true, "success"), (response.Code, response.Message, response.Status, response.IconByStatus));
        Assert.Equal("error", new PelremexResponse { Status = false }.IconByStatus);
    }
}
