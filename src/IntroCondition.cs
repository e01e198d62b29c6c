/*
 * Describes one way to choose an intro: start and end positions with a PositionMode saying whether
 * they count from the track's start or back from its end, a fixed length or a random length
 * between two bounds, and optional fade times. ConfigChecker clamps these values after loading.
 */
namespace IntroTunes
{
	public class IntroCondition
	{
		/// <summary>
		/// デフォルト値で初期化する
		/// </summary>
		public IntroCondition()
		{
			ToPlayStartPos = 0;
			ToPlayEndPos = 0;
			PositionMode = PositionMode.FromStart;
			LengthMode = LengthMode.SetLength;
			FixedLength = 10;
			LengthRandomMin = 10;
			LengthRandomMax = 20;
			LengthRandomMaxIsInf = false;
			FadingEnabled = false;
			FadeInTime = 1;
			FadeOutTime = 1;
		}

		public int ToPlayStartPos { get; set; }

		public int ToPlayEndPos { get; set; }

		/// <summary>
		/// 最初から数えるか曲末からさかのぼるか
		/// </summary>
		public PositionMode PositionMode { get; set; }

		public LengthMode LengthMode { get; set; }

		public int FixedLength { get; set; }

		public int LengthRandomMin { get; set; }

		public int LengthRandomMax { get; set; }

		public bool LengthRandomMaxIsInf { get; set; }

		public bool FadingEnabled { get; set; }

		public int FadeInTime { get; set; }

		public int FadeOutTime { get; set; }


	}
}
