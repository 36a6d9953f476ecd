// Part of the replacement for the maker's sync provider base (see SyncConnection.cs).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Devart.Data.Synchronization.Extensions
{
  public static class Extensions
  {
    public static IEnumerable<T> Where<T>(this IEnumerable<T> source, Func<T, bool> predicate)
    {
      return Enumerable.Where(source, predicate);
    }

    public static IEnumerable<T> Except<T>(this IEnumerable<T> source, IEnumerable<T> other)
    {
      return Enumerable.Except(source, other);
    }

    public static int Count<T>(this IEnumerable<T> source)
    {
      return Enumerable.Count(source);
    }

    /// <summary>
    /// Replaces each {Name} with the value of the object's property of that name.
    /// </summary>
    public static string Inject(this string template, object values)
    {
      if (values != null)
        foreach (var property in values.GetType().GetProperties())
          template = template.InjectSingleValue(property.Name, Convert.ToString(property.GetValue(values, null)));
      return template;
    }

    public static string InjectSingleValue(this string template, string name, string value)
    {
      return template.Replace("{" + name + "}", value);
    }
  }
}
