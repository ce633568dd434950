/*
 * Sets up StructureMap's ObjectFactory, reading settings from the application config file and
 * registering the console input service with every function state passed to its constructor.
 */
using IoCContainers.Components.Functions;
using IoCContainers.Components.Services;
using StructureMap;

namespace IoCContainers
{
    public class Bootstrap
    {
        public static void Components()
        {
            ObjectFactory.Initialize(container =>
            {
                container.PullConfigurationFromAppConfig = true;
                // Singleton scope keeps the selected mode alive, because Program asks for the
                // service again on every key.
                container.ForRequestedType<IConsoleInputService>()
                    .AsSingletons()
                    .TheDefault.Is.OfConcreteType<ConsoleInputServiceImpl>()
                    .WithCtorArg("functionStates").EqualTo(ObjectFactory.GetAllInstances<IFunctionState>());                
            });
        }
    }
}
