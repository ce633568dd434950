/*
 * One selectable input mode, announced when it is selected and then given each key while it is
 * active.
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
