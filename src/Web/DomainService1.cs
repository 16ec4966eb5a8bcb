namespace DDSDemo.Web
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    
    
    /// <summary>
    /// Represents the DomainContext corresponding to 'DomainService1'.
    /// </summary>
    public sealed class DomainService1 : DomainContext
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DomainService1"/> class.
        /// </summary>
        public DomainService1() : 
                this(new WebDomainClient<DomainService1.IDomainService1Contract>(new System.Uri("DDSDemo-Web-DomainService1.svc", System.UriKind.Relative)))
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DomainService1"/> class.
        /// </summary>
        /// <param name="serviceUri">The URI of the Domain Service.</param>
        public DomainService1(System.Uri serviceUri) : 
                this(new WebDomainClient<DomainService1.IDomainService1Contract>(serviceUri))
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DomainService1"/> class.
        /// </summary>
        /// <param name="domainClient">The DomainClient instance to use for this
        ///  context.</param>
        public DomainService1(System.ServiceModel.DomainServices.Client.DomainClient domainClient) : 
                base(domainClient)
        {
        }

        /// <summary>
        /// Gets the set of <see cref="Product"/> entities that have been loaded
        /// into this <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<Product> Products
        {
            // Returns the client-side cache of products, filled by loads; it is empty until a
            // GetProductsQuery load completes.
            get
            {
                return base.EntityContainer.GetEntitySet<Product>();
            }
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{Product}"/> to query <see cref="Product"/>
        /// entities.
        /// </summary>
        /// <returns>A new <see cref="EntityQuery{Product}"/> instance.</returns>
        public EntityQuery<Product> GetProductsQuery()
        {
            // Confirms the query method is valid on this context before the query object is built.
            this.ValidateMethod("GetProductsQuery", null);
            // Arguments: no parameters, no side effects, and a composable query that returns
            // entities.
            return base.CreateQuery<Product>("GetProducts", null, false, true);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="DomainService1EntityContainer"/> for
        /// this <see cref="DomainContext"/>.
        /// </summary>
        /// <returns>A new <see cref="EntityContainer"/> instance.</returns>
        protected override EntityContainer CreateEntityContainer()
        {
            // The container is created once per context and holds one set per entity type.
            return new DomainService1EntityContainer();
        }
        
        /// <summary>
        /// Represents an EntityContainer for the <see cref="DomainService1"/>.
        /// </summary>
        internal sealed class DomainService1EntityContainer : EntityContainer
        {
            
            /// <summary>
            /// EntitySetOperations.All allows adding, editing and removing products on the client,
            /// which SubmitChanges then sends.
            /// </summary>
            public DomainService1EntityContainer()
            {
                this.CreateEntitySet<Product>(System.ServiceModel.DomainServices.Client.EntitySetOperations.All);
            }
        }
        
        /// <summary>
        /// Defines the client service contract for the 'DomainService1' service.
        /// </summary>
        /// <remarks>
        /// This contract represents the server boundary and supports the following
        /// methods: GetProducts, SubmitChanges.
        /// </remarks>
        [ServiceContractAttribute()]
        public interface IDomainService1Contract
        {
            
            /// <summary>
            /// Begins an asynchronous invocation of the GetProducts operation.
            /// </summary>
            /// <param name="callback">An optional <see cref="AsyncCallback"/> to invoke when the
            ///  operation has completed.</param>
            /// <param name="asyncState">An optional state object to associate with this invocation.</param>
            /// <returns>A <see cref="IAsyncResult"/> representing the operation that was invoked.</returns>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DomainService1/GetProducts", ReplyAction="http://tempuri.org/DomainService1/GetProductsResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/DomainService1/GetProductsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetProducts(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous invocation of the GetProducts operation.
            /// </summary>
            /// <param name="result">Represents the asynchronous invocation.</param>
            /// <returns>The results of the invocation.</returns>
            QueryResult<Product> EndGetProducts(System.IAsyncResult result);
            
            /// <summary>
            /// Begins an asynchronous invocation of the SubmitChanges operation.
            /// </summary>
            /// <param name="changeSet">A <see cref="IEnumerable`1"/> of Entity objects.</param>
            /// <param name="callback">An optional <see cref="AsyncCallback"/> to invoke when the
            ///  operation has completed.</param>
            /// <param name="asyncState">An optional state object to associate with this invocation.</param>
            /// <returns>A <see cref="IAsyncResult"/> representing the operation that was invoked.</returns>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DomainService1/SubmitChanges", ReplyAction="http://tempuri.org/DomainService1/SubmitChangesResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/DomainService1/SubmitChangesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginSubmitChanges(System.Collections.Generic.IEnumerable<ChangeSetEntry> changeSet, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous invocation of the SubmitChanges operation.
            /// </summary>
            /// <param name="result">Represents the asynchronous invocation.</param>
            /// <returns>The results of the invocation.</returns>
            System.Collections.Generic.IEnumerable<ChangeSetEntry> EndSubmitChanges(System.IAsyncResult result);
        }
    }
}
