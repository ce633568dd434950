using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;
using System.Configuration;
using Unity;

namespace IoCContainers
{
    public class Bootstrap
    {
        /// <summary>
        /// Reads the "unity" section of the application configuration file and applies its default
        /// container to a new container.
        /// </summary>
        public static IUnityContainer Components()
        {
            //The registration of items in UnityContainer can be done in code or via .config
            IUnityContainer container = new UnityContainer();
            
            //Instead of a Code , in this project the configuration is done
            //via .config file
            UnityConfigurationSection section = 
                (UnityConfigurationSection)ConfigurationManager.GetSection("unity");
            
            // Throws if the configuration file has no "unity" section, because the cast above
            // gives null.
            section.Containers.Default.Configure(container);

            return container;
        }        
    }
}
