namespace LightSwitchApplication.Web
{
    using System;
    using System.Web;
    using Microsoft.LightSwitch.Framework.Server;
    using LS = global::LightSwitchApplication;

    /// <summary >
    /// Provides the system-defined implementation for the GetUserName HTTP handler.
    /// </summary>
    public class GetUserName : IHttpHandler
    {
        /// <summary>
        /// Processes data for the GetUserName HTTP handler.
        /// </summary>
        /// <param name="context">An HttpContext that provides references to the intrinsic server objects.</param>
        public void ProcessRequest(System.Web.HttpContext context)
        {
            using (LS.ServerApplicationContext appContext = LS.ServerApplicationContext.CreateContext())
            {
                context.Response.ContentType = "text/plain";
                context.Response.Write(appContext.Application.User.Name);
            }
        }

        /// <summary>
        /// Gets a value indicating whether another request can use this handler instance.
        /// </summary>
        public bool IsReusable
        {
            get { return false; }
        }
    }
}
namespace LightSwitchApplication.Implementation
{
    using System;
    using System.Linq;
    using Microsoft.LightSwitch;
    using Microsoft.LightSwitch.Model;
    using Microsoft.LightSwitch.Threading;
    using Microsoft.LightSwitch.Security.Server;
    using LS = global::LightSwitchApplication;

    /// <summary >
    /// Provides the system-generated class that implements the ApplicationFactory for this application.
    /// </summary >
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "12.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.ComponentModel.Composition.Export(typeof(Microsoft.LightSwitch.ServerGenerated.IServerApplicationFactory))]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.Shared)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public sealed class ApplicationFactory : Microsoft.LightSwitch.ServerGenerated.Implementation.ServerApplicationFactory
    {
        protected override Microsoft.LightSwitch.Server.IServerApplication CreateApplication(Microsoft.LightSwitch.Model.IServiceApplicationDefinition applicationDefinition, Microsoft.LightSwitch.Threading.IDispatcher logicDispatcher)
        {
            return new Application(applicationDefinition, logicDispatcher);
        }


        public override Microsoft.LightSwitch.Server.IServerApplicationContext CreateContext()
        {
            return new LS.ServerApplicationContext();
        }

    }
}
namespace LightSwitchApplication
{
    using System;
    using System.Linq;
    using Microsoft.LightSwitch;
    using Microsoft.LightSwitch.Server;
    using Microsoft.LightSwitch.Model;
    using Microsoft.LightSwitch.Threading;
    using Microsoft.LightSwitch.Security.Server;
    using LS = global::LightSwitchApplication;

    /// <summary >
    /// Provides the application-specific server application context.
    /// </summary >
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "12.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    public sealed class ServerApplicationContext : Microsoft.LightSwitch.Framework.Server.ServerApplicationContext<LS.ServerApplicationContext, LS.Application, LS.DataWorkspace>
    {
    }
}
namespace LightSwitchApplication.Implementation
{
    using System;
    using System.Linq;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Reflection;
    using Microsoft.LightSwitch;
    using Microsoft.LightSwitch.Model;
    using Microsoft.LightSwitch.Threading;
    using Microsoft.LightSwitch.Security.Server;
    using LS = global::LightSwitchApplication;

    /// <summary>
    /// Provides the system-generated implementation of the ApplicationDataService class, which provides CRUD operations for data.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "12.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    public class ApplicationDataServiceImplementation : Microsoft.LightSwitch.ServerGenerated.Implementation.DataServiceImplementation<ApplicationData>
    {
        public ApplicationDataServiceImplementation(Microsoft.LightSwitch.IDataService dataService)
                    :
                        base(dataService)
        {
        }

        #region Query methods

        public System.Linq.IQueryable<LS.Order> OrdersForUser()
        {
            return base.GetQuery<LS.Order>("Orders");
        }

        #endregion

        protected override object CreateObject(System.Type type)
        {
            if (type == typeof(LS.OrderDetail))
            {
                return new OrderDetail();
            }
            if (type == typeof(LS.Order))
            {
                return new Order();
            }
            if (type == typeof(LS.Product))
            {
                return new Product();
            }
            return base.CreateObject(type);
        }

        protected override ApplicationData CreateObjectContext()
        {
            string codeGenAssemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            return new ApplicationData(
                        base.GetEntityConnectionString("_IntrinsicData", "res://" + codeGenAssemblyName + "/ApplicationData.csdl|" + "res://" + codeGenAssemblyName + "/ApplicationData.ssdl|" + "res://" + codeGenAssemblyName + "/ApplicationData.msl", "System.Data.SqlClient", true));
        }

        protected override Microsoft.LightSwitch.Internal.IEntityImplementation CreateEntityImplementation<T>()
        {
            if (typeof(T) == typeof(LS.OrderDetail))
            {
                return new OrderDetail();
            }
            if (typeof(T) == typeof(LS.Order))
            {
                return new Order();
            }
            if (typeof(T) == typeof(LS.Product))
            {
                return new Product();
            }
            return null;
        }

    }

    /// <summary>
    /// Provides GetDataService method implementation for this application's ApplicationData data service.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "12.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    public class ApplicationDataDataService : Microsoft.LightSwitch.ServerGenerated.Implementation.DataService<ApplicationData>
    {
        public ApplicationDataDataService()
        {
        }

        protected override Microsoft.LightSwitch.IDataService GetDataService(Microsoft.LightSwitch.IDataWorkspace dataWorkspace)
        {
            return ((DataWorkspace)dataWorkspace).ApplicationData;
        }
    }

}
namespace LightSwitchApplication.Implementation
{
    using System;
    using System.Linq;
    using System.ComponentModel.Composition;
    using Microsoft.LightSwitch;
    using Microsoft.LightSwitch.Model;
    using Microsoft.LightSwitch.Threading;
    using Microsoft.LightSwitch.Internal;

    /// <summary>
    /// Provides the application-specific factory for producing various service components.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "12.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    [Export(typeof(Microsoft.LightSwitch.Internal.IDataServiceFactory))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class __DataServiceFactory : Microsoft.LightSwitch.ServerGenerated.Implementation.DataServiceFactory
    {
        /// <summary>
        /// Creates the application's data services based on the specified type's implementation.
        /// </summary>
        protected override Microsoft.LightSwitch.IDataService CreateDataService(System.Type dataServiceType)
        {
            if (dataServiceType == typeof(LightSwitchApplication.ApplicationDataService))
            {
                return new ApplicationDataService();
            }
            return base.CreateDataService(dataServiceType);
        }

        protected override Microsoft.LightSwitch.Internal.IDataServiceImplementation CreateDataServiceImplementation<TDataService>(TDataService dataService)
        {
            if (typeof(TDataService) == typeof(LightSwitchApplication.ApplicationDataService))
            {
                return new ApplicationDataServiceImplementation((Microsoft.LightSwitch.IDataService)dataService);
            }
            return base.CreateDataServiceImplementation<TDataService>(dataService);
        }
    }

}
namespace LightSwitchApplication.Implementation
{
    using System;
    using System.Linq;
    using System.ComponentModel.Composition;
    using Microsoft.LightSwitch;
    using Microsoft.LightSwitch.Model;
    using Microsoft.LightSwitch.Threading;
    using Microsoft.LightSwitch.Internal;

    /// <summary>
    /// Provides the application-specific class that associates an entity type and its corresponding entity implementation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "12.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    [Export(typeof(Microsoft.LightSwitch.Internal.ITypeMappingProvider))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class __TypeMapping : Microsoft.LightSwitch.Internal.ITypeMappingProvider
    {
        Type global::Microsoft.LightSwitch.Internal.ITypeMappingProvider.GetImplementationType(Type definitionType)
        {
            if (typeof(LightSwitchApplication.OrderDetail) == definitionType)
            {
                return typeof(LightSwitchApplication.Implementation.OrderDetail);
            }
            if (typeof(LightSwitchApplication.Order) == definitionType)
            {
                return typeof(LightSwitchApplication.Implementation.Order);
            }
            if (typeof(LightSwitchApplication.Product) == definitionType)
            {
                return typeof(LightSwitchApplication.Implementation.Product);
            }
            return null;
        }

    }
}
namespace LightSwitchApplication
{
    /// <summary >
    /// Provides application-specific constants corresponding to the application's global permissions.
    /// </summary >
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "12.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    public static class Permissions
    {
        /// <summary >
        /// Represents the global permission named "SecurityAdministration".
        /// </summary >
        public const string SecurityAdministration = "Microsoft.LightSwitch.Security:SecurityAdministration";

        /// <summary >
        /// Gets a collection containing all global permissions defined for the application.
        /// </summary >
        public static System.Collections.ObjectModel.ReadOnlyCollection<string> AllPermissions
        {
            get
            {
                return Microsoft.LightSwitch.Security.ApplicationPermissions.AllPermissions;
            }
        }

    }
}
namespace LightSwitchApplication.Implementation
{
    using System;
    using System.Linq;
    using System.ComponentModel.Composition;
    using Microsoft.LightSwitch;
    using Microsoft.LightSwitch.Model;
    using Microsoft.LightSwitch.Threading;
    using Microsoft.LightSwitch.Security.Server;
    using Microsoft.LightSwitch.Framework.Base;

    /// <summary>
    /// Provides the application-specific factory that supplies the application module.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "12.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    [Export(typeof(Microsoft.LightSwitch.IModuleFactory))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    [Microsoft.LightSwitch.Framework.Base.ModuleFactoryAttribute("LightSwitchServiceApplication")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public sealed class ModuleFactory : Microsoft.LightSwitch.Framework.Base.ModuleFactory
    {
        public override Microsoft.LightSwitch.IModule GetModule(Microsoft.LightSwitch.Model.IModuleDefinition moduleDefinition)
        {
            return LightSwitchApplication.Application.Current;
        }

    }
}
