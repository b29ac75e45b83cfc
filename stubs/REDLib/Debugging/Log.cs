// Stand-in for REDLib's console log.
using System;

namespace REDLib.Debugging
{
    public static class Log
    {
        public static void Print(String Text)
        {
            Console.WriteLine("[{0:yyyy-MM-dd HH:mm:ss}] {1}", DateTime.Now, Text);
        }
    }
}
