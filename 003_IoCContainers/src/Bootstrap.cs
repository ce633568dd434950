/*
 * Builds a Castle Windsor container that wires console text output and line clearing as
 * singletons, three keyboard modes under one shared interface, and a singleton input service that
 * routes keys to those modes. Program resolves everything from this container.
 */
using Castle.Core;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using IoCContainers.Components.Functions;
using IoCContainers.Components.Services;

namespace IoCContainers
{
    public class Bootstrap
    {
        public static IWindsorContainer Components()
        {
            var container = new WindsorContainer();

            container.Register(Component.For<IWriteString>().ImplementedBy<ConsoleWriteString>().LifeStyle.Is(LifestyleType.Singleton));
            container.Register(Component.For<IClearScreen>().ImplementedBy<ConsoleClearScreen>().LifeStyle.Is(LifestyleType.Singleton));

            // Registering several implementations of one interface lets Program collect all of
            // them with ResolveAll, so they can be handed to the input service.
            container.Register(Component.For<IFunctionState>().ImplementedBy<AlarmFunctionState>());
            container.Register(Component.For<IFunctionState>().ImplementedBy<NewLineFunctionState>());
            container.Register(Component.For<IFunctionState>().ImplementedBy<CalculatorFunctionState>());

            container.Register(Component.For<IConsoleInputService>().ImplementedBy<ConsoleInputServiceImpl>().LifeStyle.Is(LifestyleType.Singleton));


            return container;
        }
    }
}
