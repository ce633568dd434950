/*
 * Feeds each key, unechoed, to the input service until Escape ends the loop and disposes the
 * container.
 */
using Autofac;
using System;

namespace ProgramShortcuts
{
    class Program
    {
        static void Main(string[] args)
        {
            using (var container = Bootstrap.Components())
            {
                while (true)
                {
                    var input = Console.ReadKey(true);
                    // The service is a singleton, so every key reaches the same service and mode
                    // state.
                    var consoleInputService = container.Resolve<Components.Services.IConsoleInputService>();
                    consoleInputService.Handle(input);
                    if (input.Key == ConsoleKey.Escape)
                    {
                        break;
                    }
                }
            }
        }
    }
}
