/*
 * Builds the Ninject kernel for the console app by registering shared output and line-clearing
 * services, three mode states under one interface, and the input service. The input service takes
 * the mode states as an array, so it receives one of each binding; because that service is a
 * singleton, each mode state is created once and keeps its own fields.
 */
using IoCContainers.Components.Functions;
using IoCContainers.Components.Services;
using Ninject;
using Ninject.Modules;

namespace IoCContainers
{
    public class Bootstrap : Module
    {
        public static IKernel Components()
        {
            return new StandardKernel(new Bootstrap());
        }

        public override void Load()
        {
            // All three mode states receive these same two service instances.
            Bind<IWriteString>().To<ConsoleWriteString>().InSingletonScope();
            Bind<IClearScreen>().To<ConsoleClearScreen>().InSingletonScope();

            // The names only tell the three bindings apart; nothing shown resolves a state by
            // name.
            Bind<IFunctionState>().To<AlarmFunctionState>().Named("Alarm");
            Bind<IFunctionState>().To<NewLineFunctionState>().Named("NewLine");
            Bind<IFunctionState>().To<CalculatorFunctionState>().Named("Calculator");

            // Singleton binding, so every Get returns the same service and the selected mode
            // survives between keys.
            Bind<IConsoleInputService>().To<ConsoleInputServiceImpl>().InSingletonScope();
        }
    }
}
