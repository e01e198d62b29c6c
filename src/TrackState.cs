/*
 * Pairs a track's play count with when it was last played.
 */
using System;

namespace IntroTunes
{
	public struct TrackState
	{
		public int PlayCount { get; set; }

		public DateTime LastPlayed { get; set; }
	}
}
