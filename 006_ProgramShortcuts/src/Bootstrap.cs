/*
 * Builds the Autofac container. The console writer and the line clearer are shared singletons. The
 * three mode states are registered by name so the input service can be handed them as an ordered
 * array.
 */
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

            builder.RegisterType<ConsoleClearScreen>()
                .As<IClearScreen>()
                .SingleInstance();

            builder.RegisterType<ConsoleWriteString>()
                .As<IWriteString>()
                .SingleInstance();

            builder.RegisterType<AlarmFunctionState>()
                .As<IFunctionState>()
                .Named<IFunctionState>("AlarmFunctionState");

            builder.RegisterType<NewLineFunctionState>()
                .As<IFunctionState>()
                .Named<IFunctionState>("NewLineTransition");

            builder.RegisterType<CalculatorFunctionState>()
                .As<IFunctionState>()
                .Named<IFunctionState>("CalculatorTransition");

            // The array order sets the Tab cycle: Alarm, then NewLine, then Calculator. Because
            // the service is a singleton, these resolved states are created once and kept for
            // every later key.
            builder.Register<IConsoleInputService>(context => new ConsoleInputServiceImpl(new[]{
                context.ResolveNamed<IFunctionState>("AlarmFunctionState"),
                context.ResolveNamed<IFunctionState>("NewLineTransition"),
                context.ResolveNamed<IFunctionState>("CalculatorTransition")
            })).SingleInstance();

            return builder.Build();
        }
    }
}
