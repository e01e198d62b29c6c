/*
 * Holds the application's saved settings: window and panel positions and sizes, which panels are
 * shown, the playlist that receives judged tracks, the start-up tab and a list of named
 * intro-condition presets. The inherited IntroCondition members carry the current intro condition,
 * and the XmlSerializer attributes show the whole object is read and written as XML.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;

namespace IntroTunes
{
	public class Config : IntroCondition
	{
		/// <summary>
		/// On deserialization, elements and attributes with no matching member are collected in
		/// these arrays, and serialization writes them back, so unknown data survives a
		/// load-and-save round trip.
		/// </summary>
		[XmlAnyElement]
		public XmlElement[] UnknownElements;
		[XmlAnyAttribute]
		public XmlAttribute[] UnknownAttributes;

		/// <summary>
		/// デフォルト値で初期化する
		/// </summary>
		public Config()
		{
			// The base IntroCondition constructor has already set the intro defaults; the three
			// Size properties are not set here and stay at Size.Empty.
			LocationOfMainWindow = new Point(100, 100);
			LocationOfSettingPanel = new Point(200, 400);
			LocationOfPlayListPanel = new Point(450, 250);
			AlwaysFront = false;
			ShowPanelOfSetIntroCondition = true;
			ShowPanelOfPlayList = true;
			PlaylistToAdd = "IntroTunes";
			OpeningTabPage = 0;
			Preset = new List<IntroConditionSetting>();
			ShowTrackInfo = true;
			ShowPastPlayInfo = true;
			ShowControlButtons = true;
		}

		/// <summary>
		/// 情報を取り出したアプリケーションの名前
		/// </summary>
		[XmlAttribute("Application")]
		public string ApplicationName { get { return StaticParameters.AppNameOfOrigin; } set { } }

		/// <summary>
		/// 常に最前面に表示するかどうか
		/// </summary>
		public bool AlwaysFront { get; set; }

		public bool ShowTrackInfo { get; set; }
		public bool ShowPastPlayInfo { get; set; }
		public bool ShowControlButtons { get; set; }
		public Point LocationOfMainWindow { get; set; }
		public Point LocationOfSettingPanel { get; set; }
		public Point LocationOfPlayListPanel { get; set; }

		public Size SizeOfMainWindow { get; set; }
		public Size SizeOfSettingPanel { get; set; }
		public Size SizeOfPlayListPanel { get; set; }
		public bool ShowPanelOfSetIntroCondition { get; set; }
		public bool ShowPanelOfPlayList { get; set; }

		/// <summary>
		/// イントロ判定した曲を追加するプレイリストの名前
		/// </summary>
		public string PlaylistToAdd { get; set; }

		/// <summary>
		/// イントロ判定した曲のプレイリストへの追加を行うときに同じ曲が入っているかどうか確認する
		/// </summary>
		public bool DontAddDuplicateMusicInPlaylist { get; set; }

		/// <summary>
		/// 起動時にを開くのタブのインデックス
		/// </summary>
		public int OpeningTabPage { get; set; }

		/// <summary>
		/// イントロ条件のバリエーションを保存するプリセット
		/// </summary>
		public List<IntroConditionSetting> Preset { get; set; }
	}
}
