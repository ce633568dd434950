using IoCContainers.Components.Services;
using Ninject;
using System;

namespace IoCContainers
{
    class Program
    {
        static void Main(string[] args)
        {
            var kernel = Bootstrap.Components();
            while (true)
            {
                var input = Console.ReadKey(true);
                // Each key asks the kernel again; because this binding is transient, every key
                // gets a fresh service whose selection starts at -1, so Tab state does not carry
                // over between keys.
                var consoleInputService = kernel.Get<IConsoleInputService>();
                consoleInputService.Handle(input);
                if (input.Key == ConsoleKey.Escape)
                {
                    return;
                }
            }
        }
    }
}
