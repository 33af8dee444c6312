using System;

namespace DD
{
    /*##日志：各值以空格相连写到控制台*/
    public static class DDLog
    {
        public static void Log(params object[] values)
        {
            Console.WriteLine(values == null ? "null" : string.Join(" ", values));
        }
    }
}
