/*
 * Edits the intro playback options held in introControler.Config: start and end offsets, the
 * position mode, the length mode with its fixed or random bounds, and the fade times. Control
 * handlers write each change into Config as it happens. SetPalam works the other way: it pushes
 * Config into the controls, which raises those same handlers again. Named presets copy the same
 * eleven values out of Config into a list kept in Config, and back again. Each preset save or
 * delete writes the whole Config through the shared DataSaveLoad instance, which also serves as
 * the lock for that save. The open tab index and the dialog size are recorded in Config as well.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Calrero.IO;
using Calrero.Forms;
using System.Drawing;
using System.Threading;

namespace IntroTunes
{
	/// <summary>
	/// Dialog that edits introControler.Config directly. Each control handler writes through at
	/// once, so there is no apply or cancel step, and closing keeps whatever was changed.
	/// </summary>
	internal class FormSetting : Form
	{		
		#region フィールドとプロパティ
		private MainForm Called;
		private IntroControler introControler;
		#region 設定
		/// <summary>
		/// SaveConfig uses this both to write Config and as its monitor object, so two saves
		/// through it cannot run at once.
		/// </summary>
		private DataSaveLoad<Config> configSaverLoader;
		#endregion
		#endregion


        #region コンストラクタ
        public FormSetting( MainForm parentForm, IntroControler ictrl, DataSaveLoad<Config> dataSaveLoad )
		{
			InitializeComponent();
			// Must be assigned before SetPalam runs, because each setter there raises a handler
			// that dereferences introControler.Config.
			introControler = ictrl;
			Called = parentForm;

			// プリセットリストボックス
			listBoxPreset.DataSource = introControler.Config.Preset;
			// With an empty DisplayMember the ListBox shows each preset by its ToString text. This
			// first binding is to the Config list itself; the preset methods later rebind to array
			// snapshots.
			listBoxPreset.DisplayMember = "";

			configSaverLoader = dataSaveLoad;


			//設定のセット
			SetPalam();
		}
		#endregion

		#region コントロールイベント
		/// <summary>
		/// Pushes every stored value into the controls. Each setter raises the control's change
		/// handler, which writes the value straight back into Config, so the order of these
		/// lines matters. RandMAX is set before RandMIN, so the min/max clamp can move one of them;
		/// e.g. stored min 5, max 8 with controls at 1 and 2 gives max 8 first, then min 5. The
		/// stored min is read before RandMAX is set, as the clamp writes its own min into Config.
		/// </summary>
		private void SetPalam()
		{
			// A stored value outside a control's Minimum..Maximum makes the NumericUpDown setter
			// throw ArgumentOutOfRangeException, so Config must stay within the designer ranges:
			// start and end 0..10000, fixed length 1..10000, fades 0..10. A setter that leaves a
			// value unchanged raises no handler.
			IntroStartPosition = introControler.Config.ToPlayStartPos;
			IntroEndPosition = introControler.Config.ToPlayEndPos;
			LengthTime = introControler.Config.FixedLength;		
			int storedRandMin = introControler.Config.LengthRandomMin;
			RandMAX = introControler.Config.LengthRandomMax;
			RandMIN = storedRandMin;
			PlayingPosition = introControler.Config.PositionMode;
			PlayLength = introControler.Config.LengthMode;
			RandMAXisInf = introControler.Config.LengthRandomMaxIsInf;
			XFadeSecondsOfStart = introControler.Config.FadeInTime;
			XFadeSecondsOfEnd = introControler.Config.FadeOutTime;
			XFade = introControler.Config.FadingEnabled;
		}

		/// <summary>
		/// CheckedChanged fires both for the button being checked and for the sibling being cleared
		/// in the same group box. That is why each of the six radio handlers writes only when its
		/// own button is now checked.
		/// </summary>
		private void radioButtonFromStart_CheckedChanged(object sender, EventArgs e)
		{
			// 再生範囲の基準
			if (radioButtonFromStart.Checked)
			{
				introControler.Config.PositionMode = PositionMode.FromStart;
			}
		}

		private void radioButtonToEnd_CheckedChanged(object sender, EventArgs e)
		{
			// 再生範囲の基準
			if (radioButtonToEnd.Checked)
			{
				introControler.Config.PositionMode = PositionMode.ToEnd;
			}
		}

		private void radioButtonPositionRDM_CheckedChanged(object sender, EventArgs e)
		{
			// 再生範囲の基準
			if (radioButtonPositionRDM.Checked)
			{
				introControler.Config.PositionMode = PositionMode.RanDom;
			}
		}

		private void radioButtonPlayAll_CheckedChanged(object sender, EventArgs e)
		{
			// 再生時間の基準
			if (radioButtonPlayAll.Checked)
			{
				introControler.Config.LengthMode = LengthMode.NotSet;
			}
		}

		private void radioButtonFixed_CheckedChanged(object sender, EventArgs e)
		{
			// 再生時間の基準
			if (radioButtonFixed.Checked)
			{
				introControler.Config.LengthMode = LengthMode.SetLength;
			}
		}

		private void radioButtonLengthRDM_CheckedChanged(object sender, EventArgs e)
		{
			// 再生時間の基準
			if (radioButtonLengthRDM.Checked)
			{
				introControler.Config.LengthMode = LengthMode.RanDom;
			}
		}

		/// <summary>
		/// Value is a decimal, and the (int) cast truncates any fraction before it reaches Config.
		/// The other numeric handlers follow the same pattern.
		/// </summary>
		private void numericUpDownStartPosition_ValueChanged(object sender, EventArgs e)
		{
			// 再生範囲
			introControler.Config.ToPlayStartPos = (int)numericUpDownStartPosition.Value;
		}

		private void numericUpDownEndPosition_ValueChanged(object sender, EventArgs e)
		{
			// 再生範囲
			introControler.Config.ToPlayEndPos = (int)numericUpDownEndPosition.Value;
		}

		private void numericUpDownLengthTime_ValueChanged(object sender, EventArgs e)
		{
			// 再生時間
			introControler.Config.FixedLength = (int)numericUpDownLengthTime.Value;
		}

		/// <summary>
		/// Only the flag is stored; the random max value stays in Config next to it.
		/// </summary>
		private void checkBoxRandMAXisInf_CheckedChanged(object sender, EventArgs e)
		{
			// 再生時間
			introControler.Config.LengthRandomMaxIsInf = checkBoxRandMAXisInf.Checked;
		}

		/// <summary>
		/// Keeps max strictly above min. For example, raising min to 7 while max is 5 sets max to
		/// 8. That nested RandMAX handler finds 8 &gt; 7, skips its own clamp and stores 8, and
		/// then this handler stores 7. The +1 always fits, since RandMIN tops out at 9999 and
		/// RandMAX at 10000.
		/// </summary>
		private void numericUpDownRandMIN_ValueChanged(object sender, EventArgs e)
		{
			// 再生時間
			if (numericUpDownRandMAX.Value <= numericUpDownRandMIN.Value)
			{
				numericUpDownRandMAX.Value = numericUpDownRandMIN.Value + 1;
			}

			introControler.Config.LengthRandomMin = (int)numericUpDownRandMIN.Value;
		}

		/// <summary>
		/// Mirrors the min handler. Lowering max to 3 while min is 4 sets min to 2, whose handler
		/// stores 2 without clamping again; this handler then stores 3. The -1 always fits, since
		/// RandMAX cannot go below 2 and RandMIN's floor is 1.
		/// </summary>
		private void numericUpDownRandMAX_ValueChanged(object sender, EventArgs e)
		{
			// 再生時間
			if (numericUpDownRandMAX.Value <= numericUpDownRandMIN.Value)
			{
				numericUpDownRandMIN.Value = numericUpDownRandMAX.Value - 1;
			}

			introControler.Config.LengthRandomMax = (int)numericUpDownRandMAX.Value;
		}

		private void numericUpDownXFadeSecondsOfStart_ValueChanged(object sender, EventArgs e)
		{
			// 擬似フェード
			introControler.Config.FadeInTime = (int)numericUpDownXFadeSecondsOfStart.Value;
		}

		private void numericUpDownXFadeSecondOfEnd_ValueChanged(object sender, EventArgs e)
		{
			// 擬似フェード
			introControler.Config.FadeOutTime = (int)numericUpDownXFadeSecondsOfEnd.Value;
		}

		/// <summary>
		/// Only the flag changes; both fade times stay in Config whether fading is on or off.
		/// </summary>
		private void checkBoxXFade_CheckedChanged(object sender, EventArgs e)
		{
			// 擬似フェード
			introControler.Config.FadingEnabled = checkBoxXFade.Checked;
		}
		#endregion

		#region プロパティ
		// 再生範囲
		/// <summary>
		/// イントロの再生開始位置プロパティ
		/// </summary>
		public decimal IntroStartPosition
		{
			get { return numericUpDownStartPosition.Value; }
			// Every wrapper property here goes through its control, so a changed value also
			// reaches Config through that control's change handler.
			set { numericUpDownStartPosition.Value = value; }
		}

		/// <summary>
		/// イントロの再生終了プロパティ
		/// </summary>
		public decimal IntroEndPosition
		{
			get { return numericUpDownEndPosition.Value; }
			set { numericUpDownEndPosition.Value = value; }
		}

		// 再生時間
		/// <summary>
		/// 再生時間プロパティ
		/// </summary>
		public decimal LengthTime
		{
			get { return numericUpDownLengthTime.Value; }
			set { numericUpDownLengthTime.Value = value; }
		}

		/// <summary>
		/// イントロ再生時間ランダム上限値プロパティ
		/// </summary>
		public decimal RandMAX
		{
			get { return numericUpDownRandMAX.Value; }
			// Setting RandMAX can also move RandMIN through the clamp in the max handler, and
			// setting RandMIN can likewise move RandMAX.
			set { numericUpDownRandMAX.Value = value; }
		}

		/// <summary>
		/// イントロ再生時間ランダム下限値プロパティ
		/// </summary>
		public decimal RandMIN
		{
			get { return numericUpDownRandMIN.Value; }
			set { numericUpDownRandMIN.Value = value; }
		}

		// 再生時間の基準
		/// <summary>
		/// 再生位置プロパティ
		/// </summary>
		public PositionMode PlayingPosition
		{
			// Falls back to ToEnd when neither FromStart nor the random button is checked, so the
			// getter reports only these three modes.
			get
			{
				if (radioButtonFromStart.Checked)
				{
					return PositionMode.FromStart;
				}
				else if (radioButtonPositionRDM.Checked)
				{
					return PositionMode.RanDom;
				}
				else
				{
					return PositionMode.ToEnd;
				}
			}
			// Values outside the three known modes leave the radio buttons as they are, so
			// Config keeps its current mode.
			set
			{
				switch (value)
				{
					default:
						break;
					case PositionMode.FromStart:
						radioButtonFromStart.Checked = true;
						break;
					case PositionMode.RanDom:
						radioButtonPositionRDM.Checked = true;
						break;
					case PositionMode.ToEnd:
						radioButtonToEnd.Checked = true;
						break;
				}
			}
		}

		/// <summary>
		/// 再生時間プロパティ
		/// </summary>
		public LengthMode PlayLength
		{
			// SetLength is the fallback when neither PlayAll nor the random length button is
			// checked.
			get
			{
				if (radioButtonPlayAll.Checked)
				{
					return LengthMode.NotSet;
				}
				else if (radioButtonLengthRDM.Checked)
				{
					return LengthMode.RanDom;
				}
				else
				{
					return LengthMode.SetLength;
				}
			}
			// As with PlayingPosition, a value outside the three cases leaves the buttons, and so
			// Config, unchanged.
			set
			{
				switch (value)
				{
					default:
						break;
					case LengthMode.NotSet:
						radioButtonPlayAll.Checked = true;
						break;
					case LengthMode.RanDom:
						radioButtonLengthRDM.Checked = true;
						break;
					case LengthMode.SetLength:
						radioButtonFixed.Checked = true;
						break;
				}
			}
		}
		/// <summary>
		/// ランダム時間判定プロパティ
		/// </summary>
		public bool RandMAXisInf
		{
			get { return checkBoxRandMAXisInf.Checked; }
			set { checkBoxRandMAXisInf.Checked = value; }
		}

		// 詳しい条件
		/// <summary>
		/// フェードアウト時間プロパティ
		/// </summary>
		public decimal XFadeSecondsOfEnd
		{
			get { return numericUpDownXFadeSecondsOfEnd.Value; }
			set { numericUpDownXFadeSecondsOfEnd.Value = value; }
		}

		/// <summary>
		/// フェードイン時間プロパティ
		/// </summary>
		public decimal XFadeSecondsOfStart
		{
			get { return numericUpDownXFadeSecondsOfStart.Value; }
			set { numericUpDownXFadeSecondsOfStart.Value = value; }
		}

		/// <summary>
		/// 擬似フェードプロパティ
		/// </summary>
		public bool XFade
		{
			get { return checkBoxXFade.Checked; }
			set { checkBoxXFade.Checked = value; }
		}

		public int SelectedTab
		{
			get { return tabControlSettings.SelectedIndex; }
			// Setting a different index raises tabControlSettings_SelectedIndexChanged, which
			// records the index as Config.OpeningTabPage.
			set { tabControlSettings.SelectedIndex = value; }
		}
		#endregion

		#region コントロールイベント
		private void FormSetting_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void FormSetting_Load(object sender, EventArgs e)
		{
			// StartPosition is Manual, so the Location the form already has is the starting point.
			// Only the location returned by GetBetterWindowRectangle is applied; the size is left
			// as it is.
			Point location = this.Location;
			this.Location = BetterWindowRectangleCalculate.GetBetterWindowRectangle(new Rectangle(location.X, location.Y, this.Width, this.Height)).Location;
			// Stores the dialog size in Config.
			introControler.Config.SizeOfSettingPanel = this.Size;
		}

		private void FormSetting_Activated(object sender, EventArgs e)
		{
		}
		#endregion

		private void tabControlSettings_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Runs for user clicks as well, so Config keeps the last tab viewed.
			introControler.Config.OpeningTabPage = tabControlSettings.SelectedIndex;
		}


		#region プリセット機能
		private void buttonSave_Click(object sender, EventArgs e)
		{
			PresetSave(textBoxPresetName.Text);
		}

		private void PresetSave(string Name)
		{
			// An empty or null name saves nothing, but a name made only of spaces is accepted.
			if (string.IsNullOrEmpty(Name))
			{
				return;
			}


			// A new object is built on each save, so a preset with the same name is replaced
			// rather than edited in place.
			IntroConditionSetting PresetSetting = new IntroConditionSetting();
			#region 値の設定
			PresetSetting.FadeInTime = introControler.Config.FadeInTime;
			PresetSetting.FadeOutTime = introControler.Config.FadeOutTime;
			PresetSetting.FadingEnabled = introControler.Config.FadingEnabled;
			PresetSetting.FixedLength = introControler.Config.FixedLength;
			PresetSetting.LengthMode = introControler.Config.LengthMode;
			PresetSetting.LengthRandomMax = introControler.Config.LengthRandomMax;
			PresetSetting.LengthRandomMaxIsInf = introControler.Config.LengthRandomMaxIsInf;
			PresetSetting.LengthRandomMin = introControler.Config.LengthRandomMin;
			PresetSetting.PositionMode = introControler.Config.PositionMode;
			PresetSetting.ToPlayEndPos = introControler.Config.ToPlayEndPos;
			PresetSetting.ToPlayStartPos = introControler.Config.ToPlayStartPos;
			PresetSetting.Name = Name;

			#endregion

			//名前セットアップ

			//登録されている名前で登録されていたら名前の登録を削除
			foreach (IntroConditionSetting T in introControler.Config.Preset)
			{
				if (T.Name == PresetSetting.Name)
				{
					introControler.Config.Preset.Remove(T);
					// Breaking right after Remove stops the enumerator before it moves over the
					// changed collection, and it ends at the first match. At most one same-named
					// entry is removed.
					break;
				}
			}

			//登録                    
			introControler.Config.Preset.Add(PresetSetting);

			//セットアップ
			listBoxPreset.DataSource = introControler.Config.Preset.ToArray();
			// Assigning DataSource a fresh array makes the ListBox rebind and show the added
			// entry. The selection is then matched to the object just added.
			listBoxPreset.SelectedItem = PresetSetting;

			// Presets live inside Config, so the whole Config is written after every save.
			SaveConfig();
		}

		private void buttonLoad_Click(object sender, EventArgs e)
		{
			// SelectedItem is null when nothing is selected; the cast passes the null through and
			// PresetLoad returns without changes.
			PresetLoad((IntroConditionSetting)listBoxPreset.SelectedItem);
		}

		private void PresetLoad(string Name)
		{
			IntroConditionSetting PresetSetting = null;

			//登録されている名前を検索
			foreach (IntroConditionSetting T in introControler.Config.Preset)
			{
				if (T.Name == Name)
				{
					PresetSetting = T;
				}
			}
			if (PresetSetting == null)
			{
				return;
			}

			//読込
			PresetLoad(PresetSetting);
		}

		/// <summary>
		/// A null selection does nothing. The values are copied into Config first, and SetPalam
		/// then refreshes the controls from it.
		/// </summary>
		private void PresetLoad(IntroConditionSetting PresetSetting)
		{
			if (PresetSetting == null)
			{
				return;
			}

			#region 読込
			// Preset values go into Config as they are, and only in memory, since SaveConfig is
			// not called here. SetPalam afterwards needs them to fit the control ranges.
			introControler.Config.FadeInTime = PresetSetting.FadeInTime;
			introControler.Config.FadeOutTime = PresetSetting.FadeOutTime;
			introControler.Config.FadingEnabled = PresetSetting.FadingEnabled;
			introControler.Config.FixedLength = PresetSetting.FixedLength;
			introControler.Config.LengthMode = PresetSetting.LengthMode;
			// A preset whose max is not above its min is adjusted once SetPalam runs. With min 6
			// and max 6, max is set to 6, then setting min to 6 pushes max to 7, and Config keeps
			// 7.
			introControler.Config.LengthRandomMax = PresetSetting.LengthRandomMax;
			introControler.Config.LengthRandomMaxIsInf = PresetSetting.LengthRandomMaxIsInf;
			introControler.Config.LengthRandomMin = PresetSetting.LengthRandomMin;
			introControler.Config.PositionMode = PresetSetting.PositionMode;
			introControler.Config.ToPlayEndPos = PresetSetting.ToPlayEndPos;
			introControler.Config.ToPlayStartPos = PresetSetting.ToPlayStartPos;
			#endregion
			//値のセットアップ
			SetPalam();

			//名前のセットアップ
			textBoxPresetName.Text = PresetSetting.Name;

		}

		private void listBoxPreset_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			PresetDelete((IntroConditionSetting)listBoxPreset.SelectedItem);
		}

		private void PresetDelete(string Name)
		{
			IntroConditionSetting PresetSetting = null;

			//登録されている名前を検索
			foreach (IntroConditionSetting T in introControler.Config.Preset)
			{
				if (T.Name == Name)
				{
					PresetSetting = T;
				}
			}
			if (PresetSetting == null)
			{
				return;
			}

			//削除
			PresetDelete(PresetSetting);
		}

		private void PresetDelete(IntroConditionSetting TargetObject)
		{
			// With null nothing is removed, yet the selection is still cleared and Config is still
			// saved.
			if (TargetObject != null)
			{
				introControler.Config.Preset.Remove(TargetObject);

				//セットアップ
				listBoxPreset.DataSource = introControler.Config.Preset.ToArray();
			}
			// With the selection cleared, Load and Delete act on nothing until the user picks an
			// entry again.
			listBoxPreset.SelectedItem = null;

			SaveConfig();
		}

		private void listBoxPreset_DoubleClick(object sender, EventArgs e)
		{
			PresetLoad((IntroConditionSetting)listBoxPreset.SelectedItem);
		}

		private void listBoxPreset_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
					// Enter loads the selected preset, the same as a double-click or the Load
					// button.
					PresetLoad((IntroConditionSetting)listBoxPreset.SelectedItem);
					break;
				default:
					break;
			}

		}
		#endregion

		private void groupBoxXFade_Enter(object sender, EventArgs e)
		{

		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			// buttonClose is also the form's CancelButton, so pressing Esc runs this handler too.
			Close();
		}

		/// <summary>
		/// Config を保存する。
		/// </summary>
		private void SaveConfig()
		{
			bool locked = false;
			// Any exception from creating the directory or from saving is caught here, so callers
			// get no error either way.
			try
			{
				// TryEnter without a timeout returns at once; if the lock is already held, this
				// save is skipped rather than waited for.
				Monitor.TryEnter(this.configSaverLoader, ref locked);
				if (locked)
				{
					StaticParameters.CreateSettingDirectory();
					this.configSaverLoader.Save(this.introControler.Config);
				}
			}
			catch
			{
			}
			finally
			{
				// Exit runs only when TryEnter succeeded, because exiting a monitor that is not
				// held throws SynchronizationLockException.
				if (locked)
				{
					Monitor.Exit(this.configSaverLoader);
				}
			}
		}

        #region デザイナで作られたコード
        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナのサポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControlSettings = new System.Windows.Forms.TabControl();
			this.tabPageIntroCondition = new System.Windows.Forms.TabPage();
			this.groupBoxPlayDuration = new System.Windows.Forms.GroupBox();
			this.numericUpDownEndPosition = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownStartPosition = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBoxPlayLength = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.checkBoxRandMAXisInf = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.numericUpDownRandMAX = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownRandMIN = new System.Windows.Forms.NumericUpDown();
			this.panelFixedTime = new System.Windows.Forms.Panel();
			this.numericUpDownLengthTime = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.radioButtonLengthRDM = new System.Windows.Forms.RadioButton();
			this.radioButtonFixed = new System.Windows.Forms.RadioButton();
			this.radioButtonPlayAll = new System.Windows.Forms.RadioButton();
			this.groupBoxPlayState = new System.Windows.Forms.GroupBox();
			this.radioButtonPositionRDM = new System.Windows.Forms.RadioButton();
			this.radioButtonToEnd = new System.Windows.Forms.RadioButton();
			this.radioButtonFromStart = new System.Windows.Forms.RadioButton();
			this.tabPageFadeSettings = new System.Windows.Forms.TabPage();
			this.groupBoxXFade = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.numericUpDownXFadeSecondsOfEnd = new System.Windows.Forms.NumericUpDown();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.numericUpDownXFadeSecondsOfStart = new System.Windows.Forms.NumericUpDown();
			this.checkBoxXFade = new System.Windows.Forms.CheckBox();
			this.tabPageSettingPreset = new System.Windows.Forms.TabPage();
			this.label13 = new System.Windows.Forms.Label();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonLoad = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.listBoxPreset = new System.Windows.Forms.ListBox();
			this.textBoxPresetName = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.tabControlSettings.SuspendLayout();
			this.tabPageIntroCondition.SuspendLayout();
			this.groupBoxPlayDuration.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndPosition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartPosition)).BeginInit();
			this.groupBoxPlayLength.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRandMAX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRandMIN)).BeginInit();
			this.panelFixedTime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLengthTime)).BeginInit();
			this.groupBoxPlayState.SuspendLayout();
			this.tabPageFadeSettings.SuspendLayout();
			this.groupBoxXFade.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownXFadeSecondsOfEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownXFadeSecondsOfStart)).BeginInit();
			this.tabPageSettingPreset.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlSettings
			// 
			this.tabControlSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlSettings.Controls.Add(this.tabPageIntroCondition);
			this.tabControlSettings.Controls.Add(this.tabPageFadeSettings);
			this.tabControlSettings.Controls.Add(this.tabPageSettingPreset);
			this.tabControlSettings.Location = new System.Drawing.Point(9, 9);
			this.tabControlSettings.Margin = new System.Windows.Forms.Padding(0);
			this.tabControlSettings.Name = "tabControlSettings";
			this.tabControlSettings.SelectedIndex = 0;
			this.tabControlSettings.Size = new System.Drawing.Size(338, 199);
			this.tabControlSettings.TabIndex = 0;
			this.tabControlSettings.SelectedIndexChanged += new System.EventHandler(this.tabControlSettings_SelectedIndexChanged);
			// 
			// tabPageIntroCondition
			// 
			this.tabPageIntroCondition.Controls.Add(this.groupBoxPlayDuration);
			this.tabPageIntroCondition.Controls.Add(this.groupBoxPlayLength);
			this.tabPageIntroCondition.Controls.Add(this.groupBoxPlayState);
			this.tabPageIntroCondition.Location = new System.Drawing.Point(4, 22);
			this.tabPageIntroCondition.Name = "tabPageIntroCondition";
			this.tabPageIntroCondition.Size = new System.Drawing.Size(330, 173);
			this.tabPageIntroCondition.TabIndex = 0;
			this.tabPageIntroCondition.Text = "イントロ条件";
			this.tabPageIntroCondition.UseVisualStyleBackColor = true;
			// 
			// groupBoxPlayDuration
			// 
			this.groupBoxPlayDuration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxPlayDuration.Controls.Add(this.numericUpDownEndPosition);
			this.groupBoxPlayDuration.Controls.Add(this.label3);
			this.groupBoxPlayDuration.Controls.Add(this.label2);
			this.groupBoxPlayDuration.Controls.Add(this.numericUpDownStartPosition);
			this.groupBoxPlayDuration.Controls.Add(this.label1);
			this.groupBoxPlayDuration.Location = new System.Drawing.Point(3, 3);
			this.groupBoxPlayDuration.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.groupBoxPlayDuration.Name = "groupBoxPlayDuration";
			this.groupBoxPlayDuration.Size = new System.Drawing.Size(324, 46);
			this.groupBoxPlayDuration.TabIndex = 0;
			this.groupBoxPlayDuration.TabStop = false;
			this.groupBoxPlayDuration.Text = "再生範囲";
			// 
			// numericUpDownEndPosition
			// 
			this.numericUpDownEndPosition.Location = new System.Drawing.Point(214, 17);
			this.numericUpDownEndPosition.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numericUpDownEndPosition.Name = "numericUpDownEndPosition";
			this.numericUpDownEndPosition.Size = new System.Drawing.Size(58, 19);
			this.numericUpDownEndPosition.TabIndex = 3;
			this.numericUpDownEndPosition.ValueChanged += new System.EventHandler(this.numericUpDownEndPosition_ValueChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(278, 19);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(29, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "秒前";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(120, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(90, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "秒後～末尾の(&T)";
			// 
			// numericUpDownStartPosition
			// 
			this.numericUpDownStartPosition.Location = new System.Drawing.Point(56, 17);
			this.numericUpDownStartPosition.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numericUpDownStartPosition.Name = "numericUpDownStartPosition";
			this.numericUpDownStartPosition.Size = new System.Drawing.Size(58, 19);
			this.numericUpDownStartPosition.TabIndex = 1;
			this.numericUpDownStartPosition.ValueChanged += new System.EventHandler(this.numericUpDownStartPosition_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "頭の(&H)";
			// 
			// groupBoxPlayLength
			// 
			this.groupBoxPlayLength.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxPlayLength.Controls.Add(this.panel1);
			this.groupBoxPlayLength.Controls.Add(this.panelFixedTime);
			this.groupBoxPlayLength.Controls.Add(this.radioButtonLengthRDM);
			this.groupBoxPlayLength.Controls.Add(this.radioButtonFixed);
			this.groupBoxPlayLength.Controls.Add(this.radioButtonPlayAll);
			this.groupBoxPlayLength.Location = new System.Drawing.Point(3, 94);
			this.groupBoxPlayLength.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.groupBoxPlayLength.Name = "groupBoxPlayLength";
			this.groupBoxPlayLength.Size = new System.Drawing.Size(324, 76);
			this.groupBoxPlayLength.TabIndex = 2;
			this.groupBoxPlayLength.TabStop = false;
			this.groupBoxPlayLength.Text = "再生時間";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.checkBoxRandMAXisInf);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.numericUpDownRandMAX);
			this.panel1.Controls.Add(this.numericUpDownRandMIN);
			this.panel1.Location = new System.Drawing.Point(86, 42);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(235, 27);
			this.panel1.TabIndex = 4;
			// 
			// checkBoxRandMAXisInf
			// 
			this.checkBoxRandMAXisInf.AutoSize = true;
			this.checkBoxRandMAXisInf.Location = new System.Drawing.Point(161, 4);
			this.checkBoxRandMAXisInf.Name = "checkBoxRandMAXisInf";
			this.checkBoxRandMAXisInf.Size = new System.Drawing.Size(67, 16);
			this.checkBoxRandMAXisInf.TabIndex = 4;
			this.checkBoxRandMAXisInf.Text = "上限なし";
			this.checkBoxRandMAXisInf.UseVisualStyleBackColor = true;
			this.checkBoxRandMAXisInf.CheckedChanged += new System.EventHandler(this.checkBoxRandMAXisInf_CheckedChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(141, 5);
			this.label6.Margin = new System.Windows.Forms.Padding(0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(17, 12);
			this.label6.TabIndex = 3;
			this.label6.Text = "秒";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(62, 5);
			this.label5.Margin = new System.Windows.Forms.Padding(0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(17, 12);
			this.label5.TabIndex = 1;
			this.label5.Text = "～";
			// 
			// numericUpDownRandMAX
			// 
			this.numericUpDownRandMAX.Location = new System.Drawing.Point(80, 3);
			this.numericUpDownRandMAX.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
			this.numericUpDownRandMAX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numericUpDownRandMAX.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.numericUpDownRandMAX.Name = "numericUpDownRandMAX";
			this.numericUpDownRandMAX.Size = new System.Drawing.Size(58, 19);
			this.numericUpDownRandMAX.TabIndex = 2;
			this.numericUpDownRandMAX.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.numericUpDownRandMAX.ValueChanged += new System.EventHandler(this.numericUpDownRandMAX_ValueChanged);
			// 
			// numericUpDownRandMIN
			// 
			this.numericUpDownRandMIN.Location = new System.Drawing.Point(3, 3);
			this.numericUpDownRandMIN.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
			this.numericUpDownRandMIN.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.numericUpDownRandMIN.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownRandMIN.Name = "numericUpDownRandMIN";
			this.numericUpDownRandMIN.Size = new System.Drawing.Size(58, 19);
			this.numericUpDownRandMIN.TabIndex = 0;
			this.numericUpDownRandMIN.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownRandMIN.ValueChanged += new System.EventHandler(this.numericUpDownRandMIN_ValueChanged);
			// 
			// panelFixedTime
			// 
			this.panelFixedTime.Controls.Add(this.numericUpDownLengthTime);
			this.panelFixedTime.Controls.Add(this.label4);
			this.panelFixedTime.Location = new System.Drawing.Point(215, 14);
			this.panelFixedTime.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.panelFixedTime.Name = "panelFixedTime";
			this.panelFixedTime.Size = new System.Drawing.Size(89, 26);
			this.panelFixedTime.TabIndex = 2;
			// 
			// numericUpDownLengthTime
			// 
			this.numericUpDownLengthTime.Location = new System.Drawing.Point(3, 3);
			this.numericUpDownLengthTime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numericUpDownLengthTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownLengthTime.Name = "numericUpDownLengthTime";
			this.numericUpDownLengthTime.Size = new System.Drawing.Size(58, 19);
			this.numericUpDownLengthTime.TabIndex = 0;
			this.numericUpDownLengthTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownLengthTime.ValueChanged += new System.EventHandler(this.numericUpDownLengthTime_ValueChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(67, 7);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(17, 12);
			this.label4.TabIndex = 1;
			this.label4.Text = "秒";
			// 
			// radioButtonLengthRDM
			// 
			this.radioButtonLengthRDM.AutoSize = true;
			this.radioButtonLengthRDM.Location = new System.Drawing.Point(6, 45);
			this.radioButtonLengthRDM.Name = "radioButtonLengthRDM";
			this.radioButtonLengthRDM.Size = new System.Drawing.Size(77, 16);
			this.radioButtonLengthRDM.TabIndex = 3;
			this.radioButtonLengthRDM.Text = "ランダム(&R):";
			this.radioButtonLengthRDM.UseVisualStyleBackColor = true;
			this.radioButtonLengthRDM.CheckedChanged += new System.EventHandler(this.radioButtonLengthRDM_CheckedChanged);
			// 
			// radioButtonFixed
			// 
			this.radioButtonFixed.AutoSize = true;
			this.radioButtonFixed.Location = new System.Drawing.Point(148, 19);
			this.radioButtonFixed.Name = "radioButtonFixed";
			this.radioButtonFixed.Size = new System.Drawing.Size(64, 16);
			this.radioButtonFixed.TabIndex = 1;
			this.radioButtonFixed.Text = "固定(&F):";
			this.radioButtonFixed.UseVisualStyleBackColor = true;
			this.radioButtonFixed.CheckedChanged += new System.EventHandler(this.radioButtonFixed_CheckedChanged);
			// 
			// radioButtonPlayAll
			// 
			this.radioButtonPlayAll.AutoSize = true;
			this.radioButtonPlayAll.Checked = true;
			this.radioButtonPlayAll.Location = new System.Drawing.Point(7, 19);
			this.radioButtonPlayAll.Name = "radioButtonPlayAll";
			this.radioButtonPlayAll.Size = new System.Drawing.Size(116, 16);
			this.radioButtonPlayAll.TabIndex = 0;
			this.radioButtonPlayAll.TabStop = true;
			this.radioButtonPlayAll.Text = "再生範囲すべて(&A)";
			this.radioButtonPlayAll.UseVisualStyleBackColor = true;
			this.radioButtonPlayAll.CheckedChanged += new System.EventHandler(this.radioButtonPlayAll_CheckedChanged);
			// 
			// groupBoxPlayState
			// 
			this.groupBoxPlayState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxPlayState.Controls.Add(this.radioButtonPositionRDM);
			this.groupBoxPlayState.Controls.Add(this.radioButtonToEnd);
			this.groupBoxPlayState.Controls.Add(this.radioButtonFromStart);
			this.groupBoxPlayState.Location = new System.Drawing.Point(3, 49);
			this.groupBoxPlayState.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.groupBoxPlayState.Name = "groupBoxPlayState";
			this.groupBoxPlayState.Size = new System.Drawing.Size(324, 45);
			this.groupBoxPlayState.TabIndex = 1;
			this.groupBoxPlayState.TabStop = false;
			this.groupBoxPlayState.Text = "再生位置基準";
			// 
			// radioButtonPositionRDM
			// 
			this.radioButtonPositionRDM.AutoSize = true;
			this.radioButtonPositionRDM.Location = new System.Drawing.Point(182, 18);
			this.radioButtonPositionRDM.Name = "radioButtonPositionRDM";
			this.radioButtonPositionRDM.Size = new System.Drawing.Size(75, 16);
			this.radioButtonPositionRDM.TabIndex = 2;
			this.radioButtonPositionRDM.Text = "ランダム(&C)";
			this.radioButtonPositionRDM.UseVisualStyleBackColor = true;
			this.radioButtonPositionRDM.CheckedChanged += new System.EventHandler(this.radioButtonPositionRDM_CheckedChanged);
			// 
			// radioButtonToEnd
			// 
			this.radioButtonToEnd.AutoSize = true;
			this.radioButtonToEnd.Location = new System.Drawing.Point(95, 18);
			this.radioButtonToEnd.Name = "radioButtonToEnd";
			this.radioButtonToEnd.Size = new System.Drawing.Size(81, 16);
			this.radioButtonToEnd.TabIndex = 1;
			this.radioButtonToEnd.Text = "終点まで(&E)";
			this.radioButtonToEnd.UseVisualStyleBackColor = true;
			this.radioButtonToEnd.CheckedChanged += new System.EventHandler(this.radioButtonToEnd_CheckedChanged);
			// 
			// radioButtonFromStart
			// 
			this.radioButtonFromStart.AutoSize = true;
			this.radioButtonFromStart.Checked = true;
			this.radioButtonFromStart.Location = new System.Drawing.Point(9, 18);
			this.radioButtonFromStart.Name = "radioButtonFromStart";
			this.radioButtonFromStart.Size = new System.Drawing.Size(80, 16);
			this.radioButtonFromStart.TabIndex = 0;
			this.radioButtonFromStart.TabStop = true;
			this.radioButtonFromStart.Text = "始点から(&S)";
			this.radioButtonFromStart.UseVisualStyleBackColor = true;
			this.radioButtonFromStart.CheckedChanged += new System.EventHandler(this.radioButtonFromStart_CheckedChanged);
			// 
			// tabPageFadeSettings
			// 
			this.tabPageFadeSettings.BackColor = System.Drawing.Color.Transparent;
			this.tabPageFadeSettings.Controls.Add(this.groupBoxXFade);
			this.tabPageFadeSettings.Location = new System.Drawing.Point(4, 22);
			this.tabPageFadeSettings.Name = "tabPageFadeSettings";
			this.tabPageFadeSettings.Size = new System.Drawing.Size(330, 173);
			this.tabPageFadeSettings.TabIndex = 1;
			this.tabPageFadeSettings.Text = "フェード設定";
			this.tabPageFadeSettings.UseVisualStyleBackColor = true;
			// 
			// groupBoxXFade
			// 
			this.groupBoxXFade.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxXFade.Controls.Add(this.label12);
			this.groupBoxXFade.Controls.Add(this.label11);
			this.groupBoxXFade.Controls.Add(this.numericUpDownXFadeSecondsOfEnd);
			this.groupBoxXFade.Controls.Add(this.label10);
			this.groupBoxXFade.Controls.Add(this.label9);
			this.groupBoxXFade.Controls.Add(this.label8);
			this.groupBoxXFade.Controls.Add(this.numericUpDownXFadeSecondsOfStart);
			this.groupBoxXFade.Controls.Add(this.checkBoxXFade);
			this.groupBoxXFade.Location = new System.Drawing.Point(3, 3);
			this.groupBoxXFade.Margin = new System.Windows.Forms.Padding(0);
			this.groupBoxXFade.Name = "groupBoxXFade";
			this.groupBoxXFade.Size = new System.Drawing.Size(322, 75);
			this.groupBoxXFade.TabIndex = 0;
			this.groupBoxXFade.TabStop = false;
			this.groupBoxXFade.Text = "擬似フェード";
			this.groupBoxXFade.Enter += new System.EventHandler(this.groupBoxXFade_Enter);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(1, 57);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(286, 12);
			this.label12.TabIndex = 7;
			this.label12.Text = "※ iTunesの音量バーが自動的に動きます。ご注意ください。";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(280, 37);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(17, 12);
			this.label11.TabIndex = 6;
			this.label11.Text = "秒";
			// 
			// numericUpDownXFadeSecondsOfEnd
			// 
			this.numericUpDownXFadeSecondsOfEnd.Location = new System.Drawing.Point(234, 35);
			this.numericUpDownXFadeSecondsOfEnd.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownXFadeSecondsOfEnd.Name = "numericUpDownXFadeSecondsOfEnd";
			this.numericUpDownXFadeSecondsOfEnd.Size = new System.Drawing.Size(40, 19);
			this.numericUpDownXFadeSecondsOfEnd.TabIndex = 5;
			this.numericUpDownXFadeSecondsOfEnd.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownXFadeSecondsOfEnd.ValueChanged += new System.EventHandler(this.numericUpDownXFadeSecondOfEnd_ValueChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(147, 37);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(81, 12);
			this.label10.TabIndex = 4;
			this.label10.Text = "フェードアウト(&O)";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(124, 37);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(17, 12);
			this.label9.TabIndex = 3;
			this.label9.Text = "秒";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 37);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(68, 12);
			this.label8.TabIndex = 1;
			this.label8.Text = "フェードイン(&I)";
			// 
			// numericUpDownXFadeSecondsOfStart
			// 
			this.numericUpDownXFadeSecondsOfStart.Location = new System.Drawing.Point(80, 35);
			this.numericUpDownXFadeSecondsOfStart.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownXFadeSecondsOfStart.Name = "numericUpDownXFadeSecondsOfStart";
			this.numericUpDownXFadeSecondsOfStart.Size = new System.Drawing.Size(40, 19);
			this.numericUpDownXFadeSecondsOfStart.TabIndex = 2;
			this.numericUpDownXFadeSecondsOfStart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownXFadeSecondsOfStart.ValueChanged += new System.EventHandler(this.numericUpDownXFadeSecondsOfStart_ValueChanged);
			// 
			// checkBoxXFade
			// 
			this.checkBoxXFade.AutoSize = true;
			this.checkBoxXFade.Location = new System.Drawing.Point(6, 18);
			this.checkBoxXFade.Name = "checkBoxXFade";
			this.checkBoxXFade.Size = new System.Drawing.Size(148, 16);
			this.checkBoxXFade.TabIndex = 0;
			this.checkBoxXFade.Text = "イントロ時にフェードする(&F)";
			this.checkBoxXFade.UseVisualStyleBackColor = true;
			this.checkBoxXFade.CheckedChanged += new System.EventHandler(this.checkBoxXFade_CheckedChanged);
			// 
			// tabPageSettingPreset
			// 
			this.tabPageSettingPreset.Controls.Add(this.label13);
			this.tabPageSettingPreset.Controls.Add(this.buttonDelete);
			this.tabPageSettingPreset.Controls.Add(this.buttonLoad);
			this.tabPageSettingPreset.Controls.Add(this.buttonSave);
			this.tabPageSettingPreset.Controls.Add(this.listBoxPreset);
			this.tabPageSettingPreset.Controls.Add(this.textBoxPresetName);
			this.tabPageSettingPreset.Controls.Add(this.label7);
			this.tabPageSettingPreset.Location = new System.Drawing.Point(4, 22);
			this.tabPageSettingPreset.Name = "tabPageSettingPreset";
			this.tabPageSettingPreset.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSettingPreset.Size = new System.Drawing.Size(330, 173);
			this.tabPageSettingPreset.TabIndex = 2;
			this.tabPageSettingPreset.Text = "設定プリセット";
			this.tabPageSettingPreset.UseVisualStyleBackColor = true;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(23, 29);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(57, 12);
			this.label13.TabIndex = 1;
			this.label13.Text = "設定名(&N)";
			// 
			// buttonDelete
			// 
			this.buttonDelete.Location = new System.Drawing.Point(8, 109);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(72, 23);
			this.buttonDelete.TabIndex = 6;
			this.buttonDelete.Text = "削除(&D)";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonLoad
			// 
			this.buttonLoad.Location = new System.Drawing.Point(8, 80);
			this.buttonLoad.Name = "buttonLoad";
			this.buttonLoad.Size = new System.Drawing.Size(72, 23);
			this.buttonLoad.TabIndex = 5;
			this.buttonLoad.Text = "読込(&O)";
			this.buttonLoad.UseVisualStyleBackColor = true;
			this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(8, 51);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(72, 23);
			this.buttonSave.TabIndex = 4;
			this.buttonSave.Text = "保存(&S)";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// listBoxPreset
			// 
			this.listBoxPreset.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listBoxPreset.FormattingEnabled = true;
			this.listBoxPreset.ItemHeight = 12;
			this.listBoxPreset.Location = new System.Drawing.Point(86, 51);
			this.listBoxPreset.Name = "listBoxPreset";
			this.listBoxPreset.Size = new System.Drawing.Size(238, 112);
			this.listBoxPreset.Sorted = true;
			this.listBoxPreset.TabIndex = 3;
			this.listBoxPreset.SelectedIndexChanged += new System.EventHandler(this.listBoxPreset_SelectedIndexChanged);
			this.listBoxPreset.DoubleClick += new System.EventHandler(this.listBoxPreset_DoubleClick);
			this.listBoxPreset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxPreset_KeyDown);
			// 
			// textBoxPresetName
			// 
			this.textBoxPresetName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPresetName.Location = new System.Drawing.Point(86, 26);
			this.textBoxPresetName.Name = "textBoxPresetName";
			this.textBoxPresetName.Size = new System.Drawing.Size(238, 19);
			this.textBoxPresetName.TabIndex = 2;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 10);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(219, 12);
			this.label7.TabIndex = 0;
			this.label7.Text = "イントロ条件・フェード設定を保存・復元します";
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(269, 215);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "閉じる";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// FormSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(356, 250);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.tabControlSettings);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSetting";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "イントロ設定";
			this.Activated += new System.EventHandler(this.FormSetting_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSetting_FormClosing);
			this.Load += new System.EventHandler(this.FormSetting_Load);
			this.tabControlSettings.ResumeLayout(false);
			this.tabPageIntroCondition.ResumeLayout(false);
			this.groupBoxPlayDuration.ResumeLayout(false);
			this.groupBoxPlayDuration.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndPosition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartPosition)).EndInit();
			this.groupBoxPlayLength.ResumeLayout(false);
			this.groupBoxPlayLength.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRandMAX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRandMIN)).EndInit();
			this.panelFixedTime.ResumeLayout(false);
			this.panelFixedTime.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLengthTime)).EndInit();
			this.groupBoxPlayState.ResumeLayout(false);
			this.groupBoxPlayState.PerformLayout();
			this.tabPageFadeSettings.ResumeLayout(false);
			this.groupBoxXFade.ResumeLayout(false);
			this.groupBoxXFade.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownXFadeSecondsOfEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownXFadeSecondsOfStart)).EndInit();
			this.tabPageSettingPreset.ResumeLayout(false);
			this.tabPageSettingPreset.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components;
		private TabPage tabPageIntroCondition;
		private GroupBox groupBoxPlayDuration;
		private Label label3;
		private Label label2;
		private Label label1;
		private GroupBox groupBoxPlayLength;
		private Label label4;
		private GroupBox groupBoxPlayState;
		private TabPage tabPageFadeSettings;
		private GroupBox groupBoxXFade;
		private Label label12;
		private Label label11;
		private Label label10;
		private Label label9;
		private Label label8;
		/// <summary>
		/// Public, unlike the other controls; its SelectedIndex is also exposed through
		/// SelectedTab.
		/// </summary>
		public TabControl tabControlSettings;
		private NumericUpDown numericUpDownEndPosition;
		private NumericUpDown numericUpDownStartPosition;
		private NumericUpDown numericUpDownLengthTime;
		private RadioButton radioButtonLengthRDM;
		private RadioButton radioButtonFixed;
		private RadioButton radioButtonPlayAll;
		private RadioButton radioButtonPositionRDM;
		private RadioButton radioButtonToEnd;
		private RadioButton radioButtonFromStart;
		/// <summary>
		/// Both fade controls run 0..10 and start at 1 in the designer.
		/// </summary>
		private NumericUpDown numericUpDownXFadeSecondsOfEnd;
		private NumericUpDown numericUpDownXFadeSecondsOfStart;
		private CheckBox checkBoxXFade;
		private TabPage tabPageSettingPreset;
		private Label label7;
		private Label label13;
		private Button buttonDelete;
		private Button buttonLoad;
		private Button buttonSave;
		private ListBox listBoxPreset;
		private TextBox textBoxPresetName;
		private Panel panel1;
		private CheckBox checkBoxRandMAXisInf;
		private Label label6;
		private Label label5;
		/// <summary>
		/// The designer range is 2..10000, one above RandMIN's 1..9999. That offset lets the two
		/// clamps add or subtract one without leaving either range.
		/// </summary>
		private NumericUpDown numericUpDownRandMAX;
		private NumericUpDown numericUpDownRandMIN;
		private Panel panelFixedTime;
		#endregion
		private Button buttonClose;
	}
}
