// Stand-in for DD.DDVibrator (the device's vibrator, not rebuilt here): it only records the calls.
namespace DD
{
    public static class DDVibrator
    {
        public static int Count;

        public static void Vibrate毫秒(int milliseconds)
        {
            Count++;
        }
    }
}
