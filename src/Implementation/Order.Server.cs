namespace LightSwitchApplication.Implementation
{
    using System.Data.Entity.Core.Objects.DataClasses;
    using Microsoft.LightSwitch.Internal;
    using LS = global::LightSwitchApplication;

    [EdmEntityType(NamespaceName = "LightSwitchApplication", Name = "Order")]
    public class Order : EntityObject, IEntityImplementation, LS.Order.DetailsClass.IImplementation
    {
        private int _Id;
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public int Id
        {
            get { return _Id; }
            set
            {
                // The calls around the write let EF's change tracking see the new value.
                ReportPropertyChanging("Id");
                _Id = value;
                ReportPropertyChanged("Id");
            }
        }

        /// <summary>
        /// Null until Initialize; FromImplementation wraps an implementation only while this is
        /// null.
        /// </summary>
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
