namespace DDSDemo.Web
{
    using System.Linq;
    using System.ServiceModel.DomainServices.EntityFramework;
    using System.ServiceModel.DomainServices.Hosting;

    /// <summary>
    /// The domain service that the client's DomainService1 context calls: the Northwind products.
    /// </summary>
    [EnableClientAccess()]
    public class DomainService1 : LinqToEntitiesDomainService<NorthwindEntities>
    {
        public IQueryable<Product> GetProducts()
        {
            return this.ObjectContext.Products;
        }
    }
}
