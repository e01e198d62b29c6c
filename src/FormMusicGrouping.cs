/*
 * A small dialog that works on the track the player is currently on. It adds that track to the
 * playlist chosen in the combo box, and it reads or sets the track's rating through five star
 * picture boxes, a clear box and Alt+digit keys. The constructor subscribes to events from the
 * rate, player and player-process controllers; those handlers pass the redraw to the UI thread
 * with BeginInvoke and end in ReWriteRate or DrawStar. The playlist list is rebuilt from Pladd on
 * construction, on drop-down, on click and when Pladd reports a change, with RenewingPL guarding
 * against re-entry. FormClosed removes the subscriptions made by the constructor and Load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using iTunesLib;
using System.Drawing;

using Calrero.Forms;


namespace IntroTunes
{
	partial class FormMusicGrouping : Form
	{
		/// <summary>
		/// Slot i holds the star that stands for rating (i + 1) * 20, so the third star (index 2)
		/// means 60.
		/// </summary>
		PictureBox[] starBox = new PictureBox[5];
		//レートの星

		public FormMusicGrouping(MainForm parentForm, ItunesPlaylistAddCurrentTrack pladd, ItunesRateControl itRateCtrl, IPlayerControl itPlayerCtrl, IPlayerProcessControl plp, IntroControler introCtrl)
		{
			InitializeComponent();
			this.itRateCtrl = itRateCtrl;
			this.Pladd = pladd;
			this.introCTRL = introCtrl;
			this.itPlayerCtrl = itPlayerCtrl;
			this.PLProcessCtrl = plp;
			
				// The idle handler clears PLAdding, which is what lets the add button act again
				// after a click.
				Application.Idle += new EventHandler(Application_Idle);

			Called = parentForm;
			this.labelStatus.Text = "";

			itRateCtrl.MusicDatabaseRenewed += new EventHandler(itRateCtrl_MusicDatabaseRenewed);

			//星描写
			starBox[0] = pictureBoxRate1;
			starBox[1] = pictureBoxRate2;
			starBox[2] = pictureBoxRate3;
			starBox[3] = pictureBoxRate4;
			starBox[4] = pictureBoxRate5;

			this.pictureBoxRateRelease.MouseClick += new MouseEventHandler(star_Click);
			foreach (PictureBox p in starBox)
			{
				p.MouseClick += new MouseEventHandler(star_Click);
			}
			itPlayerCtrl.PlayerStateMayBeSwitched += new EventHandler(itPlayerCtrl_PlayerStateMayBeSwitched);
			plp.PlayerWillQuitSoon += new EventHandler(plp_PlayerWillQuitSoon);
			// The combo box is filled here because the constructor runs before Load, where the
			// PlayListRenewed subscription is made.
			renewComboboxPlaylist();
		}

		private void star_Click(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (sender == this.pictureBoxRateRelease)
				{
					ChangeRating(0);
				}
				else
				{
					for (int i = 0; i < 5; i++)
					{
						if (sender == starBox[i])
						{
							// Ratings use a 0–100 scale in steps of 20, so clicking the fourth
							// star (i = 3) sends 80.
							ChangeRating((i + 1) * 20);
							break;
						}
					}
				}
			}
		}

		private void ChangeRating(int rate)
		{
			if (!itRateCtrl.EnableRating)
			{
				this.labelStatus.Text = "レートを変更できませんでした";
				return;
			}

			// A null result means the player did not accept the new rating. The status label
			// reports this the same way as when rating is disabled.
			Trackinfo? info = itRateCtrl.SetCurrentTrackRating(rate);

			if (!info.HasValue)
			{
				this.labelStatus.Text = "レートを変更できませんでした";
			}
			else
			{
				this.labelStatus.Text = StringOfMusicInfo(info.Value) + Environment.NewLine+"のレートを変更しました";
				this.ReWriteRate();
			}
		}

		void plp_PlayerWillQuitSoon(object sender, EventArgs e)
		{
			try
			{
				// BeginInvoke throws when the form has no window handle (not yet shown or already
				// disposed), and the empty catch drops the redraw in that case.
				this.BeginInvoke((MethodInvoker)delegate
				{
					this.DrawStar(0, false);
				});
			}catch{}
		}

		void itPlayerCtrl_PlayerStateMayBeSwitched(object sender, EventArgs e)
		{
			try
			{
				this.BeginInvoke((MethodInvoker)delegate
				{
					this.ReWriteRate();
				});
			}catch{}
		}

		void itRateCtrl_MusicDatabaseRenewed(object sender, EventArgs e)
		{
			try
			{
				this.BeginInvoke((MethodInvoker)delegate
				{
					this.ReWriteRate();
				});
			}
			catch { }
		}



		private void ReWriteRate()
		{
			if (itRateCtrl.EnableRating)
			{
				// Auto-rated tracks are drawn with the gray star images so that they look
				// different from ratings the user set.
				this.DrawStar(itRateCtrl.GetCurrentTrackRating(), itRateCtrl.IsAutoRated);
			}
			else
			{
				this.DrawStar(0, false);
			}
		}

		private void DrawStar(int rating, bool autoRated)
		{
			this.pictureBoxRateRelease.BackgroundImage = IconsAndBitmapsCache.Batsu;
			for (int i = 0; i < 5; i++)
			{
				// r is what remains of the rating above this star's lower bound. For rating 50:
				// star 1 gets r=50 (full), star 2 gets 30 (full), star 3 gets 10 (half), star 4
				// gets -10 (empty). The result is two and a half stars.
				int r = rating - (i * 20);
				if (r > 10)
				{
					this.starBox[i].BackgroundImage = autoRated ? IconsAndBitmapsCache.GrayStar : IconsAndBitmapsCache.Star;
				}
				else if (r > 0)
				{
					this.starBox[i].BackgroundImage = autoRated ? IconsAndBitmapsCache.GrayStarHalf : IconsAndBitmapsCache.StarHalf;
				}
				else
				{
					this.starBox[i].BackgroundImage = IconsAndBitmapsCache.StarBase;
				}
			}
		}

		//ウィンドウ-自分作成部分
		void Pladd_PlayListRenewed(object sender, EventArgs e)
		{
			try
			{
				this.BeginInvoke((MethodInvoker)delegate
				{
					this.renewComboboxPlaylist();
				});
			}
			catch { }
		}

		//フィールド宣言
		private IntroControler introCTRL;
		private ItunesRateControl itRateCtrl;

		private IPlayerControl itPlayerCtrl;

		private ItunesPlaylistAddCurrentTrack Pladd;

		private MainForm Called;
		private IPlayerProcessControl PLProcessCtrl;



		private bool RenewingPL = false;
		private bool PLAdding = false;



		//プレイリスト作成部
		//プレイリスト系状態フィールド
		public string SelectedPlayList
		{
			get
			{
				return this.comboBoxPlayLists.Text;
			}
			set
			{
				this.comboBoxPlayLists.Text = value;
			}
		}

		public bool DontAddDuplicateMusicInPlaylist
		{
			get
			{
				return this.checkBoxDontAddDuplicateMusicInPlaylist.Checked;
			}
			set
			{
				this.checkBoxDontAddDuplicateMusicInPlaylist.Checked = value;
			}
		}

		public event EventHandler SelectedPlaylistChangedEvent;

		// PlayList internal method
		private void renewComboboxPlaylist()
		{

			// A call made while a rebuild is already running returns without doing anything.
			// Clearing and refilling the items can raise combo events that call back in here.
			if (this.RenewingPL == true)
			{
				//処理中なので飛ばす
			}
			else
			{
				this.RenewingPL = true;
				string sel = null;//選択する項目
				try
				{
					// The current text is saved before Items.Clear so the same playlist can be
					// selected again after the list is refilled.
					sel = this.comboBoxPlayLists.Text;
				}
				catch { }
				//再描写処理
				this.comboBoxPlayLists.Items.Clear();
				this.comboBoxPlayLists.Items.AddRange(this.Pladd.GetListOfPlayList().ToArray());
				// Remove comes before Insert so that IntroTunes is not listed twice when the
				// fetched list already contains it once. It then always sits at index 0.
				this.comboBoxPlayLists.Items.Remove("IntroTunes");
				this.comboBoxPlayLists.Items.Insert(0, "IntroTunes");

				try
				{
					this.comboBoxPlayLists.SelectedItem = sel;
				}
				catch
				{ }

				using (Graphics graphics = this.comboBoxPlayLists.CreateGraphics())
				{
					//Graphicsの生成
					int width = 0;
					foreach (string lab in this.comboBoxPlayLists.Items)
					{
						width = (int)Math.Max(width,
							//文字列の長さを計測する
							graphics.MeasureString(lab, comboBoxPlayLists.Font).Width);
					}

					// The drop-down is made as wide as the widest measured name, plus the scroll
					// bar and 10 pixels, so long playlist names are not cut off.
					this.comboBoxPlayLists.DropDownWidth = width
						+ SystemInformation.VerticalScrollBarWidth + 10; //＋10は予備
				}

				this.RenewingPL = false;
			}
		}


		private void buttonPlayListAdd_Click(object sender, EventArgs e)
		{
			if (this.PLAdding == false)
			{
				// The inputs stay disabled while the add call runs, so the playlist name and the
				// duplicate setting cannot change mid-call.
				this.buttonPlayListAdd.Enabled = false;
				this.comboBoxPlayLists.Enabled = false;
				this.checkBoxDontAddDuplicateMusicInPlaylist.Enabled = false;
				Trackinfo? minfo = null;
				string playlistName = this.comboBoxPlayLists.Text;

				ItunesPlaylistAddCurrentTrack.AddTrackResult result = ItunesPlaylistAddCurrentTrack.AddTrackResult.OK;
				// With an empty name the add is skipped, minfo stays null, and the "could not add"
				// message is shown.
				if (this.comboBoxPlayLists.Text != null && this.comboBoxPlayLists.Text.CompareTo("") != 0)
				{
					minfo = this.Pladd.AddPlayingTrackToPlayList(playlistName, this.checkBoxDontAddDuplicateMusicInPlaylist.Checked, out result);
				}

				if (minfo == null)
				{
					this.labelStatus.Text = "追加できませんでした";
				}
				else
				{
					// When the track is already in the playlist and duplicates are being skipped,
					// the call still returns the track info. The result code then tells this case
					// apart from a real add.
					if (result == ItunesPlaylistAddCurrentTrack.AddTrackResult.DuplicatedInPlaylist)
					{
						this.labelStatus.Text = StringOfMusicInfo(minfo.Value)+Environment.NewLine+"は、すでにプレイリスト“" + playlistName + "”に存在します";
					}
					else
					{
						this.labelStatus.Text = StringOfMusicInfo(minfo.Value)+ Environment.NewLine + "をプレイリスト“" + playlistName + "”へ追加しました";
					}
				}
				this.buttonPlayListAdd.Enabled = true;
				this.comboBoxPlayLists.Enabled = true;
				this.checkBoxDontAddDuplicateMusicInPlaylist.Enabled = true;
			}

			// Set after every click. A second click that arrives before the next Application.Idle
			// is therefore ignored.
			PLAdding = true;
		}

		private string StringOfMusicInfo(Trackinfo mInfo)
		{
			// Builds the label from title and artist. Title "Song" with artist "A" gives "Song < A
			// >", and an empty artist gives just "Song".
			return mInfo.Title + (string.IsNullOrEmpty(mInfo.Artist) ? "" : " < " + mInfo.Artist + " >");
		}



		private void Application_Idle(object sender, EventArgs e)
		{
			PLAdding = false;
		}

		private void comboBoxPlayLists_TextUpdate(object sender, EventArgs e)
		{

		}

		private void comboBoxPlayLists_SelectedValueChanged(object sender, EventArgs e)
		{
			this.renewComboboxPlaylist();

		}

		private void pctrl_PlayerStarted(object sender, EventArgs e)
		{
			try
			{
				BeginInvoke(new MethodInvoker(delegate()
				{
					renewComboboxPlaylist();
				}));
			}
			catch
			{ }
		}


		private void FormPlayList_FormClosing(object sender, FormClosingEventArgs e)
		{


		}

		private void comboBoxPlayLists_Click(object sender, EventArgs e)
		{
			renewComboboxPlaylist();
		}

		private void FormPlayList_Load(object sender, EventArgs e)
		{
			Point p = this.Location;
			// The current bounds are passed to GetBetterWindowRectangle, and only the location it
			// returns is applied. The size is left as it is.
			this.Location = Calrero.Forms.BetterWindowRectangleCalculate.GetBetterWindowRectangle(new Rectangle(p.X, p.Y, this.Width, this.Height)).Location;

			//イベント追加
			Pladd.PlayListRenewed += new EventHandler(Pladd_PlayListRenewed);
			// Stores the dialog's size in the shared configuration each time the form loads.
			this.introCTRL.Config.SizeOfPlayListPanel = this.Size;

			ReWriteRate();
		}



		private void comboBoxPlayLists_DropDown(object sender, EventArgs e)
		{
			renewComboboxPlaylist();
		}

		private void FormPlayList_Activated(object sender, EventArgs e)
		{

		}

		private void comboBoxPlayLists_TextChanged(object sender, EventArgs e)
		{
			// The event is raised on every text change, whether it comes from typing, from a
			// selection, or from a rebuild that resets the text.
			if (this.SelectedPlaylistChangedEvent != null)
			{
				this.SelectedPlaylistChangedEvent(this, System.EventArgs.Empty);
			}
		}

		private void FormMusicGrouping_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				// Each detach is wrapped in its own try, so one failure does not stop the others.
				// This keeps the controllers from calling into a closed form.
				Application.Idle -= new EventHandler(Application_Idle);
			}
			catch { }

			try
			{
				itRateCtrl.MusicDatabaseRenewed -= new EventHandler(itRateCtrl_MusicDatabaseRenewed);
			}
			catch { }
			try
			{
				this.pictureBoxRateRelease.MouseClick -= new MouseEventHandler(star_Click);
			}
			catch { }

			try
			{
				itPlayerCtrl.PlayerStateMayBeSwitched -= new EventHandler(itPlayerCtrl_PlayerStateMayBeSwitched);
			}
			catch { }

			try
			{
				PLProcessCtrl.PlayerWillQuitSoon -= new EventHandler(plp_PlayerWillQuitSoon);
			}
			catch { }

			try
			{
				Pladd.PlayListRenewed -= new EventHandler(Pladd_PlayListRenewed);
			}
			catch { }
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			MessageBox.Show("lk");
		}

		private void FormMusicGrouping_KeyDown(object sender, KeyEventArgs e)
		{
			// Only a plain Alt combination counts here; Ctrl+Alt or Shift+Alt does not match.
			// KeyPreview is set on the form, so these keys are seen even while a child control has
			// focus.
			if (e.Modifiers == Keys.Alt)
			{
				switch (e.KeyCode)
				{
					case Keys.D0:
					case Keys.NumPad0:
						ChangeRating(0);
						// Suppressing the key press keeps the Alt+digit from also reaching the
						// focused control or the menu mnemonic handling.
						e.SuppressKeyPress = true;
						break;
					case Keys.D1:
				case Keys.NumPad1:
						ChangeRating(20);
						e.SuppressKeyPress = true;
						break;
					case Keys.D2:
				case Keys.NumPad2:
						ChangeRating(40);
						e.SuppressKeyPress = true;
						break;
					case Keys.D3:
				case Keys.NumPad3:
						ChangeRating(60);
						e.SuppressKeyPress = true;
						break;
					case Keys.D4:
				case Keys.NumPad4:
						ChangeRating(80);
						e.SuppressKeyPress = true;
						break;
					case Keys.D5:
				case Keys.NumPad5:
						ChangeRating(100);
						e.SuppressKeyPress = true;
						break;
				}
			}
		}


	}
}
