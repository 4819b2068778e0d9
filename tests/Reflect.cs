using System;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Reaches the forms' private controls and handlers, as a user's clicks reach them.
/// </summary>
static class Reflect
{
  const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

  public static T Get<T>(object o, string name)
  {
    return (T)o.GetType().GetField(name, All).GetValue(o);
  }

  public static object Call(object o, string name, params object[] args)
  {
    try
    {
      return o.GetType().GetMethod(name, All).Invoke(o, args);
    }
    catch (TargetInvocationException e)
    {
      throw e.InnerException;
    }
  }

  public static object Click(object o, string handler)
  {
    return Call(o, handler, null, EventArgs.Empty);
  }

  /// <summary>
  /// A new empty folder, made the working folder.
  /// </summary>
  public static string NewWorkFolder()
  {
    string dir = Path.Combine(Path.GetTempPath(), "suite-tests-" + Guid.NewGuid().ToString("N"));
    Directory.CreateDirectory(dir);
    Environment.CurrentDirectory = dir;
    return dir;
  }
}
