// Stand-in for Ninject, Ninject.Web.Common and Ninject.MVC5, which no registry here serves: only the
// members that App_Start/NinjectWebCommon.cs calls, and the wiring that makes MVC build controllers
// through the kernel.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Ninject
{
    public interface IKernel : IDisposable
    {
        Binding<T> Bind<T>();

        /// <summary>Gives the type through its binding, or builds a concrete class; null when it can't.</summary>
        object TryGet(Type type);
    }

    public class Binding<T>
    {
        private readonly IKernel kernel;
        private readonly Dictionary<Type, Func<object>> bindings;

        internal Binding(IKernel kernel, Dictionary<Type, Func<object>> bindings)
        {
            this.kernel = kernel;
            this.bindings = bindings;
        }

        public void To<TImplementation>() where TImplementation : T
        {
            bindings[typeof(T)] = () => kernel.TryGet(typeof(TImplementation));
        }

        public void ToMethod(Func<IKernel, T> method)
        {
            bindings[typeof(T)] = () => method(kernel);
        }
    }

    public class StandardKernel : IKernel
    {
        private readonly Dictionary<Type, Func<object>> bindings = new Dictionary<Type, Func<object>>();

        public Binding<T> Bind<T>()
        {
            return new Binding<T>(this, bindings);
        }

        public object TryGet(Type type)
        {
            Func<object> make;
            if (bindings.TryGetValue(type, out make))
                return make();
            if (type.IsAbstract || type.IsInterface || type.IsValueType || type.ContainsGenericParameters)
                return null;
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).FirstOrDefault();
            if (constructor == null)
                return null;
            var arguments = constructor.GetParameters().Select(p => TryGet(p.ParameterType)).ToArray();
            return arguments.Contains(null) ? null : constructor.Invoke(arguments);
        }

        public void Dispose()
        {
            bindings.Clear();
        }
    }
}

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        private static IKernel kernel;

        public IKernel Kernel
        {
            get { return kernel; }
        }

        public void Initialize(Func<IKernel> createKernel)
        {
            kernel = createKernel();
            DependencyResolver.SetResolver(kernel.TryGet, type => Enumerable.Empty<object>());
        }

        public void ShutDown()
        {
            kernel.Dispose();
            kernel = null;
        }
    }

    /// <summary>Ends the objects of a request; this kernel keeps none, so there is nothing to end.</summary>
    public class OnePerRequestHttpModule : IHttpModule
    {
        public void Init(HttpApplication application) { }

        public void Dispose() { }
    }

    /// <summary>Starts the IHttpModule that the kernel binds for each application instance.</summary>
    public class NinjectHttpModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            var module = (IHttpModule)new Bootstrapper().Kernel.TryGet(typeof(IHttpModule));
            if (module != null)
                module.Init(application);
        }

        public void Dispose() { }
    }

    public class HttpApplicationInitializationHttpModule : IHttpModule
    {
        public void Init(HttpApplication application) { }

        public void Dispose() { }
    }
}
