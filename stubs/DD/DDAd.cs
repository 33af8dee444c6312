// Stand-in for DD.DDAd (the DD framework's rewarded-ad service over an ad SDK, not rebuilt here): no ad is ever ready
// unless a test's own call to SetForTest says so.
using System;

namespace DD
{
    public class DDAd
    {
        public static DDAd sInstance = new DDAd();

        bool ready;
        bool watched;

        // tests only: whether an ad is ready, and whether the player watches it to its end
        public void SetForTest(bool ready, bool watched)
        {
            this.ready = ready;
            this.watched = watched;
        }

        public bool RewardAdIsReady()
        {
            return ready;
        }

        // calls back at once: true only when an ad was ready and watched to its end
        public void RewardAdShow(Action<bool> callback)
        {
            if (callback != null)
            {
                callback(ready && watched);
            }
        }
    }
}
