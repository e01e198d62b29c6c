/*
 * Keeps one ItunesControlCore, made at type initialization, shared through PlayerInstance.
 */
namespace IntroTunes
{
	static class ItunesPlayerInstanceControler
	{
		static ItunesControlCore _core = new ItunesControlCore();
		public static ItunesControlCore PlayerInstance
		{
			get
			{
				return _core;
			}
		}
	}
}
