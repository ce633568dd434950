// Shared by the stand-ins in stubs/: makes a configured class through its constructor, and the arrays it takes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Stubs
{
    internal static class Construction
    {
        /// <summary>
        /// Calls the public constructor with the most parameters, each argument given by argument(parameter).
        /// </summary>
        public static object Create(Type type, Func<ParameterInfo, object> argument)
        {
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).FirstOrDefault();
            if (constructor == null) throw new InvalidOperationException(type + " has no public constructor.");
            return constructor.Invoke(constructor.GetParameters().Select(argument).ToArray());
        }

        /// <summary>
        /// An array of the element type holding the items, for an array parameter.
        /// </summary>
        public static Array ArrayOf(Type elementType, IEnumerable<object> items)
        {
            var objects = items.ToArray();
            var array = Array.CreateInstance(elementType, objects.Length);
            objects.CopyTo(array, 0);
            return array;
        }
    }
}
