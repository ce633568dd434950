using Castle.Core;
using Castle.Windsor;
using IoCContainers.Components.Functions;
using IoCContainers.Components.Services;

namespace IoCContainers
{
    public class Bootstrap
    {
        public static IWindsorContainer Components()
        {
            // The order of the IFunctionState registrations below sets the order Tab cycles
            // through them.
            var container = new WindsorContainer();

            container.AddComponentLifeStyle<IWriteString, ConsoleWriteString>(LifestyleType.Singleton);
            container.AddComponentLifeStyle<IClearScreen, ConsoleClearScreen>(LifestyleType.Singleton);

            // These have the default Windsor lifestyle, a singleton, so each state keeps its text
            // between resolves.
            container.AddComponent<IFunctionState, AlarmFunctionState>();
            container.AddComponent<IFunctionState, NewLineFunctionState>();
            container.AddComponent<IFunctionState, CalculatorFunctionState>();

            // Registered as a singleton so the selected mode persists across keys.
            container.AddComponentLifeStyle<IConsoleInputService, ConsoleInputServiceImpl>(LifestyleType.Singleton);


            return container;
        }
    }
}
