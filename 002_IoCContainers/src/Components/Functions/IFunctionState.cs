/*
 * The contract for a console mode: handle one key, or announce itself.
 */
using System;

namespace IoCContainers.Components.Functions
{
    public interface IFunctionState
    {
        void InteractWithUser(ConsoleKeyInfo consoleKeyInfo);
        void InformUserOfCurrentState();
    }
}
