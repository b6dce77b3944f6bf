// Stand-in for the MFC application state, HTML Help, the thread locale, code-page conversion and MFC's
// exceptions as Module1 uses them.
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

internal partial class Module1
{
    static unsafe AFX_MODULE_STATE* moduleState;

    /// <summary>One module state; its +4 points at the application object, whose help file is the program's path with .chm.</summary>
    internal static unsafe partial AFX_MODULE_STATE* AfxGetModuleState()
    {
        if (moduleState == null)
        {
            CWinApp* app = (CWinApp*)@new((uint)sizeof(CWinApp));
            app->m_pszHelpFilePath = (sbyte*)Marshal.StringToHGlobalAnsi(Path.ChangeExtension(Path.GetFullPath(Environment.GetCommandLineArgs()[0]), ".chm"));
            moduleState = (AFX_MODULE_STATE*)@new(16u);
            *(CWinApp**)((byte*)moduleState + 4L) = app;
        }
        return moduleState;
    }

    /// <summary>There is no help viewer here: the request is written to standard output and no window opens.</summary>
    internal static unsafe partial HWND__* AfxHtmlHelp(HWND__* p0, sbyte* p1, uint p2, uint p3)
    {
        Console.WriteLine("HtmlHelp {0} command {1} data {2}", new string(p1), p2, p3);
        return null;
    }

    internal static partial void AfxThrowInvalidArgException()
    {
        throw new ArgumentException();
    }

    internal static partial int SetThreadLocale(uint p0)
    {
        try
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo((int)p0);
            return 1;
        }
        catch (CultureNotFoundException)
        {
            return 0;
        }
    }

    internal static partial ushort SetThreadUILanguage(ushort p0)
    {
        try
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(p0);
            return p0;
        }
        catch (CultureNotFoundException)
        {
            return 0;
        }
    }

    /// <summary>
    /// Converts p3 characters (-1: up to and with the terminator) to code page p0, replacing what it cannot hold
    /// with '?'. Returns the bytes written, the bytes needed when p5 is 0, or 0 when they do not fit.
    /// </summary>
    internal static unsafe partial int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7)
    {
        if (p3 < 0)
            for (p3 = 1; p2[p3 - 1] != '\0'; p3++) { }
        Encoding encoding = Encoding.GetEncoding((int)p0, new EncoderReplacementFallback("?"), DecoderFallback.ReplacementFallback);
        int needed = encoding.GetByteCount(p2, p3);
        if (p5 == 0)
            return needed;
        if (p5 < needed)
            return 0;
        return encoding.GetBytes(p2, p3, (byte*)p4, p5);
    }
}
