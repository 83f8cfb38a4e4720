// Stand-in for WebActivatorEx, which no registry here serves: at ASP.NET's pre-start it calls the start
// methods that the bin assemblies name, and their shutdown methods when the application ends.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;

[assembly: PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), "Run")]

namespace WebActivatorEx
{
    public abstract class ActivationMethodAttribute : Attribute
    {
        private readonly Type type;
        private readonly string methodName;

        protected ActivationMethodAttribute(Type type, string methodName)
        {
            this.type = type;
            this.methodName = methodName;
        }

        public void Invoke()
        {
            type.GetMethod(methodName).Invoke(null, null);
        }
    }

    /// <summary>
    /// There is no PostApplicationStartMethod here, unlike WebActivatorEx, which also runs methods
    /// after Application_Start.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class PreApplicationStartMethodAttribute : ActivationMethodAttribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ApplicationShutdownMethodAttribute : ActivationMethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }

    public static class ActivationManager
    {
        public static void Run()
        {
            var assemblies = Directory.GetFiles(HttpRuntime.BinDirectory, "*.dll")
                .Select(file => Assembly.Load(AssemblyName.GetAssemblyName(file))).ToList();
            foreach (var start in assemblies.SelectMany(a => a.GetCustomAttributes<PreApplicationStartMethodAttribute>()))
                start.Invoke();
            AppDomain.CurrentDomain.DomainUnload += (sender, e) =>
            {
                foreach (var stop in assemblies.SelectMany(a => a.GetCustomAttributes<ApplicationShutdownMethodAttribute>()))
                    stop.Invoke();
            };
        }
    }
}
