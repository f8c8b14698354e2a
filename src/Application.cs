namespace LightSwitchApplication
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Principal;
    using System.Threading;
    using System.Web;
    using Microsoft.LightSwitch;
    using Microsoft.LightSwitch.Framework.Base;
    using Microsoft.LightSwitch.Internal;
    using Microsoft.LightSwitch.Model;
    using Microsoft.LightSwitch.Server;
    using Microsoft.LightSwitch.Threading;

    /// <summary>
    /// Both constructor arguments are ignored; constructing an instance only records it as Current.
    /// </summary>
    public sealed class Application : IServerApplication, IModule
    {
        public Application(IServiceApplicationDefinition applicationDefinition, IDispatcher logicDispatcher)
        {
            // Current is the most recently constructed instance; a later construction replaces it.
            Current = this;
        }

        public static Application Current { get; private set; }

        public IIdentity User
        {
            get
            {
                // Inside a web request the request's principal is used, even when it is null; the
                // thread's principal is used only outside one.
                return (HttpContext.Current != null ? HttpContext.Current.User : Thread.CurrentPrincipal).Identity;
            }
        }
    }

    public sealed class DataWorkspace : DataWorkspaceBase
    {
        private ApplicationDataService applicationData;

        public ApplicationDataService ApplicationData
        {
            // Created on first read, then reused for this workspace.
            get { return applicationData ?? (applicationData = CreateDataService<ApplicationDataService>()); }
        }
    }

    public sealed class ApplicationDataService : DataServiceBase
    {
        public EntitySet<Product> Products
        {
            // Each read builds a new wrapper; the set name must match an entity set of the store's
            // model.
            get { return new EntitySet<Product>(this, "Products"); }
        }

        public EntitySet<Order> Orders
        {
            get { return new EntitySet<Order>(this, "Orders"); }
        }

        public EntitySet<OrderDetail> OrderDetails
        {
            get { return new EntitySet<OrderDetail>(this, "OrderDetails"); }
        }

        public IQueryable<Order> OrdersForUser()
        {
            // Implementation must be an ApplicationDataServiceImplementation, or this cast throws
            // InvalidCastException.
            return ((global::LightSwitchApplication.Implementation.ApplicationDataServiceImplementation)Implementation).OrdersForUser();
        }
    }

    public sealed class Product : EntityObject<Product.DetailsClass.IImplementation>
    {
        public int Id
        {
            get { return Implementation.Id; }
        }

        public string ProductName
        {
            get { return Implementation.ProductName; }
            set { Implementation.ProductName = value; }
        }

        public decimal ProductPrice
        {
            get { return Implementation.ProductPrice; }
            set { Implementation.ProductPrice = value; }
        }

        public IEnumerable<OrderDetail> OrderDetails
        {
            // Each detail is wrapped lazily through FromImplementation, which reuses an attached
            // wrapper, so repeated reads give the same OrderDetail objects.
            get { return Implementation.OrderDetails.Cast<IEntityImplementation>().Select(FromImplementation<OrderDetail>); }
        }

        public sealed class DetailsClass
        {
            public interface IImplementation : IEntityImplementation
            {
                int Id { get; }

                string ProductName { get; set; }

                decimal ProductPrice { get; set; }

                System.Collections.IEnumerable OrderDetails { get; }
            }
        }
    }

    public sealed class Order : EntityObject<Order.DetailsClass.IImplementation>
    {
        public int Id
        {
            get { return Implementation.Id; }
        }

        public sealed class DetailsClass
        {
            public interface IImplementation : IEntityImplementation
            {
                int Id { get; }
            }
        }
    }

    public sealed class OrderDetail : EntityObject<OrderDetail.DetailsClass.IImplementation>
    {
        public int Id
        {
            get { return Implementation.Id; }
        }

        public Product Product
        {
            get { return FromImplementation<Product>((IEntityImplementation)Implementation.Product); }
            // A null value throws NullReferenceException here, so this setter cannot clear the
            // product.
            set { Implementation.Product = value.Implementation; }
        }

        public sealed class DetailsClass
        {
            public interface IImplementation : IEntityImplementation
            {
                int Id { get; }

                object Product { get; set; }
            }
        }
    }
}
