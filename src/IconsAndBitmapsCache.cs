/*
 * Keeps the player's shared icons and star-rating bitmaps in static properties, loaded from the
 * project's resources when the class is first used. ForceInitialize sets every property and stores
 * the default player icon. RegisterPlayerIcon falls back to that default when it is passed null.
 * Calling ForceInitialize again also replaces any registered player icon with the default.
 */
using System.Drawing;

namespace IntroTunes
{
	internal static class IconsAndBitmapsCache
	{
		private static object initObject;
		/// <summary>
		/// Holds the default player icon, so a null registration can bring it back after a custom
		/// icon was set.
		/// </summary>
		private static Icon StartSoftWare;

		static IconsAndBitmapsCache()
		{
			initObject = new object();
			// Because the static constructor calls this, every property is already set before any
			// caller reads it.
			ForceInitialize();
		}

		public static void ForceInitialize()
		{
			Back			= Properties.Resources.Back;
			FullPlay		= Properties.Resources.FullPlay;
			ListenContinue	= Properties.Resources.ListenContinue;
			Next			= Properties.Resources.Next;
			Pause			= Properties.Resources.Pause;
			Play			= Properties.Resources.Play;
			PlayerIcon		= StartSoftWare = Properties.Resources.StartSoftware;
			Batsu			= Properties.Resources.Batsu;
			GrayStar		= Properties.Resources.StarGray;
			GrayStarHalf	= Properties.Resources.StarGrayHalf;
			Star			= Properties.Resources.StarGold;
			StarBase		= Properties.Resources.StarNone;
			StarHalf		= Properties.Resources.StarGoldHalf;
		}

		public static void RegisterPlayerIcon(Icon playerIcon)
		{
			if (playerIcon == null)
				PlayerIcon = StartSoftWare;
			else PlayerIcon = playerIcon;
		}

		public static Icon Back { get; private set; }

		public static Icon FullPlay { get; private set; }

		public static Icon ListenContinue { get; private set; }

		public static Icon Next { get; private set; }

		public static Icon Pause { get; private set; }

		public static Icon Play { get; private set; }

		public static Icon PlayerIcon { get; private set; }

		public static Bitmap Batsu { get; private set; }

		public static Bitmap GrayStar { get; private set; }

		public static Bitmap GrayStarHalf { get; private set; }

		public static Bitmap Star { get; private set; }

		public static Bitmap StarBase { get; private set; }

		public static Bitmap StarHalf { get; private set; }
	}
}
