/*
 * Reads keys without echoing them and passes each one to the input service resolved from the
 * container. The loop stops after Escape.
 */
using Castle.MicroKernel;
using IoCContainers.Components.Services;
using System;

namespace IoCContainers
{
    class Program
    {
        static void Main(string[] args)
        {
            var container = Bootstrap.Components();

            while (true)
            {
                var key = Console.ReadKey(true);

                var dictionary = new Arguments();
                // The modes are passed as the functionStates constructor argument on every key.
                // Because the service is a singleton, only the first resolve actually builds it
                // with them.
                dictionary.Add("functionStates", container.ResolveAll<Components.Functions.IFunctionState>());

                var consoleInputService = container.Resolve<IConsoleInputService>(dictionary);
                consoleInputService.Handle(key);

                if (key.Key == ConsoleKey.Escape) break;
            }
        }
    }
}
