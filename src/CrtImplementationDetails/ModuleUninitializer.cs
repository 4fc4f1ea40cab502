/*
 * Wraps failures raised while a mixed C++ module loads, and runs registered cleanup handlers when
 * the application domain unloads or the process exits. The static constructor builds a single
 * ModuleUninitializer, which is a Stack, and its constructor hooks SingletonDomainUnload to both
 * runtime events. AddHandler pushes delegates under a shared lock, and at shutdown they run newest
 * first under that same lock.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;

namespace CrtImplementationDetails
{
  [Serializable]
  internal class ModuleLoadException : Exception
  {
    protected ModuleLoadException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

    public ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }

    public ModuleLoadException(string message) : base(message) { }

    public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
  }

  [Serializable]
  internal class ModuleLoadExceptionHandlerException : ModuleLoadException
  {
    protected ModuleLoadExceptionHandlerException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
    {
      // Reads back the value GetObjectData stored under the "NestedException" key, so the key
      // string must match in both places or the nested exception is lost on deserialization.
      _nestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
    }

    public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
    {
      NestedException = nestedException;
    }

    public Exception NestedException
    {
      get
      {
        return _nestedException;
      }
      set
      {
        _nestedException = value;
      }
    }

    public override string ToString()
    {
      // Null inner or nested exceptions become empty text, so the format call never receives null
      // for {2} or {3}.
      string innerStr = InnerException != null ? InnerException.ToString() : string.Empty;
      string nestedStr = NestedException != null ? NestedException.ToString() : string.Empty;
      return string.Format(formatString, new object[] { GetType(), Message != null ? Message : string.Empty, innerStr != null ? innerStr : string.Empty, nestedStr != null ? nestedStr : string.Empty });
    }

    [SecurityCritical]
    public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
    {
      base.GetObjectData(info, context);
      info.AddValue("NestedException", NestedException, typeof(Exception));
    }

    /// <summary>
    /// {0} is the runtime type, {1} the message, {2} the primary (inner) exception and {3} the
    /// nested one, each framed by start and end markers.
    /// </summary>
    private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

    private Exception _nestedException;
  }

  internal class ModuleUninitializer : Stack
  {
    /// <summary>
    /// Guards the stack in both AddHandler and SingletonDomainUnload, and the static constructor
    /// assigns it before creating the singleton.
    /// </summary>
    private static object @lock;

    [SecuritySafeCritical]
    private ModuleUninitializer()
    {
      EventHandler handler = new System.EventHandler(this.SingletonDomainUnload);
      AppDomain.CurrentDomain.DomainUnload += handler;
      AppDomain.CurrentDomain.ProcessExit += handler;
    }

    [SecuritySafeCritical]
    internal void AddHandler(System.EventHandler handler)
    {
      bool lockFlag = false;
      // Prepares the following try/finally as a constrained region. Monitor.Enter sets lockFlag
      // only once the lock is held, so the finally exits the monitor only if it was really
      // entered.
      System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        System.Threading.Monitor.Enter(@lock, ref lockFlag);
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareDelegate(handler);
        this.Push(handler);
      }
      finally
      {          if (lockFlag)
            System.Threading.Monitor.Exit(@lock);
      }
    }

    internal static ModuleUninitializer _ModuleUninitializer;
    [SecurityCritical]
    static ModuleUninitializer()
    {
      @lock = new object();
      _ModuleUninitializer = new ModuleUninitializer();
    }

    [PrePrepareMethod]
    [SecurityCritical]
    private void SingletonDomainUnload(object source, EventArgs arguments)
    {
      bool lockFlag = false;
      System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        System.Threading.Monitor.Enter(@lock, ref lockFlag);
        // Stack enumerates from the top, so the handler added last runs first. An exception from a
        // handler ends the loop, and the finally blocks still dispose the enumerator and release
        // the lock.
        var enumerator = GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
            ((EventHandler)enumerator.Current).Invoke(source, arguments);
        }
        finally
        {            IDisposable disposable = enumerator as IDisposable;
            if (disposable != null)
              disposable.Dispose();}
      }
      finally
      {          if (lockFlag)
            System.Threading.Monitor.Exit(@lock);
      }
    }
  }
}
