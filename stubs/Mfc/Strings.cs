// Stand-in for ATL's CString functions that Module1 calls. A CString is a 4-byte slot holding a pinned GCHandle
// of a zero-terminated byte[] (char[] for the wide CStringW).
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    static unsafe Array Chars(void* s)
    {
        return (Array)GCHandle.FromIntPtr((IntPtr)(*(int*)s)).Target;
    }

    static unsafe void* Address(void* s)
    {
        return GCHandle.FromIntPtr((IntPtr)(*(int*)s)).AddrOfPinnedObject().ToPointer();
    }

    /// <summary>Pins chars as the string's text; a constructor passes free = false for a slot not yet set.</summary>
    static unsafe void Assign(void* s, Array chars, bool free = true)
    {
        if (free)
            GCHandle.FromIntPtr((IntPtr)(*(int*)s)).Free();
        *(int*)s = GCHandle.ToIntPtr(GCHandle.Alloc(chars, GCHandleType.Pinned)).ToInt32();
    }

    static unsafe byte[] Copy(sbyte* p, int length)
    {
        byte[] bytes = new byte[length + 1];
        Marshal.Copy((IntPtr)p, bytes, 0, length);
        return bytes;
    }

    static unsafe int Length(sbyte* p)
    {
        int n = 0;
        while (p[n] != 0) n++;
        return n;
    }

    internal static unsafe partial ATL.k* wl(ATL.k* p0)
    {
        Assign(p0, new byte[1], false);
        return p0;
    }

    internal static unsafe partial ATL.k* wf(ATL.k* p0, ATL.k* p1)
    {
        sbyte* text = wp((ATL.al*)p1);
        Assign(p0, Copy(text, Length(text)));
        return p0;
    }

    internal static unsafe partial ATL.k* wf(ATL.k* p0, sbyte* p1)
    {
        Assign(p0, Copy(p1, Length(p1)));
        return p0;
    }

    internal static unsafe partial sbyte* wp(ATL.al* p0)
    {
        return (sbyte*)Address(p0);
    }

    /// <summary>GetBuffer: room for p1 characters and the terminator, keeping the text.</summary>
    internal static unsafe partial sbyte* wy(ATL.al* p0, int p1)
    {
        if (Chars(p0).Length <= p1)
        {
            sbyte* text = wp(p0);
            byte[] bytes = new byte[p1 + 1];
            Marshal.Copy((IntPtr)text, bytes, 0, Length(text));
            Assign(p0, bytes);
        }
        return wp(p0);
    }

    /// <summary>ReleaseBuffer: keeps p1 characters, or the text up to the terminator for -1.</summary>
    internal static unsafe partial void ww(ATL.al* p0, int p1)
    {
        sbyte* text = wp(p0);
        Assign(p0, Copy(text, p1 < 0 ? Length(text) : p1));
    }

    internal static unsafe partial ATL.aq* wr(ATL.aq* p0, char* p1)
    {
        int length = 0;
        while (p1[length] != '\0') length++;
        char[] chars = new char[length + 1];
        Marshal.Copy((IntPtr)p1, chars, 0, length);
        Assign(p0, chars, false);
        return p0;
    }

    internal static unsafe partial char* wx(ATL.at* p0)
    {
        return (char*)Address(p0);
    }

    internal static unsafe partial int wz(ATL.at* p0)
    {
        return Array.IndexOf((char[])Chars(p0), '\0');
    }
}
