namespace LightSwitchApplication.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity.Core;
    using System.Data.SQLite;
    using System.IO;
    using System.Linq;
    using System.Security.Principal;
    using System.Web;
    using Xunit;

    public class StartTests
    {
        [Fact]
        public void ContextsShareTheApplicationAndReachTheApplicationDataService()
        {
            using (ServerApplicationContext first = ServerApplicationContext.CreateContext())
            using (ServerApplicationContext second = ServerApplicationContext.CreateContext())
            {
                Assert.IsType<Application>(first.Application);
                Assert.Same(Application.Current, first.Application);
                Assert.Same(first.Application, second.Application);
                Assert.IsType<ApplicationDataService>(first.DataWorkspace.ApplicationData);
            }
        }

        [Fact]
        public void AllPermissionsHoldSecurityAdministration()
        {
            Assert.Equal(new[] { Permissions.SecurityAdministration }, Permissions.AllPermissions);
        }

        [Fact]
        public void GetUserNameWritesTheSignedInUsersName()
        {
            // Mono's System.Web takes over the process's configuration at the first request: keep it from the other tests.
            AppDomain domain = AppDomain.CreateDomain("web", null, AppDomain.CurrentDomain.SetupInformation);
            // The callback is static so it can cross into the other domain; the result comes back
            // as a string array through that domain's data slot.
            domain.DoCallBack(ProcessRequestForAlice);
            Assert.Equal(new[] { "text/plain", "alice" }, (string[])domain.GetData("response"));
        }

        private static void ProcessRequestForAlice()
        {
            StringWriter output = new StringWriter();
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/Web/GetUserName.ashx", ""), new HttpResponse(output));
            HttpContext.Current.User = new GenericPrincipal(new GenericIdentity("alice"), null);
            new Web.GetUserName().ProcessRequest(HttpContext.Current);
            AppDomain.CurrentDomain.SetData("response", new[] { HttpContext.Current.Response.ContentType, output.ToString() });
        }
    }

    [Trait("Store", "SQLite")]
    public class StoreTests
    {
        public StoreTests()
        {
            // Each test starts from a fresh file built from ApplicationData.sql, so ids start at 1
            // again; File.Delete does not fail when the file is missing.
            File.Delete("ApplicationData.db");
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=ApplicationData.db"))
            {
                connection.Open();
                new SQLiteCommand(File.ReadAllText("ApplicationData.sql"), connection).ExecuteNonQuery();
            }
        }

        private static void Use(Action<ApplicationDataService> job)
        {
            using (ServerApplicationContext context = ServerApplicationContext.CreateContext())
            {
                job((ApplicationDataService)new Implementation.ApplicationDataDataService().ResolveDataService(context.DataWorkspace));
            }
        }

        [Fact]
        public void SavedProductsAndDetailsReadBackThroughANewContext()
        {
            // Writing and reading in separate contexts makes the reads come from the store, not
            // from objects one context already tracks.
            Use(data =>
            {
                Product tea = data.Products.AddNew();
                tea.ProductName = "Tea";
                tea.ProductPrice = 2.50m;
                data.Products.AddNew().ProductName = "Coffee";
                data.OrderDetails.AddNew().Product = tea;
                data.SaveChanges();
            });
            Use(data =>
            {
                List<Product> products = data.Products.GetQuery().OrderBy(p => p.Id).ToList();
                Assert.Equal(new[] { "Tea", "Coffee" }, products.Select(p => p.ProductName));
                // Coffee's price was never set, so it reads back as 0.
                Assert.Equal(new[] { 2.5m, 0m }, products.Select(p => p.ProductPrice));
                Assert.Equal(new[] { 1, 0 }, products.Select(p => p.OrderDetails.Count()));
                // Within one context the detail's product is the tracked row and its wrapper is
                // reused, so the same object comes back.
                Assert.Same(products[0], products[0].OrderDetails.Single().Product);
            });
        }

        [Fact]
        public void OrdersForUserReturnsTheStoredOrders()
        {
            Use(data =>
            {
                data.Orders.AddNew();
                data.Orders.AddNew();
                data.SaveChanges();
            });
            Use(data => Assert.Equal(new[] { 1, 2 }, data.OrdersForUser().Select(o => o.Id).OrderBy(id => id)));
        }

        [Fact]
        public void ASetPropertyReachesTheEntitysPropertyChanged()
        {
            List<string> changed = new List<string>();
            Use(data =>
            {
                Product product = data.Products.AddNew();
                product.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
                product.ProductName = "Tea";
            });
            Assert.Equal(new[] { "ProductName" }, changed);
        }

        [Fact]
        public void AProductWithoutANameIsRefusedAndNothingIsStored()
        {
            // SaveChanges writes all pending rows in one transaction, so refusing the nameless
            // product also rolls back the valid order.
            Assert.Throws<UpdateException>(() => Use(data =>
            {
                data.Products.AddNew().ProductPrice = 1m;
                data.Orders.AddNew();
                data.SaveChanges();
            }));
            // Casting to object lets the two differently typed queries be concatenated, so both
            // sets are checked at once.
            Use(data => Assert.Empty(data.Products.GetQuery().Cast<object>().Concat(data.Orders.GetQuery())));
        }
    }
}
