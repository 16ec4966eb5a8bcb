// The site's start: the Northwind database from the setting ConnectionStrings:NorthwindEntities, the
// domain services mapped, listening where --urls says.
using DDSDemo.Web;
using Microsoft.AspNetCore.Builder;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System.ServiceModel.DomainServices.Hosting;

WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
builder.Services.AddDbContext<NorthwindEntities>(options =>
    options.UseSqlite(builder.Configuration.GetConnectionString("NorthwindEntities") ?? "Data Source=Northwind.db"));
WebApplication app = builder.Build();
app.MapDomainServices();
app.Run();
