// Stands in for Ninject, Ninject.Web.Common and Ninject.Extensions.Wcf, which no registry here
// serves: only the members this project calls, written from its callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using Ninject.Modules;

namespace Ninject
{
    public interface IKernel
    {
        T Get<T>();

        object Get(Type service);
    }

    /// <summary>
    /// Builds a bound type as its binding's class and an unbound class as itself, resolving each
    /// constructor argument the same way.
    /// </summary>
    public class StandardKernel : IKernel
    {
        private Dictionary<Type, Binding> bindings = new Dictionary<Type, Binding>();

        public StandardKernel(params NinjectModule[] modules)
        {
            foreach (NinjectModule module in modules)
            {
                module.Load();
                foreach (Binding binding in module.Bindings)
                {
                    // A later binding for the same service replaces the earlier one in this stub,
                    // whereas Ninject keeps both and throws an ActivationException when Get finds
                    // more than one match.
                    this.bindings[binding.Service] = binding;
                }
            }
        }

        public T Get<T>()
        {
            return (T)this.Get(typeof(T));
        }

        public object Get(Type service)
        {
            if (service.IsInstanceOfType(this))
            {
                return this;
            }

            Binding binding;
            if (!this.bindings.TryGetValue(service, out binding))
            {
                return this.Create(service);
            }

            object scope = binding.Scope == null ? null : binding.Scope();
            if (scope == null)
            {
                return this.Create(binding.Implementation);
            }

            return binding.Instances.GetValue(scope, s => this.Create(binding.Implementation));
        }

        private object Create(Type type)
        {
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            // A dependency cycle recurses here until the stack overflows, whereas Ninject detects
            // the cycle and throws an ActivationException.
            return constructor.Invoke(constructor.GetParameters().Select(p => this.Get(p.ParameterType)).ToArray());
        }
    }
}

namespace Ninject.Modules
{
    public abstract class NinjectModule
    {
        internal List<Binding> Bindings = new List<Binding>();

        public abstract void Load();

        protected Binding Bind<T>()
        {
            var binding = new Binding(typeof(T));
            this.Bindings.Add(binding);
            return binding;
        }
    }

    public class Binding
    {
        internal Type Service;
        internal Type Implementation;

        // Gives the object whose lifetime the instances share, or null for a new instance each time.
        internal Func<object> Scope;
        internal ConditionalWeakTable<object, object> Instances = new ConditionalWeakTable<object, object>();

        internal Binding(Type service)
        {
            this.Service = service;
        }

        public Binding To<TImplementation>()
        {
            this.Implementation = typeof(TImplementation);
            return this;
        }

        public Binding ToSelf()
        {
            this.Implementation = this.Service;
            return this;
        }
    }
}

namespace Ninject.Web.Common
{
    using System.Web;
    using Ninject.Extensions.Wcf;

    /// <summary>
    /// At the application's start, hands the kernel from CreateKernel to the service host factory.
    /// </summary>
    public abstract class NinjectHttpApplication : HttpApplication
    {
        protected abstract IKernel CreateKernel();

        protected void Application_Start()
        {
            NinjectServiceHostFactory.Kernel = this.CreateKernel();
        }
    }

    public static class RequestScopeExtensions
    {
        /// <summary>
        /// One instance per request: the current WCF operation, which is one HTTP request.
        /// </summary>
        public static Binding InRequestScope(this Binding binding)
        {
            binding.Scope = () => OperationContext.Current;
            return binding;
        }
    }
}

namespace Ninject.Extensions.Wcf
{
    using System.ServiceModel.Activation;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using System.Web.Compilation;

    /// <summary>
    /// A ServiceHost whose service instances are built by the kernel.
    /// </summary>
    public class NinjectServiceHost : ServiceHost
    {
        public NinjectServiceHost(IKernel kernel, Type serviceType, params Uri[] baseAddresses)
            : base(serviceType, baseAddresses)
        {
            this.Description.Behaviors.Add(new KernelInstanceProvider(kernel, serviceType));
        }
    }

    public class NinjectServiceHost<T> : NinjectServiceHost
    {
        public NinjectServiceHost(IKernel kernel)
            : base(kernel, typeof(T))
        { }
    }

    /// <summary>
    /// Makes the host of the .svc's service type with the site's kernel.
    /// </summary>
    public class NinjectServiceHostFactory : ServiceHostFactory
    {
        internal static IKernel Kernel;

        public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
        {
            return new NinjectServiceHost(Kernel, BuildManager.GetType(constructorString, true), baseAddresses);
        }
    }

    internal class KernelInstanceProvider : IServiceBehavior, IInstanceProvider
    {
        private IKernel kernel;
        private Type serviceType;

        public KernelInstanceProvider(IKernel kernel, Type serviceType)
        {
            this.kernel = kernel;
            this.serviceType = serviceType;
        }

        public void ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase host)
        {
            foreach (ChannelDispatcher channelDispatcher in host.ChannelDispatchers)
            {
                foreach (EndpointDispatcher endpoint in channelDispatcher.Endpoints)
                {
                    endpoint.DispatchRuntime.InstanceProvider = this;
                }
            }
        }

        public void AddBindingParameters(ServiceDescription description, ServiceHostBase host, System.Collections.ObjectModel.Collection<ServiceEndpoint> endpoints, BindingParameterCollection parameters)
        { }

        public void Validate(ServiceDescription description, ServiceHostBase host)
        { }

        public object GetInstance(InstanceContext instanceContext)
        {
            return this.kernel.Get(this.serviceType);
        }

        public object GetInstance(InstanceContext instanceContext, Message message)
        {
            return this.GetInstance(instanceContext);
        }

        public void ReleaseInstance(InstanceContext instanceContext, object instance)
        { }
    }
}
