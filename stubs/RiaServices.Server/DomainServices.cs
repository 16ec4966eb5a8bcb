// Replacement for the WCF RIA Services server (System.ServiceModel.DomainServices.Server, .Hosting and
// .EntityFramework): domain services open to the client, served as GET {site}/{service}.svc/{query},
// the service named by its type's full name with dots as dashes, the rows as data-contract XML.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel.DomainServices.Server;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;

namespace System.ServiceModel.DomainServices.Server
{
    public abstract class DomainService
    {
        internal IServiceProvider ServiceContext { get; set; }
    }
}

namespace System.ServiceModel.DomainServices.EntityFramework
{
    public abstract class LinqToEntitiesDomainService<TContext> : DomainService where TContext : class
    {
        /// <summary>
        /// Here the context is taken from the request's services, whereas the real
        /// LinqToEntitiesDomainService creates its own context through CreateObjectContext.
        /// </summary>
        protected TContext ObjectContext => ServiceContext.GetRequiredService<TContext>();
    }
}

namespace System.ServiceModel.DomainServices.Hosting
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EnableClientAccessAttribute : Attribute
    {
    }

    public static class DomainServiceEndpoints
    {
        /// <summary>
        /// Maps the [EnableClientAccess] domain services of the site; an unknown service or query answers 404.
        /// </summary>
        public static void MapDomainServices(this IEndpointRouteBuilder endpoints)
        {
            Dictionary<string, Type> services = Assembly.GetEntryAssembly().GetTypes()
                .Where(type => type.IsSubclassOf(typeof(DomainService)) && type.IsDefined(typeof(EnableClientAccessAttribute)))
                .ToDictionary(type => type.FullName.Replace('.', '-'));
            // This stub serves only parameterless queries over GET; the real hosting also serves
            // invoke operations and submits.
            endpoints.MapGet("/{service}.svc/{query}", (string service, string query, HttpContext context) =>
            {
                MethodInfo method = services.GetValueOrDefault(service)?.GetMethod(query, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (method == null || !method.ReturnType.IsGenericType)
                    return Results.NotFound();
                DomainService domainService = (DomainService)ActivatorUtilities.CreateInstance(context.RequestServices, method.DeclaringType);
                domainService.ServiceContext = context.RequestServices;
                IList rows = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(method.ReturnType.GenericTypeArguments));
                foreach (object row in (IEnumerable)method.Invoke(domainService, null))
                    rows.Add(row);
                MemoryStream body = new MemoryStream();
                new DataContractSerializer(rows.GetType()).WriteObject(body, rows);
                return Results.Bytes(body.ToArray(), "application/xml");
            });
        }
    }
}
