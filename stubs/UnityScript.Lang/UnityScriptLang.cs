// Stand-in for the UnityScript.Lang runtime library, which no registry serves: UnityScript's
// growing Array and the late-bound call that the converted scripts make.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
    public class Array : IEnumerable
    {
        readonly List<object> items = new List<object>();

        // Setting past the end grows the array.
        public object this[int index]
        {
            set
            {
                while (items.Count <= index)
                    items.Add(null);
                items[index] = value;
            }
        }

        public void Push(object value) => items.Add(value);

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>
    /// Invoke ignores argument types for overloads, unlike UnityScript's binding.
    /// </summary>
    public static class UnityRuntimeServices
    {
        // Calls a method by name on the target.
        public static object Invoke(object target, string name, object[] args, Type scriptBaseType) =>
            target.GetType().GetMethod(name).Invoke(target, args);
    }
}
