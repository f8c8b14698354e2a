namespace LightSwitchApplication.Example
{
    using System;
    using System.Globalization;
    using System.Linq;

    public static class Program
    {
        public static void Main(string[] args)
        {
            using (ServerApplicationContext context = ServerApplicationContext.CreateContext())
            {
                ApplicationDataService data = (ApplicationDataService)new Implementation.ApplicationDataDataService().ResolveDataService(context.DataWorkspace);
                // Arguments come in name and price pairs. An odd last argument is skipped, so five
                // arguments add two products and no arguments add none.
                for (int i = 0; i + 1 < args.Length; i += 2)
                {
                    Product product = data.Products.AddNew();
                    product.ProductName = args[i];
                    // Invariant culture parses "2.50" the same under every locale; a price that is
                    // not a number throws FormatException.
                    product.ProductPrice = decimal.Parse(args[i + 1], CultureInfo.InvariantCulture);
                    // Only the first product gets an order detail.
                    if (i == 0)
                    {
                        data.OrderDetails.AddNew().Product = product;
                    }
                }
                data.Orders.AddNew();
                data.SaveChanges();
                Console.WriteLine("Orders: " + string.Join(", ", data.OrdersForUser().Select(o => o.Id)));
                foreach (Product product in data.Products.GetQuery())
                {
                    Console.WriteLine("{0} {1}: {2} order details", product.ProductName, product.ProductPrice, product.OrderDetails.Count());
                }
                Console.WriteLine("Permissions: " + string.Join(", ", Permissions.AllPermissions));
            }
        }
    }
}
