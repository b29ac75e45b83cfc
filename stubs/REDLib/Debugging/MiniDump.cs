// Stand-in for REDLib's crash dump writer: it writes the unhandled exception to the log instead.
using System;

namespace REDLib.Debugging
{
    public static class MiniDump
    {
        public static void TopLevelFilter(Object Sender, UnhandledExceptionEventArgs Args)
        {
            Log.Print(String.Format("Unhandled exception: {0}", Args.ExceptionObject));
        }
    }
}
