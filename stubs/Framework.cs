// Stand-in for the framework's server runtime, which no registry serves: the bases of the generated code; a context
// composes the application's MEF parts, its data services store entities through EF6.
namespace Microsoft.LightSwitch.Security
{
    using System.Collections.ObjectModel;

    public static class ApplicationPermissions
    {
        public static readonly ReadOnlyCollection<string> AllPermissions = new ReadOnlyCollection<string>(new[] { "Microsoft.LightSwitch.Security:SecurityAdministration" });
    }
}
namespace Microsoft.LightSwitch.Framework.Base
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Composition.Hosting;
    using System.Linq;
    using Microsoft.LightSwitch.Internal;

    public sealed class ModuleFactoryAttribute : Attribute
    {
        public ModuleFactoryAttribute(string moduleName)
        {
        }
    }

    public abstract class ModuleFactory : IModuleFactory
    {
        public abstract IModule GetModule(Model.IModuleDefinition moduleDefinition);
    }

    public abstract class EntityObject : IEntityImplementationHost, INotifyPropertyChanged
    {
        public IEntityImplementation Implementation { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        void IEntityImplementationHost.RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected internal static T FromImplementation<T>(IEntityImplementation implementation) where T : EntityObject, new()
        {
            if (implementation.Host == null)
            {
                T entity = new T { Implementation = implementation };
                implementation.Initialize(entity);
            }
            return (T)implementation.Host;
        }
    }

    public abstract class EntityObject<TImplementation> : EntityObject where TImplementation : IEntityImplementation
    {
        public new TImplementation Implementation
        {
            get { return (TImplementation)base.Implementation; }
        }
    }

    public sealed class EntitySet<T> where T : EntityObject, new()
    {
        private readonly DataServiceBase dataService;
        private readonly string name;

        public EntitySet(DataServiceBase dataService, string name)
        {
            this.dataService = dataService;
            this.name = name;
        }

        public T AddNew()
        {
            return dataService.Implementation.AddNew<T>(name);
        }

        public IQueryable<T> GetQuery()
        {
            return dataService.Implementation.GetQuery<T>(name);
        }
    }

    public abstract class DataServiceBase : IDataService
    {
        internal ITypeMappingProvider TypeMapping;

        public IDataServiceImplementation Implementation { get; internal set; }

        public void SaveChanges()
        {
            Implementation.SaveChanges();
        }
    }

    public abstract class DataWorkspaceBase : IDataWorkspace
    {
        internal ExportProvider Exports;

        protected T CreateDataService<T>() where T : DataServiceBase
        {
            IDataServiceFactory factory = Exports.GetExportedValue<IDataServiceFactory>();
            T dataService = (T)factory.CreateDataService(typeof(T));
            dataService.TypeMapping = Exports.GetExportedValue<ITypeMappingProvider>();
            dataService.Implementation = factory.CreateDataServiceImplementation(dataService);
            return dataService;
        }
    }
}
namespace Microsoft.LightSwitch.Framework.Server
{
    using System.ComponentModel.Composition.Hosting;
    using Microsoft.LightSwitch.Framework.Base;
    using Microsoft.LightSwitch.ServerGenerated;

    public abstract class ServerApplicationContext<TContext, TApp, TWorkspace> : LightSwitch.Server.IServerApplicationContext
        where TContext : ServerApplicationContext<TContext, TApp, TWorkspace>
        where TWorkspace : DataWorkspaceBase, new()
    {
        private static readonly CompositionContainer container = new CompositionContainer(new AssemblyCatalog(typeof(TContext).Assembly), true);

        public TApp Application { get; private set; }

        public TWorkspace DataWorkspace { get; private set; }

        public static TContext CreateContext()
        {
            TContext context = (TContext)container.GetExportedValue<IServerApplicationFactory>().CreateContext();
            context.Application = (TApp)container.GetExportedValue<IModuleFactory>().GetModule(null);
            context.DataWorkspace = new TWorkspace { Exports = container };
            return context;
        }

        public void Dispose()
        {
        }
    }
}
namespace Microsoft.LightSwitch.ServerGenerated.Implementation
{
    using System;
    using System.Collections;
    using System.Configuration;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Linq;
    using Microsoft.LightSwitch.Framework.Base;
    using Microsoft.LightSwitch.Internal;
    using Microsoft.LightSwitch.Server;

    public abstract class ServerApplicationFactory : IServerApplicationFactory
    {
        protected ServerApplicationFactory()
        {
            CreateApplication(null, null);
        }

        protected abstract IServerApplication CreateApplication(Model.IServiceApplicationDefinition applicationDefinition, Threading.IDispatcher logicDispatcher);

        public abstract IServerApplicationContext CreateContext();
    }

    public abstract class DataServiceFactory : IDataServiceFactory
    {
        protected virtual IDataService CreateDataService(Type dataServiceType)
        {
            return null;
        }

        protected virtual IDataServiceImplementation CreateDataServiceImplementation<TDataService>(TDataService dataService)
        {
            return null;
        }

        IDataService IDataServiceFactory.CreateDataService(Type dataServiceType)
        {
            return CreateDataService(dataServiceType);
        }

        IDataServiceImplementation IDataServiceFactory.CreateDataServiceImplementation<TDataService>(TDataService dataService)
        {
            return CreateDataServiceImplementation(dataService);
        }
    }

    public abstract class DataServiceImplementation<TContext> : IDataServiceImplementation where TContext : ObjectContext
    {
        private readonly DataServiceBase dataService;
        private TContext context;

        protected DataServiceImplementation(IDataService dataService)
        {
            this.dataService = (DataServiceBase)dataService;
        }

        private TContext Context
        {
            get { return context ?? (context = CreateObjectContext()); }
        }

        protected abstract TContext CreateObjectContext();

        protected abstract IEntityImplementation CreateEntityImplementation<T>() where T : EntityObject, new();

        protected virtual object CreateObject(Type type)
        {
            return null;
        }

        protected string GetEntityConnectionString(string name, string metadata, string provider, bool multipleActiveResultSets)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            return new EntityConnectionStringBuilder
            {
                Metadata = metadata,
                Provider = string.IsNullOrEmpty(settings.ProviderName) ? provider : settings.ProviderName,
                ProviderConnectionString = settings.ConnectionString,
            }.ConnectionString;
        }

        public IQueryable<T> GetQuery<T>(string entitySetName) where T : EntityObject, new()
        {
            Type implementationType = dataService.TypeMapping.GetImplementationType(typeof(T));
            IEnumerable rows = (IEnumerable)typeof(ObjectContext).GetMethod("CreateObjectSet", new[] { typeof(string) }).MakeGenericMethod(implementationType).Invoke(Context, new object[] { entitySetName });
            return rows.Cast<IEntityImplementation>().Select(EntityObject.FromImplementation<T>).AsQueryable();
        }

        public T AddNew<T>(string entitySetName) where T : EntityObject, new()
        {
            IEntityImplementation row = CreateEntityImplementation<T>();
            Context.AddObject(entitySetName, row);
            return EntityObject.FromImplementation<T>(row);
        }

        public void SaveChanges()
        {
            Context.SaveChanges();
        }
    }

    public abstract class DataService<TContext> where TContext : ObjectContext
    {
        protected abstract IDataService GetDataService(IDataWorkspace dataWorkspace);

        public IDataService ResolveDataService(IDataWorkspace dataWorkspace)
        {
            return GetDataService(dataWorkspace);
        }
    }
}
