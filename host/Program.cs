/*
 * Builds the web host: it registers RollerHostModule and its dependent modules, starts the ABP
 * application on the built provider, sets up the request pipeline and then serves requests.
 */
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Volo.Abp;
using Volo.Abp.AspNetCore.ExceptionHandling;
using Zalvotia.Ics.Roller.Host;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<RollerHostModule>();
var app = builder.Build();
// Must run after Build and before Run, because it runs each module's OnApplicationInitialization,
// including the schema creation in RollerHttpApiModule.
app.Services.GetRequiredService<IAbpApplicationWithExternalServiceProvider>().Initialize(app.Services);

// Registered first so that exceptions thrown by any later middleware go through ABP's error
// handling.
app.UseMiddleware<AbpExceptionHandlingMiddleware>();
app.UseStaticFiles();
var libs = Path.Combine(app.Environment.ContentRootPath, "node_modules");
// node_modules is served under /libs only if the folder exists at startup.
if (Directory.Exists(libs))
{
    app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(libs), RequestPath = "/libs" });
}

app.UseRouting();
app.UseAuthentication();
app.UseAuthorization();
app.MapRazorPages();
app.MapControllers();
app.MapGet("/", () => Results.Redirect("/Roller/Home"));
app.Run();

public partial class Program;
