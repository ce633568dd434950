// Stand-in for StructureMap 2's API, which no registry here serves (the StructureMap served has no
// ObjectFactory, no ForRequestedType and no app.config reading). It holds only what 005 calls:
// registrations made in code and read from the application configuration file's "StructureMap"
// section, and classes made through their constructors.
using Stubs;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml;

namespace StructureMap
{
    public static class ObjectFactory
    {
        private static Container _Container = new Container();

        /// <summary>
        /// Starts a new set of registrations; the action can already ask for what it has registered.
        /// </summary>
        public static void Initialize(Action<IInitializationExpression> action)
        {
            _Container = new Container();
            action(_Container);
        }

        public static T GetInstance<T>()
        {
            return (T)_Container.GetInstance(typeof(T));
        }

        public static IList<T> GetAllInstances<T>()
        {
            return _Container.GetAllInstances(typeof(T)).Cast<T>().ToArray();
        }
    }

    public interface IInitializationExpression
    {
        /// <summary>
        /// Set to true, it reads the "StructureMap" section into the registrations at once.
        /// </summary>
        bool PullConfigurationFromAppConfig { set; }

        PluginFamilyExpression<T> ForRequestedType<T>();
    }

    /// <summary>
    /// Hands the "StructureMap" section on as its XML.
    /// </summary>
    public class ConfigurationSectionHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            return section;
        }
    }

    /// <summary>
    /// The instances registered for one requested type: the default one, and all of them in order.
    /// </summary>
    internal class PluginFamily
    {
        public readonly List<ConfiguredInstance> Instances = new List<ConfiguredInstance>();
        public ConfiguredInstance Default;
        public bool Singleton;

        public void Add(ConfiguredInstance instance, bool asDefault)
        {
            Instances.Add(instance);
            if (asDefault) Default = instance;
        }
    }

    internal class Container : IInitializationExpression
    {
        private readonly Dictionary<Type, PluginFamily> _Families = new Dictionary<Type, PluginFamily>();

        public bool PullConfigurationFromAppConfig
        {
            set { if (value) ReadAppConfig(); }
        }

        public PluginFamilyExpression<T> ForRequestedType<T>()
        {
            return new PluginFamilyExpression<T>(Family(typeof(T)));
        }

        /// <summary>
        /// Reads &lt;DefaultInstance PluginType="..." PluggedType="..."/&gt; and
        /// &lt;AddInstance PluginType="..." PluggedType="..." Name="..."/&gt; elements.
        /// </summary>
        private void ReadAppConfig()
        {
            var section = (XmlElement)ConfigurationManager.GetSection("StructureMap");
            foreach (var element in section.ChildNodes.OfType<XmlElement>())
            {
                if (element.LocalName != "DefaultInstance" && element.LocalName != "AddInstance") throw new ConfigurationErrorsException("Unknown element " + element.LocalName + " in the StructureMap section.");
                Family(Type.GetType(element.GetAttribute("PluginType"), true))
                    .Add(new ConfiguredInstance(Type.GetType(element.GetAttribute("PluggedType"), true)), element.LocalName == "DefaultInstance");
            }
        }

        private PluginFamily Family(Type pluginType)
        {
            PluginFamily family;
            if (!_Families.TryGetValue(pluginType, out family)) _Families.Add(pluginType, family = new PluginFamily());
            return family;
        }

        public object GetInstance(Type pluginType)
        {
            PluginFamily family;
            if (!_Families.TryGetValue(pluginType, out family) || family.Default == null) throw new InvalidOperationException("No default instance is registered for " + pluginType + ".");
            return Build(family, family.Default);
        }

        public IEnumerable<object> GetAllInstances(Type pluginType)
        {
            PluginFamily family;
            if (!_Families.TryGetValue(pluginType, out family)) return Enumerable.Empty<object>();
            return family.Instances.Select(instance => Build(family, instance));
        }

        /// <summary>
        /// A constructor argument given with WithCtorArg takes that value, any other the default
        /// instance of its type; a family of singletons keeps what it builds.
        /// </summary>
        private object Build(PluginFamily family, ConfiguredInstance instance)
        {
            if (instance.Built != null) return instance.Built;
            var built = Construction.Create(instance.ConcreteType, parameter =>
            {
                object value;
                return instance.Arguments.TryGetValue(parameter.Name, out value) ? value : GetInstance(parameter.ParameterType);
            });
            if (family.Singleton) instance.Built = built;
            return built;
        }
    }

    public class PluginFamilyExpression<T>
    {
        private readonly PluginFamily _Family;

        internal PluginFamilyExpression(PluginFamily family)
        {
            _Family = family;
        }

        public PluginFamilyExpression<T> AsSingletons()
        {
            _Family.Singleton = true;
            return this;
        }

        public PluginFamilyExpression<T> TheDefault
        {
            get { return this; }
        }

        public PluginFamilyExpression<T> Is
        {
            get { return this; }
        }

        public ConfiguredInstance OfConcreteType<TConcrete>() where TConcrete : T
        {
            var instance = new ConfiguredInstance(typeof(TConcrete));
            _Family.Add(instance, true);
            return instance;
        }
    }

    public class ConfiguredInstance
    {
        internal readonly Type ConcreteType;
        internal readonly Dictionary<string, object> Arguments = new Dictionary<string, object>();
        internal object Built;

        internal ConfiguredInstance(Type concreteType)
        {
            ConcreteType = concreteType;
        }

        public CtorArgument WithCtorArg(string name)
        {
            return new CtorArgument(this, name);
        }
    }

    public class CtorArgument
    {
        private readonly ConfiguredInstance _Instance;
        private readonly string _Name;

        internal CtorArgument(ConfiguredInstance instance, string name)
        {
            _Instance = instance;
            _Name = name;
        }

        public ConfiguredInstance EqualTo(object value)
        {
            _Instance.Arguments[_Name] = value;
            return _Instance;
        }
    }
}
