/*
 * Holds process-wide settings: the shipped company and app names, the settings and log directories
 * derived from them, and a DPI-scaled icon converter, all set up once in the static constructor.
 */
using System.Drawing;

namespace IntroTunes
{
    /// <summary>
    /// 静的な設定を持つクラスです
    /// </summary>
    static class StaticParameters
    {
        /// <summary>
        /// 静的なフィールドにフィールド初期化していくと
        /// コンストラクタがうまく走らないのでコンストラクタで初期化
        /// </summary>
        static StaticParameters()
        {
            // Every directory getter and Create method reads this field, and it is assigned only
            // here.
            directory = new Calrero.IO.SuggestSettingDirectory(StaticParameters.CompanyNameOfOrigin, StaticParameters.AppNameOfOrigin);

            //DPIに応じたアイコン生成クラスのインスタンス生成
            using (Bitmap b = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(b))
            {
                // Scales the 16-pixel base icon size by the reported DPI over 96: 96 DPI gives 16,
                // 120 gives (int)(16*120/96)=20, 144 gives 24, and the cast drops any fraction.
                ConvertIconsAndImages = new Calrero.Drawing.ConvertIconsAndBitmaps((int)(16 * g.DpiX / 96), (int)(16 * g.DpiY / 96));
            }
        }

        /// <summary>
        /// 出荷時の会社名を返します
        /// </summary>
        public static string CompanyNameOfOrigin
        {
            // Fixed value that feeds the directory paths, so changing it moves where settings and
            // logs are kept.
            get
            {
                return "Calrero";
            }
        }

        /// <summary>
        /// 出荷時のアプリ名を返します
        /// </summary>
        public static string AppNameOfOrigin
        {
            get
            {
                return "IntroTunes";
            }
        }

        /// <summary>
        /// アイコンやビットマップの変換ユーティリティ
        /// </summary>
        public static Calrero.Drawing.ConvertIconsAndBitmaps ConvertIconsAndImages { get; private set; }

        /// <summary>
        /// 設定を保存するディレクトリのフルパスを取得します
        /// </summary>
        public static string DirectoryToSaveConfig
        {
            // Roaming location, the one CreateSettingDirectory creates.
            get { return directory.RoamingSettingDirectoryFullPath; }
        }

        /// <summary>
        /// ログを保存するディレクトリのフルパスを取得します
        /// </summary>
        public static string DirectoryToSaveLog
        {
            // Local location, the one CreateLocalSettingDirectory creates.
            get { return directory.LocalSettingDirectoryFullPath; }
        }

        private static Calrero.IO.SuggestSettingDirectory directory;

        /// <summary>
        /// 設定を保存するディレクトリを生成します
        /// </summary>
        public static void CreateSettingDirectory()
        {
            directory.CreateRoamingDirectory();
        }
        /// <summary>
        /// ローカル用ディレクトリを作成します
        /// </summary>
        public static void CreateLocalSettingDirectory()
        {
            directory.CreateLocalDirectory();
        }
    }
}
