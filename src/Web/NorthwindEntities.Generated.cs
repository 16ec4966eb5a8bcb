/*
 * Defines the client-side product entity that the domain context loads and tracks, with ten
 * serialized fields. Nine of its property setters follow one sequence: return early when the new
 * value equals the stored one, raise the changing notification, validate the value against the
 * property's attributes, write the field, then raise the changed notification. ProductID differs:
 * it skips the changing notification, raises a plain property-changed event, and also supplies the
 * entity's identity.
 */
namespace DDSDemo.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices.Client;


    /// <summary>
    /// Represents a row of data in the &apos;Products&apos; table.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/DDSDemo.Web")]
    public sealed class Product : Entity
    {
        
        /// <summary>
        /// Backing fields are written only by the setters below, after validation; the nullable
        /// ones let a product carry no value for that column.
        /// </summary>
        private int? _categoryID;
        private bool _discontinued;
        private int _productID;
        private string _productName;
        private string _quantityPerUnit;
        private short? _reorderLevel;
        private int? _supplierID;
        private decimal? _unitPrice;
        private short? _unitsInStock;
        private short? _unitsOnOrder;
        
        [DataMember()]
        public int? CategoryID
        {
            get
            {
                return this._categoryID;
            }
            set
            {
                // Lifted comparison on int?: null to null counts as equal and raises nothing,
                // while null to 5 or 5 to null counts as a change.
                if ((this._categoryID != value))
                {
                    // Announcing the change comes first, then validation, so the field is written
                    // only after ValidateProperty has run on the new value.
                    this.RaiseDataMemberChanging("CategoryID");
                    this.ValidateProperty("CategoryID", value);
                    this._categoryID = value;
                    this.RaiseDataMemberChanged("CategoryID");
                }
            }
        }
        
        [DataMember()]
        public bool Discontinued
        {
            get
            {
                return this._discontinued;
            }
            set
            {
                if ((this._discontinued != value))
                {
                    this.RaiseDataMemberChanging("Discontinued");
                    this.ValidateProperty("Discontinued", value);
                    this._discontinued = value;
                    this.RaiseDataMemberChanged("Discontinued");
                }
            }
        }
        
        /// <summary>
        /// Key marks this as the identity member; Editable(false, AllowInitialValue = true) permits
        /// setting it when the entity is created but not editing it later, and RoundtripOriginal
        /// keeps its original value for sending back with changes.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DataMember()]
        public int ProductID
        {
            get
            {
                return this._productID;
            }
            set
            {
                if ((this._productID != value))
                {
                    // Unlike the other setters, no changing notification is raised here, only
                    // validation followed by a plain property-changed event.
                    this.ValidateProperty("ProductID", value);
                    this._productID = value;
                    this.RaisePropertyChanged("ProductID");
                }
            }
        }
        
        /// <summary>
        /// Required rejects null and, by default, empty text, and StringLength(40) rejects longer
        /// names: a 41-character name fails when ValidateProperty runs.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(40)]
        public string ProductName
        {
            get
            {
                return this._productName;
            }
            set
            {
                // String inequality compares contents, so assigning an equal but separate string
                // instance raises nothing.
                if ((this._productName != value))
                {
                    this.RaiseDataMemberChanging("ProductName");
                    this.ValidateProperty("ProductName", value);
                    this._productName = value;
                    this.RaiseDataMemberChanged("ProductName");
                }
            }
        }
        
        /// <summary>
        /// Only a length limit applies here: null passes, a 21-character value fails.
        /// </summary>
        [DataMember()]
        [StringLength(20)]
        public string QuantityPerUnit
        {
            get
            {
                return this._quantityPerUnit;
            }
            set
            {
                if ((this._quantityPerUnit != value))
                {
                    this.RaiseDataMemberChanging("QuantityPerUnit");
                    this.ValidateProperty("QuantityPerUnit", value);
                    this._quantityPerUnit = value;
                    this.RaiseDataMemberChanged("QuantityPerUnit");
                }
            }
        }
        
        [DataMember()]
        public short? ReorderLevel
        {
            get
            {
                return this._reorderLevel;
            }
            set
            {
                // Lifted short? comparison works as for CategoryID: a change between null and any
                // number is detected.
                if ((this._reorderLevel != value))
                {
                    this.RaiseDataMemberChanging("ReorderLevel");
                    this.ValidateProperty("ReorderLevel", value);
                    this._reorderLevel = value;
                    this.RaiseDataMemberChanged("ReorderLevel");
                }
            }
        }
        
        [DataMember()]
        public int? SupplierID
        {
            get
            {
                return this._supplierID;
            }
            set
            {
                if ((this._supplierID != value))
                {
                    this.RaiseDataMemberChanging("SupplierID");
                    this.ValidateProperty("SupplierID", value);
                    this._supplierID = value;
                    this.RaiseDataMemberChanged("SupplierID");
                }
            }
        }
        
        [DataMember()]
        public decimal? UnitPrice
        {
            get
            {
                return this._unitPrice;
            }
            set
            {
                // Decimal equality ignores scale, so replacing 1.0 with 1.00 counts as no change
                // and raises nothing.
                if ((this._unitPrice != value))
                {
                    this.RaiseDataMemberChanging("UnitPrice");
                    this.ValidateProperty("UnitPrice", value);
                    this._unitPrice = value;
                    this.RaiseDataMemberChanged("UnitPrice");
                }
            }
        }
        
        [DataMember()]
        public short? UnitsInStock
        {
            get
            {
                return this._unitsInStock;
            }
            set
            {
                // Stock and order counts are short?, so values above 32767 cannot be stored.
                if ((this._unitsInStock != value))
                {
                    this.RaiseDataMemberChanging("UnitsInStock");
                    this.ValidateProperty("UnitsInStock", value);
                    this._unitsInStock = value;
                    this.RaiseDataMemberChanged("UnitsInStock");
                }
            }
        }
        
        [DataMember()]
        public short? UnitsOnOrder
        {
            get
            {
                return this._unitsOnOrder;
            }
            set
            {
                if ((this._unitsOnOrder != value))
                {
                    this.RaiseDataMemberChanging("UnitsOnOrder");
                    this.ValidateProperty("UnitsOnOrder", value);
                    this._unitsOnOrder = value;
                    this.RaiseDataMemberChanged("UnitsOnOrder");
                }
            }
        }

        /// <summary>
        /// Returns a value to uniquely identify the entity.
        /// </summary>
        /// <returns>
        /// The entity&apos;s identity.
        /// </returns>
        public override object GetIdentity()
        {
            // Returns the boxed key, so two Product instances with the same ProductID report equal
            // identities.
            return this._productID;
        }
    }
}
