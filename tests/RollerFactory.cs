/*
 * Starts the application in memory against a fresh SQLite file for each factory instance, and
 * supplies HttpClient helpers that the page tests use to post modal forms and read list APIs. The
 * file sits in the temp folder under a name built from a new GUID, is wired in through the Default
 * connection string, and is deleted when the factory is disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Zalvotia.Ics.Roller.Tests;

/// <summary>
/// The host on a database file of its own.
/// </summary>
public class RollerFactory : WebApplicationFactory<Program>
{
    private readonly string _database = Path.Combine(Path.GetTempPath(), $"roller-{Guid.NewGuid():N}.db");

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        // Pooling is turned off so that no pooled connection keeps the file open after the host
        // stops.
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={_database};Pooling=false");
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        // Runs after base.Dispose, so the host has already shut down before the file is removed.
        File.Delete(_database);
    }
}

public static class PageClient
{
    /// <summary>
    /// Opens a modal page and posts its form with the antiforgery token it carries.
    /// </summary>
    public static async Task<HttpResponseMessage> PostModalAsync(this HttpClient client, string url, params (string Name, string Value)[] fields)
    {
        var page = await client.GetStringAsync(url);
        // The token is read from the hidden input of the page at the same URL that is then posted,
        // so the GET must come before the post.
        var token = Regex.Match(page, "__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
        return await client.PostAsync(url, new FormUrlEncodedContent(fields.Append(("__RequestVerificationToken", token))
            .Select(field => new KeyValuePair<string, string>(field.Item1, field.Item2))));
    }

    /// <summary>
    /// List endpoints wrap their results in an object whose items property holds the array; this
    /// returns that array's elements.
    /// </summary>
    public static async Task<JsonElement[]> GetItemsAsync(this HttpClient client, string url) =>
        (await client.GetFromJsonAsync<JsonElement>(url)).GetProperty("items").EnumerateArray().ToArray();
}
