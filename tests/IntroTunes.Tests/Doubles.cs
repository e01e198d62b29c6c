/*
 * Test doubles and reflection helpers for the IntroTunes tests. FakePlayer records each seek and
 * each volume set, and raises its track-switch and volume events only when a test calls SwitchTo
 * or RaiseVolumeChanged. FakeProcess reports an installed, running player of a supported version,
 * and its actions do nothing. Ui reaches fields and non-public methods by name and pumps the
 * WinForms message loop while a test waits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IntroTunes;

namespace IntroTunes.Tests
{
    /// <summary>A player that holds what is set on it and raises its events on demand.</summary>
    class FakePlayer : IPlayerControl
    {
        public Trackinfo? Track;
        public int Position;
        public bool Playing = true;
        public int NextCount;
        public readonly List<int> Seeks = new List<int>();
        public readonly List<int> Volumes = new List<int>();

        public int? PlayerVolume
        {
            // Reports the last volume set, or 0 before any, so it is never null.
            get { return Volumes.Count > 0 ? Volumes[Volumes.Count - 1] : 0; }
            // Sets lock the list because tests read it under the same lock while another thread
            // may still be adding; a null value throws.
            set { lock (Volumes) Volumes.Add(value.Value); }
        }
        public event EventHandler PlayerVolumeChanged;
        /// <summary>
        /// Interlocked keeps the count exact when the skip comes from another thread than the
        /// test's reads.
        /// </summary>
        public void PlayerGoNextTrack() { Interlocked.Increment(ref NextCount); }
        public void PlayerGoBackTrack() { }
        public void PlayerPlay() { }
        public void PlayerPause() { }
        public event EventHandler PlayingTrackSwitched;
        public Trackinfo? InfoOfPlayingTrack { get { return Track; } }
        public int PlayingPosition
        {
            get { return Position; }
            // Only seeks through this setter are recorded; tests that assign Position directly
            // leave Seeks unchanged.
            set { Position = value; Seeks.Add(value); }
        }
        public bool PlayerIsNowPlaying { get { return Playing; } }
        public event EventHandler PlayerStateMayBeSwitched;

        public void SwitchTo(int duration)
        {
            Track = new Trackinfo { Duration = duration };
            // The event is raised without a null check, so SwitchTo throws unless the code under
            // test has subscribed.
            PlayingTrackSwitched(this, EventArgs.Empty);
        }

        public void RaiseVolumeChanged()
        {
            PlayerVolumeChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>An installed, running player of a supported version.</summary>
    class FakeProcess : IPlayerProcessControl
    {
        public void PlayerQuit() { }
        public void PlayerStart() { }
        public bool PlayerVersionIsOk() { return true; }
        /// <summary>
        /// The accessors discard subscriptions, so these events are never raised.
        /// </summary>
        public event EventHandler PlayerWillQuitSoon { add { } remove { } }
        public event EventHandler PlayerStarted { add { } remove { } }
        public bool PlayerExists { get { return true; } }
        public bool PlayerRunning { get { return true; } }
        public string PlaterVersionErrorMessage { get { return ""; } }
        public Icon PlayerIcon { get { return null; } }
    }

    static class Ui
    {
        public static T Field<T>(object target, string name)
        {
            // Throws NullReferenceException when no instance field of that name is found.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Call(object target, string name, params object[] args)
        {
            // Finds the method by the runtime types of the arguments, so every argument must be
            // non-null and match a parameter type exactly.
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null,
                Array.ConvertAll(args, a => a.GetType()), null).Invoke(target, args);
        }

        public static void Click(object target, string handler)
        {
            // Invokes a handler with the target as sender and empty EventArgs, the shape of a
            // WinForms event handler.
            Call(target, handler, target, EventArgs.Empty);
        }

        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        public static bool PumpUntil(Func<bool> condition, int milliseconds = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Checks once more after the loop so that a condition met right at the deadline still
            // counts as true.
            return condition();
        }
    }
}
