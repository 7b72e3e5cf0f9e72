// Stand-in for the Boo.Lang runtime library that UnityScript compiled against, which no registry
// serves: the runtime services the converted scripts call and the base classes of their generators.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);

        // Sets a field or a property by name, as UnityScript's dynamic assignment does.
        public static void SetProperty(object target, string name, object value)
        {
            Type type = target.GetType();
            PropertyInfo property = type.GetProperty(name);
            if (property != null)
                property.SetValue(target, value);
            else
                type.GetField(name).SetValue(target, value);
        }
    }
}

namespace Boo.Lang
{
    public abstract class GenericGenerator<T> : IEnumerable<T>
    {
        public abstract IEnumerator<T> GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    // A generator's steps: _state says where MoveNext goes on; Yield hands a value out.
    public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
    {
        protected int _state;
        T current;

        public T Current => current;
        object IEnumerator.Current => current;

        public abstract bool MoveNext();

        protected bool Yield(int state, T value)
        {
            _state = state;
            current = value;
            return true;
        }

        protected void YieldDefault(int state)
        {
            _state = state;
            current = default;
        }

        public void Reset() => throw new NotSupportedException();

        public void Dispose() { }
    }
}
