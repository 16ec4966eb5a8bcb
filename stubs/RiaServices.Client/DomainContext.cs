// Replacement for the WCF RIA Services client's domain context and its client over the web
// (System.ServiceModel.DomainServices.Client, .ApplicationServices, and System.ServiceModel.Web's WebGet).
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Windows;

namespace System.ServiceModel.DomainServices.Client
{
    public abstract class DomainContext : INotifyPropertyChanged
    {
        private readonly DomainClient domainClient;
        private EntityContainer entityContainer;
        private bool isLoading;

        protected DomainContext(DomainClient domainClient)
        {
            this.domainClient = domainClient;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public EntityContainer EntityContainer => entityContainer ??= CreateEntityContainer();

        public bool IsLoading
        {
            get => isLoading;
            private set
            {
                isLoading = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsLoading)));
            }
        }

        protected abstract EntityContainer CreateEntityContainer();

        protected void ValidateMethod(string methodName, IDictionary<string, object> parameters)
        {
            if (GetType().GetMethod(methodName) == null)
                throw new MissingMethodException(GetType().FullName, methodName);
        }

        /// <summary>
        /// In this stub the parameters and both flags are ignored and only the query name is kept;
        /// the RIA Services client keeps the parameters on the query and passes them to the
        /// service.
        /// </summary>
        protected EntityQuery<TEntity> CreateQuery<TEntity>(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable) where TEntity : Entity
        {
            return new EntityQuery<TEntity>(queryName);
        }

        /// <summary>Fetches the query's rows and merges them into their set by identity.</summary>
        public void Load<TEntity>(EntityQuery<TEntity> query) where TEntity : Entity
        {
            // Unlike the RIA Services client, whose Load is asynchronous and returns a
            // LoadOperation, this stub blocks until the rows have arrived and been merged.
            IsLoading = true;
            try
            {
                EntitySet<TEntity> entitySet = EntityContainer.GetEntitySet<TEntity>();
                foreach (TEntity entity in domainClient.Query(query).RootResults)
                    entitySet.Merge(entity);
            }
            finally
            {
                IsLoading = false;
            }
        }
    }

    public sealed class EntityQuery<TEntity> where TEntity : Entity
    {
        internal EntityQuery(string queryName)
        {
            QueryName = queryName;
        }

        public string QueryName { get; }
    }

    public sealed class QueryResult<T>
    {
        public IEnumerable<T> RootResults { get; set; }
    }

    public abstract class DomainClient
    {
        protected internal abstract QueryResult<TEntity> Query<TEntity>(EntityQuery<TEntity> query) where TEntity : Entity;
    }

    /// <summary>
    /// Runs a query of TContract as GET {service}/{query}; a relative service address resolves against
    /// the page the application was loaded from. The rows come as data-contract XML.
    /// </summary>
    public sealed class WebDomainClient<TContract> : DomainClient where TContract : class
    {
        private readonly Uri serviceUri;

        public WebDomainClient(Uri serviceUri)
        {
            this.serviceUri = serviceUri;
        }

        protected internal override QueryResult<TEntity> Query<TEntity>(EntityQuery<TEntity> query)
        {
            if (typeof(TContract).GetMethod("Begin" + query.QueryName) == null)
                throw new InvalidOperationException(typeof(TContract).Name + " has no operation " + query.QueryName);
            Uri address = serviceUri.IsAbsoluteUri ? serviceUri : new Uri(Application.Current.Host.Source, serviceUri);
            using HttpClient client = new HttpClient();
            using HttpResponseMessage response = client.Send(new HttpRequestMessage(HttpMethod.Get, address + "/" + query.QueryName)).EnsureSuccessStatusCode();
            DataContractSerializer serializer = new DataContractSerializer(typeof(List<TEntity>));
            return new QueryResult<TEntity> { RootResults = (List<TEntity>)serializer.ReadObject(response.Content.ReadAsStream()) };
        }
    }

    public sealed class DomainServiceFault
    {
    }
}

namespace System.ServiceModel.DomainServices.Client.ApplicationServices
{
    public abstract class WebContextBase
    {
        protected WebContextBase()
        {
            Current = this;
        }

        /// <summary>The WebContext created last; null when none is.</summary>
        public static WebContextBase Current { get; private set; }
    }
}

namespace System.ServiceModel.Web
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class WebGetAttribute : Attribute
    {
    }
}
