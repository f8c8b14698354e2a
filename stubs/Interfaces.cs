// Stand-in for the framework's interfaces, which no registry serves: only what the application calls.
namespace Microsoft.LightSwitch
{
    public interface IDataService
    {
    }

    public interface IDataWorkspace
    {
    }

    public interface IModule
    {
    }

    public interface IModuleFactory
    {
        IModule GetModule(Model.IModuleDefinition moduleDefinition);
    }
}
namespace Microsoft.LightSwitch.Model
{
    public interface IServiceApplicationDefinition
    {
    }

    public interface IModuleDefinition
    {
    }
}
namespace Microsoft.LightSwitch.Threading
{
    public interface IDispatcher
    {
    }
}
namespace Microsoft.LightSwitch.Server
{
    public interface IServerApplication
    {
    }

    public interface IServerApplicationContext : System.IDisposable
    {
    }
}
namespace Microsoft.LightSwitch.ServerGenerated
{
    public interface IServerApplicationFactory
    {
        Server.IServerApplicationContext CreateContext();
    }
}
namespace Microsoft.LightSwitch.Internal
{
    using System;
    using System.Linq;
    using Microsoft.LightSwitch.Framework.Base;

    public interface IEntityImplementation
    {
        IEntityImplementationHost Host { get; }

        void Initialize(IEntityImplementationHost host);
    }

    public interface IEntityImplementationHost
    {
        void RaisePropertyChanged(string propertyName);
    }

    public interface ITypeMappingProvider
    {
        Type GetImplementationType(Type definitionType);
    }

    public interface IDataServiceFactory
    {
        IDataService CreateDataService(Type dataServiceType);

        IDataServiceImplementation CreateDataServiceImplementation<TDataService>(TDataService dataService);
    }

    public interface IDataServiceImplementation
    {
        IQueryable<T> GetQuery<T>(string entitySetName) where T : EntityObject, new();

        T AddNew<T>(string entitySetName) where T : EntityObject, new();

        void SaveChanges();
    }
}
