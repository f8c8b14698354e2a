namespace LightSwitchApplication.Implementation
{
    using System;
    using Microsoft.LightSwitch;
    using Microsoft.LightSwitch.Model;
    using Microsoft.LightSwitch.Threading;
    using Microsoft.LightSwitch.Security.Server;
    using LS = global::LightSwitchApplication;

    /// <summary>
    /// Implements the Product entity.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "12.0.0.0")]
    [System.Data.Entity.Core.Objects.DataClasses.EdmEntityType(NamespaceName = "LightSwitchApplication", Name = "Product")]
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class Product : System.Data.Entity.Core.Objects.DataClasses.EntityObject, Microsoft.LightSwitch.Internal.IEntityImplementation, LS.Product.DetailsClass.IImplementation
    {
        /// <summary>
        /// Create a new Product object.
        /// </summary>
        /// <param name="id">Initial value of Id.</param>
        public static Product CreateProduct(global::System.Int32 id, global::System.Byte[] rowVersion, global::System.String productName, global::System.Decimal productPrice)
        {
            return new Product
            {
                Id = id,
                RowVersion = rowVersion,
                ProductName = productName,
                ProductPrice = productPrice,
            };
        }

        private global::System.Int32 _Id;
        /// <summary>
        /// There are no comments for Id in the schema.
        /// </summary>
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                if (this._Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    this._Id = value;
                    this.ReportPropertyChanged("Id");
                }
            }
        }

        private global::System.Byte[] _RowVersion;
        /// <summary>
        /// There are no comments for RowVersion in the schema.
        /// </summary>
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte[] RowVersion
        {
            get
            {
                return System.Data.Entity.Core.Objects.DataClasses.StructuralObject.GetValidValue(this._RowVersion);
            }
            set
            {
                this.ReportPropertyChanging("RowVersion");
                this._RowVersion = value;
                this.ReportPropertyChanged("RowVersion");
            }
        }

        private global::System.String _ProductName;
        /// <summary>
        /// There are no comments for ProductName in the schema.
        /// </summary>
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ProductName
        {
            get
            {
                return this._ProductName;
            }
            set
            {
                this.ReportPropertyChanging("ProductName");
                this._ProductName = value;
                this.ReportPropertyChanged("ProductName");
            }
        }

        private global::System.Decimal _ProductPrice;
        /// <summary>
        /// There are no comments for ProductPrice in the schema.
        /// </summary>
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal ProductPrice
        {
            get
            {
                return this._ProductPrice;
            }
            set
            {
                this.ReportPropertyChanging("ProductPrice");
                this._ProductPrice = value;
                this.ReportPropertyChanged("ProductPrice");
            }
        }

        /// <summary>
        /// There are no comments for OrderDetail in the schema.
        /// </summary>
        [System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LightSwitchApplication", "OrderDetail_Product", "OrderDetail")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<OrderDetail> OrderDetails
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<OrderDetail>("LightSwitchApplication.OrderDetail_Product", "OrderDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<OrderDetail>("LightSwitchApplication.OrderDetail_Product", "OrderDetail", value);
                }
            }
        }

        System.Collections.IEnumerable LS.Product.DetailsClass.IImplementation.OrderDetails
        {
            get
            {
                return this.OrderDetails;
            }
        }

        private Microsoft.LightSwitch.Internal.IEntityImplementationHost __host;
        Microsoft.LightSwitch.Internal.IEntityImplementationHost Microsoft.LightSwitch.Internal.IEntityImplementation.Host
        {
            get
            {
                return __host;
            }
        }

        void Microsoft.LightSwitch.Internal.IEntityImplementation.Initialize(Microsoft.LightSwitch.Internal.IEntityImplementationHost host)
        {
            __host = host;
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            if (__host != null)
            {
                __host.RaisePropertyChanged(propertyName);
            }
        }

    }
}
