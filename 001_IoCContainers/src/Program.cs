using IoCContainers.Components.Services;
using System;
using Unity;

namespace IoCContainers
{
    class Program
    {
        static void Main(string[] args)
        {
            // All registrations come from the configuration file, so missing entries fail here
            // rather than at compile time.
            var container = Bootstrap.Components();

            while (true)
            {
                var consoleKeyInfo = Console.ReadKey(intercept: true);

                // The service is resolved on every key press; the selected mode survives between
                // presses only if the container hands back the same instance each time.
                var consoleInput = container.Resolve<IConsoleInputService>();
                consoleInput.Handle(consoleKeyInfo);

                //this is the cancelation point. 
                //once the user presses Escape, we exit the application
                if (consoleKeyInfo.Key == ConsoleKey.Escape) break;
            }
        }
    }
}
