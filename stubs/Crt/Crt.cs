// Stand-in for the C++/CLI runtime's start-up and exit-list support that Module1's module code uses: its types
// and the members the file leaves out. This module has no native or per-process initializers of its own.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace a
{
    internal struct ai { }
}

namespace b
{
    internal class Progress
    {
        internal enum State { Uninitialized, Started, Completed }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct LanguageSupport { }

    internal class ThisModule { }

    internal class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message) { }
        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
    }

    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public Exception NestedException { get; }
    }

    /// <summary>Runs the registered handlers, last first, when the domain unloads or the process exits.</summary>
    internal class ModuleUninitializer
    {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();
        readonly Stack<EventHandler> handlers = new Stack<EventHandler>();

        ModuleUninitializer()
        {
            AppDomain.CurrentDomain.DomainUnload += Uninitialize;
            AppDomain.CurrentDomain.ProcessExit += Uninitialize;
        }

        internal void AddHandler(EventHandler handler)
        {
            handlers.Push(handler);
        }

        void Uninitialize(object source, EventArgs arguments)
        {
            while (handlers.Count != 0)
                handlers.Pop()(source, arguments);
        }
    }
}

internal struct _EXCEPTION_POINTERS { }

internal enum __enative_startup_state { __uninitialized, __initializing, __initialized }

internal partial class Module1
{
    internal static bool nb;
    internal static bool nc;
    internal static bool nd;
    internal static bool nh;
    internal static int ne;
    internal static uint nl;
    internal static unsafe delegate*<void>* nm;
    internal static unsafe delegate*<void>* nn;
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;

    // Whether there are per-process, and native, initializers: this module has none.
    internal static bool ua() { return false; }
    internal static bool ub() { return false; }

    /// <summary>Initializes the default domain when it needs it; there is nothing to run for it.</summary>
    internal static void ue()
    {
        if (uc())
        {
            nb = ua();
            nd = ub();
        }
    }

    internal static unsafe void us(b.LanguageSupport* e)
    {
        un(e);
        ur(e);
    }

    internal static unsafe void uv()
    {
        if (nb || nd)
            uu(null);
    }

    internal static unsafe void vg(object value)
    {
        no = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
    }

    internal static unsafe object vh()
    {
        return no == null ? null : GCHandle.FromIntPtr((IntPtr)no).Target;
    }

    internal static unsafe void vi()
    {
        if (no != null)
        {
            GCHandle.FromIntPtr((IntPtr)no).Free();
            no = null;
        }
    }

    // The static object whose destructor to() registers holds nothing to release.
    internal static void tp() { }

    internal static unsafe int _atexit_m(delegate*<void> func)
    {
        fixed (uint* size = &nl)
        fixed (delegate*<void>** end = &nn)
        fixed (delegate*<void>** begin = &nm)
            return _atexit_helper(func, size, end, begin);
    }

    static unsafe void RunBackwards(delegate*<void>* begin, delegate*<void>* end)
    {
        if (begin == null)
            return;
        begin = (delegate*<void>*)DecodePointer(begin);
        end = (delegate*<void>*)DecodePointer(end);
        while (--end >= begin)
            (*end)();
    }

    internal static unsafe void _exit_callback()
    {
        RunBackwards(nm, nn);
    }

    internal static unsafe void _app_exit_callback()
    {
        RunBackwards(__onexitbegin_app_domain, __onexitend_app_domain);
    }

    internal static unsafe void ___CxxCallUnwindDelDtor(delegate*<void*, void> f, void* p)
    {
        f(p);
    }
}
