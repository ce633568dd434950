// Stand-in for Unity's configuration library (Microsoft.Practices.Unity.Configuration), which no
// registry here serves beside the Unity 5 container. It holds only what 001 calls: it reads the
// "unity" section of the application configuration file and registers each configured type
// mapping into the real Unity container.
using System;
using System.Configuration;
using System.Linq;
using System.Xml;
using Unity;
using Unity.Lifetime;

namespace Microsoft.Practices.Unity.Configuration
{
    /// <summary>
    /// The "unity" section: &lt;containers&gt; holding &lt;container&gt; elements.
    /// </summary>
    public class UnityConfigurationSection : IConfigurationSectionHandler
    {
        public ContainerElementCollection Containers { get; private set; }

        public object Create(object parent, object configContext, XmlNode section)
        {
            return new UnityConfigurationSection { Containers = new ContainerElementCollection(section.SelectNodes("containers/container")) };
        }
    }

    public class ContainerElementCollection
    {
        private readonly ContainerElement[] _Containers;

        public ContainerElementCollection(XmlNodeList containers)
        {
            _Containers = containers.Cast<XmlElement>().Select(container => new ContainerElement(container)).ToArray();
        }

        /// <summary>
        /// The container element that has no name.
        /// </summary>
        public ContainerElement Default
        {
            get
            {
                var container = _Containers.FirstOrDefault(element => element.Name == "");
                if (container == null) throw new ConfigurationErrorsException("The unity section has no container without a name.");
                return container;
            }
        }
    }

    /// <summary>
    /// A &lt;container&gt;: its &lt;types&gt; hold &lt;type type="..." mapTo="..." name="..."&gt;
    /// elements, each with an optional &lt;lifetime type="singleton"/&gt;.
    /// </summary>
    public class ContainerElement
    {
        private readonly XmlElement _Element;

        public ContainerElement(XmlElement element)
        {
            _Element = element;
        }

        public string Name
        {
            get { return _Element.GetAttribute("name"); }
        }

        /// <summary>
        /// Registers every configured mapping, in the order of the file, into the container.
        /// </summary>
        public void Configure(IUnityContainer container)
        {
            foreach (XmlElement type in _Element.SelectNodes("types/type"))
            {
                var name = type.HasAttribute("name") ? type.GetAttribute("name") : null;
                container.RegisterType(Type.GetType(type.GetAttribute("type"), true), Type.GetType(type.GetAttribute("mapTo"), true),
                    name, Lifetime(type.SelectSingleNode("lifetime") as XmlElement));
            }
        }

        private static ITypeLifetimeManager Lifetime(XmlElement lifetime)
        {
            if (lifetime == null) return null;
            if (lifetime.GetAttribute("type") == "singleton") return new ContainerControlledLifetimeManager();
            throw new ConfigurationErrorsException("Unknown lifetime type '" + lifetime.GetAttribute("type") + "'.");
        }
    }
}
