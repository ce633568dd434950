// Stand-in for Spring.NET's core (Spring.Core), which no registry here serves. It holds only what
// 002 calls: the context configured in the application configuration file's "spring" section
// group, and the objects it defines, made through their constructors.
using Stubs;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml;

namespace Spring.Context.Support
{
    /// <summary>
    /// Hands a section of the "spring" group on as its XML.
    /// </summary>
    public class DefaultSectionHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            return section;
        }
    }

    /// <summary>
    /// The "spring/context" section: &lt;context name="..."&gt; with &lt;resource uri="config://..."/&gt;
    /// elements naming the sections that hold its objects.
    /// </summary>
    public class ContextHandler : DefaultSectionHandler
    {
    }

    public static class ContextRegistry
    {
        private static ApplicationContext _Context;

        /// <summary>
        /// The context configured in "spring/context"; its name is "spring.root" unless the file says otherwise.
        /// </summary>
        public static ApplicationContext GetContext(string name)
        {
            if (_Context == null) _Context = new ApplicationContext((XmlElement)ConfigurationManager.GetSection("spring/context"));
            if (_Context.Name != name) throw new ArgumentException("No context named '" + name + "' is configured.");
            return _Context;
        }
    }

    /// <summary>
    /// Objects defined as &lt;object id="..." type="Type, Assembly" singleton="..."&gt; with
    /// &lt;constructor-arg name="..." ref="..."/&gt; or a constructor-arg holding
    /// &lt;list element-type="..."&gt; of &lt;ref object="..."/&gt;.
    /// </summary>
    public class ApplicationContext
    {
        private readonly Dictionary<string, XmlElement> _Definitions = new Dictionary<string, XmlElement>();
        private readonly Dictionary<string, object> _Singletons = new Dictionary<string, object>();

        public ApplicationContext(XmlElement context)
        {
            Name = context.HasAttribute("name") ? context.GetAttribute("name") : "spring.root";
            foreach (var resource in Children(context, "resource"))
            {
                var uri = resource.GetAttribute("uri");
                if (!uri.StartsWith("config://")) throw new NotSupportedException("Only config:// resources are read: " + uri);
                foreach (var definition in Children((XmlElement)ConfigurationManager.GetSection(uri.Substring("config://".Length)), "object"))
                {
                    _Definitions.Add(definition.GetAttribute("id"), definition);
                }
            }
        }

        public string Name { get; private set; }

        public object GetObject(string id)
        {
            object instance;
            if (_Singletons.TryGetValue(id, out instance)) return instance;

            XmlElement definition;
            if (!_Definitions.TryGetValue(id, out definition)) throw new ArgumentException("No object with id '" + id + "' is defined.");

            var arguments = Children(definition, "constructor-arg").ToDictionary(argument => argument.GetAttribute("name"), Value);
            instance = Construction.Create(Type.GetType(definition.GetAttribute("type"), true), parameter =>
            {
                object value;
                if (!arguments.TryGetValue(parameter.Name, out value)) throw new ArgumentException("Object '" + id + "' has no constructor-arg '" + parameter.Name + "'.");
                return value;
            });
            if (definition.GetAttribute("singleton") != "false") _Singletons.Add(id, instance);
            return instance;
        }

        private object Value(XmlElement argument)
        {
            if (argument.HasAttribute("ref")) return GetObject(argument.GetAttribute("ref"));

            var list = Children(argument, "list").Single();
            return Construction.ArrayOf(Type.GetType(list.GetAttribute("element-type"), true),
                Children(list, "ref").Select(reference => GetObject(reference.GetAttribute("object"))));
        }

        private static IEnumerable<XmlElement> Children(XmlElement parent, string name)
        {
            return parent.ChildNodes.OfType<XmlElement>().Where(child => child.LocalName == name);
        }
    }
}
