[assembly: System.Data.Entity.Core.Objects.DataClasses.EdmSchema]
[assembly: System.Data.Entity.Core.Objects.DataClasses.EdmRelationship("LightSwitchApplication", "OrderDetail_Product", "Product", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(LightSwitchApplication.Implementation.Product), "OrderDetail", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(LightSwitchApplication.Implementation.OrderDetail))]
namespace LightSwitchApplication.Implementation
{
    public class ApplicationData : System.Data.Entity.Core.Objects.ObjectContext
    {
        public ApplicationData(string connectionString)
            : base(connectionString, "ApplicationData")
        {
            // Lets navigation properties such as OrderDetail.Product load their related rows on
            // first read; without it they stay empty unless loaded explicitly.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    }
}
