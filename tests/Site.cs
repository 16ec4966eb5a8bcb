/*
 * Starts DDSDemo.Web.dll under dotnet, pointing its NorthwindEntities connection string at a
 * temporary SQLite file built from Northwind.sql, and waits until the site answers. Tests change
 * the rows with SetProducts, which writes straight to the file the site reads. Dispose kills the
 * process and deletes the file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading;
using Microsoft.Data.Sqlite;

/// <summary>
/// The site as its own process on a free loopback port, over a temporary database made from Northwind.sql.
/// </summary>
public sealed class Site : IDisposable
{
    private readonly string database = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
    private readonly Process process;

    public Site()
    {
        // The schema and data must exist before the site starts and serves queries.
        Execute(File.ReadAllText("Northwind.sql"));
        Address = new Uri("http://127.0.0.1:" + AppTests.FreePort() + "/");
        process = Process.Start(new ProcessStartInfo("dotnet")
        {
            ArgumentList = { "DDSDemo.Web.dll", "--urls", Address.ToString(), "--ConnectionStrings:NorthwindEntities=Data Source=" + database, "--Logging:LogLevel:Default=Warning" },
        });
        using HttpClient client = new HttpClient();
        // Tries every 200 ms; any HTTP answer, even a 404, ends the wait. The first 100 failures
        // are caught, and the 101st, after about 20 seconds, escapes the constructor.
        for (int tries = 0; ; tries++)
        {
            try
            {
                client.GetAsync(Address).Wait();
                return;
            }
            catch (AggregateException) when (tries < 100)
            {
                Thread.Sleep(200);
            }
        }
    }

    public Uri Address { get; }

    /// <summary>Empties the Products table, then adds the named products in order, priced 1, 2, 3…</summary>
    public void SetProducts(params string[] names)
    {
        Execute("DELETE FROM Products");
        for (int i = 0; i < names.Length; i++)
            Execute("INSERT INTO Products (ProductName, UnitPrice) VALUES ($name, $price)", ("$name", names[i]), ("$price", i + 1));
    }

    private void Execute(string sql, params (string Name, object Value)[] parameters)
    {
        using SqliteConnection connection = new SqliteConnection("Data Source=" + database + ";Pooling=False");
        connection.Open();
        using SqliteCommand command = new SqliteCommand(sql, connection);
        foreach ((string name, object value) in parameters)
            command.Parameters.AddWithValue(name, value);
        command.ExecuteNonQuery();
    }

    public void Dispose()
    {
        process.Kill();
        process.WaitForExit();
        File.Delete(database);
    }
}
