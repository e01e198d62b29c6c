/*
 * Clamps a loaded Config in place: the main intro condition and each preset are forced into fixed
 * ranges bounded by two settable static limits, and the start-up tab index is kept at -1 or above.
 */
namespace IntroTunes
{
	internal static class ConfigChecker
	{
		static ConfigChecker()
		{
			MaxValueOfPalam = 10000;
			MaxValueOfFade = 10;
		}

		public static int MaxValueOfPalam { get; set; }

		public static int MaxValueOfFade { get; set; }

		public static void CheckConfig(Config toCheck)
		{
			CheckIntroCondition(toCheck);
			foreach (var item in toCheck.Preset)
			{
				CheckIntroCondition(item);
			}
			toCheck.OpeningTabPage = GetValueSetInRange(-1, toCheck.OpeningTabPage, int.MaxValue);
		}

		private static void CheckIntroCondition(IntroCondition condition)
		{
			condition.FadeInTime = GetValueSetInRange(0, condition.FadeInTime, MaxValueOfFade);
			condition.FadeOutTime = GetValueSetInRange(0, condition.FadeOutTime, MaxValueOfFade);
			condition.FixedLength = GetValueSetInRange(1, condition.FixedLength, MaxValueOfPalam);
			// Max is clamped before Min, and Min's ceiling is one below the limit, so raising Max
			// to Min + 1 stays in range: Min 15000 becomes 9999, Max 20 stays 20, then Max becomes
			// 10000.
			condition.LengthRandomMax = GetValueSetInRange(2, condition.LengthRandomMax, MaxValueOfPalam);
			condition.LengthRandomMin = GetValueSetInRange(1, condition.LengthRandomMin, MaxValueOfPalam - 1);
			if (condition.LengthRandomMin >= condition.LengthRandomMax)
			{
				condition.LengthRandomMax = condition.LengthRandomMin + 1;
			}
			condition.ToPlayEndPos = GetValueSetInRange(0, condition.ToPlayEndPos, MaxValueOfPalam);
			condition.ToPlayStartPos = GetValueSetInRange(0, condition.ToPlayStartPos, MaxValueOfPalam);
		}

		/// <summary>
		/// Returns minValue when current is below it, otherwise maxValue when current is above
		/// that: (0, -3, 10) gives 0 and (0, 12, 10) gives 10.
		/// </summary>
		private static int GetValueSetInRange(int minValue, int current, int maxValue)
		{
			if (minValue > current)
			{
				return minValue;
			}

			if (current > maxValue)
			{
				return maxValue;
			}

			return current;
		}
	}
}
