using Autofac;
using Autofac.Builder;
using ProgramShortcuts.Components.Functions;
using ProgramShortcuts.Components.Services;

namespace ProgramShortcuts
{
    public class Bootstrap
    {
        public static IContainer Components()
        {
            var builder = new ContainerBuilder();

            // Console writers are shared singletons; every state gets the same instances.
            builder.Register<ConsoleClearScreen>()
                .As<IClearScreen>()
                .SingletonScoped();

            builder.Register<ConsoleWriteString>()
                .As<IWriteString>()
                .SingletonScoped();

            builder.Register<AlarmFunctionState>()
                .As<IFunctionState>()
                .Named("AlarmFunctionState");

            builder.Register<NewLineFunctionState>()
                .As<IFunctionState>()
                .Named("NewLineTransition");

            builder.Register<CalculatorFunctionState>()
                .As<IFunctionState>()
                .Named("CalculatorTransition");

            // The array order fixes the Tab cycle: Alarm first, then NewLine, then Calculator.
            // Each state is resolved by the name it was registered under, so the names here must
            // match the Named calls above.
            builder.Register<IConsoleInputService>(context => new ConsoleInputServiceImpl(new[]{
                context.Resolve<IFunctionState>("AlarmFunctionState"),
                context.Resolve<IFunctionState>("NewLineTransition"),
                context.Resolve<IFunctionState>("CalculatorTransition")
            }));

            return builder.Build();
        }
    }
}
