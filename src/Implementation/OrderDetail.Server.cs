namespace LightSwitchApplication.Implementation
{
    using System.Data.Entity.Core.Objects.DataClasses;
    using Microsoft.LightSwitch.Internal;
    using LS = global::LightSwitchApplication;

    [EdmEntityType(NamespaceName = "LightSwitchApplication", Name = "OrderDetail")]
    public class OrderDetail : EntityObject, IEntityImplementation, LS.OrderDetail.DetailsClass.IImplementation
    {
        private int _Id;
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public int Id
        {
            get { return _Id; }
            set
            {
                ReportPropertyChanging("Id");
                _Id = value;
                ReportPropertyChanged("Id");
            }
        }

        [EdmRelationshipNavigationProperty("LightSwitchApplication", "OrderDetail_Product", "Product")]
        public Product Product
        {
            // The relationship name and role must match the assembly's EdmRelationship attribute,
            // or the lookup throws.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("LightSwitchApplication.OrderDetail_Product", "Product").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("LightSwitchApplication.OrderDetail_Product", "Product").Value = value; }
        }

        /// <summary>
        /// The interface types Product as object; this explicit member forwards to the typed
        /// navigation property.
        /// </summary>
        object LS.OrderDetail.DetailsClass.IImplementation.Product
        {
            get { return Product; }
            // A value of another type throws InvalidCastException; null passes the cast and clears
            // the reference.
            set { Product = (Product)value; }
        }

        private IEntityImplementationHost __host;
        IEntityImplementationHost IEntityImplementation.Host
        {
            get { return __host; }
        }

        void IEntityImplementation.Initialize(IEntityImplementationHost host)
        {
            __host = host;
        }

    }
}
