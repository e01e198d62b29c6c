/*
 * Paces a loop at a fixed interval: a periodic System.Timers.Timer sets an AutoResetEvent, and
 * Join blocks the caller until the next tick.
 */
using System.Threading;
using System.Timers;


namespace IntroTunes
{
    class TimerThread
    {
        System.Timers.Timer TimerThreading;
        AutoResetEvent ARE = new AutoResetEvent(false);

        public TimerThread(int ElapseIntervalByMs)
        {
            TimerThreading = new System.Timers.Timer(ElapseIntervalByMs);
            TimerThreading.AutoReset = true;
            TimerThreading.Elapsed += new ElapsedEventHandler(TimerThreading_Elapsed);
            TimerThreading.Enabled = true;
        }

        void TimerThreading_Elapsed(object sender, ElapsedEventArgs e)
        {
            ARE.Set();
        }

        public void Start()
        {
            // Restarting the timer and clearing the event makes the first Join wait a full
            // interval instead of returning for a stale tick.
            TimerThreading.Enabled = false;
            ARE.Reset();
            TimerThreading.Enabled = true;
        }

        public void Stop()
        {
            TimerThreading.Enabled = false;
        }

        public void Join()
        {
            ARE.WaitOne();
            ARE.Reset();
        }
    }
}
