/*
 * Deep-copies arbitrary object graphs through reflection. DeepClone starts InternalClone with a
 * visited map keyed by reference identity. InternalClone shallow-copies each object with
 * MemberwiseClone, records it, then replaces every non-primitive field, array element and
 * base-class private field with a recursive clone. Strings and primitive values are returned as
 * they are, and delegates become null. Shared references and cycles stay intact in the copy,
 * because the map returns the clone already made for an object. ArrayExtensions and ArrayTraverse
 * walk every index of an array of any rank.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
namespace Pelremex.Entities.Basic.Static.Extensions
{
    public static class CloneExtensions
    {
        /// <summary>
        /// Object.MemberwiseClone is protected, so it is fetched once by reflection and invoked on
        /// any instance to get a shallow copy of the same runtime type.
        /// </summary>
        private static readonly MethodInfo CloneMethod = typeof(Object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance);
        public static Object DeepClone(this Object originalObject)
        {
            // The visited map uses reference identity, so two distinct objects whose Equals says
            // they are equal still get separate clones.
            return InternalClone(originalObject, new Dictionary<Object, Object>(new ReferenceEqualityComparer()));
        }

        public static T DeepClone<T>(this T original)
        {
            return (T)(DeepClone((Object)original));
        }

        private static Object InternalClone(Object originalObject, IDictionary<Object, Object> visited)
        {
            // Strings and primitive values are immutable, so the original is returned rather than
            // copied.
            if (originalObject == null) return null;
            var typeToReflect = originalObject.GetType();
            if (IsPrimitive(typeToReflect)) return originalObject;
            // This lookup comes before the copy, so an object met twice, or reached again through
            // a cycle, maps to the single clone already made for it.
            if (visited.ContainsKey(originalObject)) return visited[originalObject];
            // Delegates are not copied. Any delegate field in the clone ends up null.
            if (typeof(Delegate).IsAssignableFrom(typeToReflect)) return null;
            var cloneObject = CloneMethod.Invoke(originalObject, null);
            // The clone is recorded before its fields are visited, so a field that points back to
            // this object resolves to this clone and the recursion ends.
            visited.Add(originalObject, cloneObject);
            if (typeToReflect.IsArray)
            {
                // MemberwiseClone already copied the elements. Only elements that are not strings
                // or primitives are replaced here, each with its own deep clone.
                if (!IsPrimitive(typeToReflect.GetElementType()))
                {
                    Array clonedArray = (Array)cloneObject;
                    clonedArray.ForEach((array, indices) => array.SetValue(InternalClone(clonedArray.GetValue(indices), visited), indices));
                }
            }
            CloneFields(originalObject, visited, cloneObject, typeToReflect);
            // Public, protected and internal fields, including inherited ones, are handled by the
            // call above. GetFields does not return private fields declared in base classes, so
            // those are cloned separately here.
            RecursiveCloneBaseTypePrivateFields(originalObject, visited, cloneObject, typeToReflect);
            return cloneObject;
        }
        public static bool IsPrimitive(this Type type)
        {
            if (type == typeof(String)) return true;
            // Other value types, such as enums, decimal, DateTime and structs, return false here,
            // so they are boxed and cloned field by field.
            return (type.IsValueType & type.IsPrimitive);
        }
        private static void CloneFields(Object originalObject, IDictionary<Object, Object> visited, Object cloneObject, Type typeToReflect, BindingFlags bindingFlags =
        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy, Func<FieldInfo, bool> filter = null)
        {
            // Fields of primitive or string type are skipped, because MemberwiseClone has already
            // copied their values.
            foreach (var fieldInfo in typeToReflect.GetFields(bindingFlags))
            {
                if (filter != null && filter(fieldInfo) == false) continue;
                if (IsPrimitive(fieldInfo.FieldType)) continue;
                var originalFieldValue = fieldInfo.GetValue(originalObject);
                var clonedFieldValue = InternalClone(originalFieldValue, visited);
                fieldInfo.SetValue(cloneObject, clonedFieldValue);
            }
        }
        private static void RecursiveCloneBaseTypePrivateFields(Object originalObject, IDictionary<Object, Object> visited, Object cloneObject, Type typeToReflect)
        {
            if (typeToReflect.BaseType != null)
            {
                RecursiveCloneBaseTypePrivateFields(originalObject, visited, cloneObject, typeToReflect.BaseType);
                // Recursion runs down to the deepest base type first and then clones base types in
                // order toward the derived type. The IsPrivate filter stops inherited protected or
                // internal fields from being cloned a second time.
                CloneFields(originalObject, visited, cloneObject, typeToReflect.BaseType, BindingFlags.Instance | BindingFlags.NonPublic, info => info.IsPrivate);
            }
        }
    }
    /// <summary>
    /// Compares by object identity and hashes with the runtime identity hash, ignoring any Equals
    /// or GetHashCode override. Null hashes to 0.
    /// </summary>
    public class ReferenceEqualityComparer : EqualityComparer<Object>
    {
        public override bool Equals(object x, object y)
        {
            return ReferenceEquals(x, y);
        }
        public override int GetHashCode(object obj)
        {
            if (obj == null) return 0;
            return RuntimeHelpers.GetHashCode(obj);
        }
    }
    public static class ArrayExtensions
    {
        public static void ForEach(this Array array, Action<Array, int[]> action)
        {
            // An empty array has no valid position. Without this return, the action would run once
            // on index 0 and fail.
            if (array.LongLength == 0) return;
            ArrayTraverse walker = new ArrayTraverse(array);
            do action(array, walker.Position);
            while (walker.Step());
        }
    }
    /// <summary>
    /// Steps through all index tuples of an array like an odometer, with dimension 0 changing
    /// fastest. For a 2×3 array the order is [0,0], [1,0], [0,1], [1,1], [0,2], [1,2].
    /// </summary>
    internal class ArrayTraverse
    {
        public int[] Position;
        private int[] maxLengths;
        public ArrayTraverse(Array array)
        {
            maxLengths = new int[array.Rank];
            for (int i = 0; i < array.Rank; ++i)
            {
                maxLengths[i] = array.GetLength(i) - 1;
            }
            Position = new int[array.Rank];
        }
        /// <summary>
        /// Finds the lowest dimension still below its maximum, increments it and resets all lower
        /// dimensions to 0. It returns false once every dimension is at its maximum.
        /// </summary>
        public bool Step()
        {
            for (int i = 0; i < Position.Length; ++i)
            {
                if (Position[i] < maxLengths[i])
                {
                    Position[i]++;
                    for (int j = 0; j < i; j++)
                    {
                        Position[j] = 0;
                    }
                    return true;
                }
            }
            return false;
        }
    }
}
