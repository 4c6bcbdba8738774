// Stand-in for the maker's "Guodao" helper library: the members that migrater calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Guodao
{
    public static class common
    {
        /// <summary>
        /// Empty: null, DBNull or empty text.
        /// </summary>
        public static bool IsEmpty(this object o)
        {
            return o == null || o is DBNull || string.IsNullOrEmpty(o.ToString());
        }

        public static bool IsNotEmpty(this object o)
        {
            return !IsEmpty(o);
        }

        public static IEnumerable<R> Map<T, R>(this IEnumerable<T> source, Func<T, R> selector)
        {
            return source.Select(selector);
        }

        public static IEnumerable<T> Filter<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            return source.Where(predicate);
        }

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (T item in source)
            {
                action(item);
            }
        }

        public static string Join(this IEnumerable<string> source, string separator)
        {
            return string.Join(separator, source);
        }
    }
}
