namespace DDSDemo.Web
{
    using Microsoft.EntityFrameworkCore;

    /// <summary>
    /// The Northwind database: EF Core over SQLite, standing in for the SQL Server database.
    /// </summary>
    public class NorthwindEntities : DbContext
    {
        public NorthwindEntities(DbContextOptions<NorthwindEntities> options) : base(options)
        {
        }

        public DbSet<Product> Products { get; set; }
    }

    /// <summary>
    /// A row of the Products table.
    /// </summary>
    public class Product
    {
        public int ProductID { get; set; }
        public string ProductName { get; set; }
        public int? SupplierID { get; set; }
        public int? CategoryID { get; set; }
        public string QuantityPerUnit { get; set; }
        public decimal? UnitPrice { get; set; }
        public short? UnitsInStock { get; set; }
        public short? UnitsOnOrder { get; set; }
        public short? ReorderLevel { get; set; }
        public bool Discontinued { get; set; }
    }
}
