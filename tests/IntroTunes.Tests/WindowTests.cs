/*
 * Drives the main window end to end: each test opens MainForm, runs the message loop until the
 * start-up player check has written its text, then works its controls through private field names
 * with the Ui helpers. It then checks the window, the live Config held by the controller, or the
 * Config.xml read back from disk. Tests share that file, the registry and the static player core,
 * so parallel runs are off for the assembly. Open deletes the config unless told to keep it, so
 * most tests start from defaults, and closing the form is what writes the file.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IntroTunes.Tests
{
    /// <summary>
    /// The window, its panels, the config and the error log, through MainForm as Main opens it.
    /// The test command gives the run an empty home folder and an empty registry, so no player is
    /// installed.
    /// </summary>
    public class WindowTests
    {
        /// <summary>
        /// Every test reads, deletes or rewrites this one path, so the next test sees whatever the
        /// previous one saved unless Open removes it.
        /// </summary>
        static readonly string configFile = Path.Combine(StaticParameters.DirectoryToSaveConfig, "Config.xml");

        /// <summary>
        /// Pass freshConfig false to keep the file on disk, so the form starts from what an earlier
        /// run saved.
        /// </summary>
        static MainForm Open(bool freshConfig = true)
        {
            if (freshConfig && File.Exists(configFile))
            {
                File.Delete(configFile);
            }
            var form = new MainForm();
            form.Show();
            // This album label text appears once the start-up check has found no player, so
            // waiting for it keeps later steps from racing that check.
            Assert.True(Ui.PumpUntil(() => Ui.Field<Label>(form, "labelMusicInfoAlbum").Text == "iTunes認識エラー"));
            return form;
        }

        static Config ConfigOf(MainForm form)
        {
            // Reads the in-memory Config from the private controller field, so panel edits can be
            // checked without any save.
            return Ui.Field<IntroControler>(form, "introCTRL").Config;
        }

        static Config SavedConfig()
        {
            // Loads what is on disk, not the live object, so a passing check here proves the
            // change was written.
            return new Calrero.IO.DataSaveLoad<Config>(configFile, configFile + ".tmp").Load();
        }

        [Fact]
        public void StartShowsMissingPlayerOpensBothPanelsAndSavesConfigOnClose()
        {
            var form = Open();
            Assert.False(Ui.Field<Button>(form, "buttonPlayPause").Enabled);
            Assert.Equal("起動(&P)", Ui.Field<Button>(form, "buttonPlayPause").Text);
            Assert.Contains(form.OwnedForms, f => f is FormSetting);
            Assert.Contains(form.OwnedForms, f => f is FormMusicGrouping);
            form.Close();
            // Open deleted the file, so its presence here shows that closing the window saved the
            // config.
            Assert.True(File.Exists(configFile));
        }

        [Fact]
        public void ErrorLogCreatesTheLogFileWithItsSwitchedOffHeader()
        {
            string log = Path.Combine(StaticParameters.DirectoryToSaveLog, "ErrorLog.log");
            if (Directory.Exists(StaticParameters.DirectoryToSaveLog))
            {
                // Removing the whole folder makes the constructor create both the folder and the
                // log file itself.
                Directory.Delete(StaticParameters.DirectoryToSaveLog, true);
            }
            new ErrorLog();
            // The byte-order mark is trimmed because the file may start with one, which would stop
            // the header line from matching.
            Assert.Equal("//SaveLog;", File.ReadAllLines(log)[0].TrimStart('\uFEFF'));
            Assert.Contains("IntroTunes", File.ReadAllText(log));
        }

        [Fact]
        public void StartButtonStartsTheRegisteredPlayer()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            string player = Path.Combine(dir, "player.sh");
            string marker = Path.Combine(dir, "started");
            // The script only creates the marker file, so the marker's existence later proves the
            // script was launched.
            File.WriteAllText(player, "#!/bin/sh\ntouch '" + marker + "'\n");
            // The script must be executable before it can be started as the player's local server.
            Process.Start("chmod", "+x " + player).WaitForExit();
            // The shared player core is made before the registration, as for the other tests.
            var field = typeof(ItunesPlayerInstanceControler).GetField("_core", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            // Kept so the finally block can put it back and later tests get the core they shared
            // before.
            object shared = field.GetValue(null);
            const string clsid = "{DA4F92EC-5E17-4656-9E21-0CC2DCD4AC32}";
            // Maps the player's program name to the class id, whose LocalServer32 entry then
            // points at the script.
            Registry.ClassesRoot.CreateSubKey(@"iTunes.Application\CLSID").SetValue("", clsid);
            Registry.ClassesRoot.CreateSubKey(@"CLSID\" + clsid + @"\LocalServer32").SetValue("", player);
            try
            {
                // A new core is made after the keys exist, so its lookup sees the registered
                // player rather than the empty registry.
                field.SetValue(null, new ItunesControlCore());
                var form = new MainForm();
                form.Show();
                // This different text means a player was found but is not running, which is why
                // the button becomes enabled.
                Assert.True(Ui.PumpUntil(() => Ui.Field<Label>(form, "labelMusicInfoAlbum").Text == "iTunesを起動してください"));
                Assert.True(Ui.Field<Button>(form, "buttonPlayPause").Enabled);
                Ui.Field<Button>(form, "buttonPlayPause").PerformClick();
                Assert.True(Ui.PumpUntil(() => File.Exists(marker)));
                form.Close();
            }
            finally
            {
                // Restored even when an assertion fails, so later tests never run against the core
                // built for this one.
                field.SetValue(null, shared);
                Registry.ClassesRoot.DeleteSubKeyTree("iTunes.Application");
            }
        }

        [Fact]
        public void SettingPanelWritesEditsIntoTheConfigAndKeepsRandomMinBelowMax()
        {
            var form = Open();
            var setting = form.OwnedForms.OfType<FormSetting>().Single();
            var config = ConfigOf(form);
            // Each control writes into the live Config as soon as it changes, with no save step
            // between.
            Ui.Field<NumericUpDown>(setting, "numericUpDownStartPosition").Value = 30;
            Ui.Field<RadioButton>(setting, "radioButtonToEnd").Checked = true;
            Ui.Field<RadioButton>(setting, "radioButtonLengthRDM").Checked = true;
            Ui.Field<CheckBox>(setting, "checkBoxXFade").Checked = true;
            setting.tabControlSettings.SelectedIndex = 2;
            Assert.Equal(30, config.ToPlayStartPos);
            Assert.Equal(PositionMode.ToEnd, config.PositionMode);
            Assert.Equal(LengthMode.RanDom, config.LengthMode);
            Assert.True(config.FadingEnabled);
            Assert.Equal(2, config.OpeningTabPage);

            // Raising the minimum to 40 pushes the maximum to 41, and lowering the maximum to 12
            // pulls the minimum to 11, so the minimum always stays one below the maximum.
            Ui.Field<NumericUpDown>(setting, "numericUpDownRandMIN").Value = 40;
            Assert.Equal(40, config.LengthRandomMin);
            Assert.Equal(41, config.LengthRandomMax);
            Ui.Field<NumericUpDown>(setting, "numericUpDownRandMAX").Value = 12;
            Assert.Equal(11, config.LengthRandomMin);
            Assert.Equal(12, config.LengthRandomMax);
            form.Close();
        }

        [Fact]
        public void PresetsAreSavedReplacedLoadedAndDeletedInConfigXml()
        {
            var form = Open();
            var setting = form.OwnedForms.OfType<FormSetting>().Single();
            var config = ConfigOf(form);
            var name = Ui.Field<TextBox>(setting, "textBoxPresetName");
            var fixedLength = Ui.Field<NumericUpDown>(setting, "numericUpDownLengthTime");

            name.Text = "";
            // An empty name saves nothing, so the preset list stays empty.
            Ui.Click(setting, "buttonSave_Click");
            Assert.Empty(config.Preset);

            name.Text = "短め";
            fixedLength.Value = 15;
            // Saving under the same name again replaces the first entry, which is why Single later
            // finds exactly one with the second fixed length of 25.
            Ui.Click(setting, "buttonSave_Click");
            fixedLength.Value = 25;
            // Setting the maximum to 5 and then the minimum to 3 gives the preset a range of 3 to
            // 5.
            Ui.Field<NumericUpDown>(setting, "numericUpDownRandMAX").Value = 5;
            Ui.Field<NumericUpDown>(setting, "numericUpDownRandMIN").Value = 3;
            Ui.Click(setting, "buttonSave_Click");
            Assert.Equal(25, SavedConfig().Preset.Single(p => p.Name == "短め").FixedLength);

            // The controls are changed first so the Return key's load is seen to overwrite them
            // with the preset's values.
            fixedLength.Value = 40;
            Ui.Field<NumericUpDown>(setting, "numericUpDownRandMIN").Value = 30;
            Ui.Call(setting, "listBoxPreset_KeyDown", setting, new KeyEventArgs(Keys.Return));
            Assert.Equal(25, config.FixedLength);
            Assert.Equal(25, fixedLength.Value);
            // The preset's range comes back whole, though its maximum is below the minimum shown.
            Assert.Equal(3, config.LengthRandomMin);
            Assert.Equal(5, config.LengthRandomMax);

            // Deleting removes the preset both from memory and from the saved file.
            Ui.Click(setting, "buttonDelete_Click");
            Assert.Empty(config.Preset);
            Assert.Empty(SavedConfig().Preset);
            form.Close();
        }

        [Fact]
        public void ViewMenuSetsTopMostAndPanelsInTheWindowAndTheConfig()
        {
            var form = Open();
            var config = ConfigOf(form);
            // The topmost setting goes to the main window and to every owned panel, and is stored
            // in the config.
            Ui.Field<ToolStripMenuItem>(form, "常に手前に表示AToolStripMenuItem").PerformClick();
            Assert.True(form.TopMost);
            Assert.True(config.AlwaysFront);
            Assert.All(form.OwnedForms, f => Assert.True(f.TopMost));

            int height = form.ClientSize.Height;
            // Hiding the track panel also shrinks the window by that panel's height.
            Ui.Field<ToolStripMenuItem>(form, "曲の情報IToolStripMenuItem").PerformClick();
            Assert.False(config.ShowTrackInfo);
            Assert.False(Ui.Field<Panel>(form, "panelTrackInfo").Visible);
            Assert.True(form.ClientSize.Height < height);
            // With the track panel hidden, its message moves to the past-play labels.
            Assert.Equal("このソフトを終了してから", Ui.Field<Label>(form, "labelLastPlay").Text);

            Ui.Field<ToolStripMenuItem>(form, "過去の再生PToolStripMenuItem").PerformClick();
            Assert.False(config.ShowPastPlayInfo);
            Assert.False(Ui.Field<Panel>(form, "panelPastPlay").Visible);
            form.Close();
        }

        [Fact]
        public void ConfigIsReadBackAtTheNextStartAndAnOffScreenWindowReturns()
        {
            var form = Open();
            // Two values are set directly on the Config and a third through the grouping panel's
            // checkbox, then Close saves them all.
            ConfigOf(form).PlaylistToAdd = "お気に入り";
            ConfigOf(form).AlwaysFront = true;
            var grouping = form.OwnedForms.OfType<FormMusicGrouping>().Single();
            Ui.Field<CheckBox>(grouping, "checkBoxDontAddDuplicateMusicInPlaylist").Checked = true;
            form.Close();

            var saved = SavedConfig();
            // The saved window position is moved far off any screen and written back in the same
            // format the form reads.
            saved.LocationOfMainWindow = new Point(-5000, 9000);
            new Calrero.IO.DataSaveLoad<Config>(configFile, configFile + ".tmp").Save(saved);

            form = Open(freshConfig: false);
            Assert.Equal("お気に入り", ConfigOf(form).PlaylistToAdd);
            Assert.True(form.TopMost);
            Assert.True(ConfigOf(form).DontAddDuplicateMusicInPlaylist);
            // At start-up the off-screen position is not kept, and the window is moved inside a
            // screen's working area.
            Assert.Contains(Screen.AllScreens, s => s.WorkingArea.Contains(form.Bounds));
            form.Close();
        }

        [Fact]
        public void MusicGroupingPanelReportsFailuresWithoutAPlayer()
        {
            var form = Open();
            var grouping = form.OwnedForms.OfType<FormMusicGrouping>().Single();
            var status = Ui.Field<Label>(grouping, "labelStatus");
            // With no player, adding to a playlist fails, the status shows the failure text and
            // the button is enabled again.
            Ui.Click(grouping, "buttonPlayListAdd_Click");
            Assert.Equal("追加できませんでした", status.Text);
            Assert.True(Ui.Field<Button>(grouping, "buttonPlayListAdd").Enabled);

            // The status is cleared so the next text can only come from the key handler.
            status.Text = "";
            // Alt+3 is handled as a rating change, which also fails without a player.
            Ui.Call(grouping, "FormMusicGrouping_KeyDown", grouping, new KeyEventArgs(Keys.Alt | Keys.D3));
            Assert.Equal("レートを変更できませんでした", status.Text);
            form.Close();
        }

        [Fact]
        public void VolumeMenuStepsByFiveAndStopsAtTheEnds()
        {
            var form = Open();
            var trackBar = Ui.Field<TrackBar>(form, "trackBarVolume");
            trackBar.Value = 50;
            // From 50 the up item adds 5, giving 55.
            Ui.Click(form, "音量UPToolStripMenuItem_Click");
            Assert.Equal(55, trackBar.Value);
            // Three below the maximum, a step of 5 would overshoot, so the value stops at Maximum,
            // and the down step stops at Minimum the same way.
            trackBar.Value = trackBar.Maximum - 3;
            Ui.Click(form, "音量UPToolStripMenuItem_Click");
            Assert.Equal(trackBar.Maximum, trackBar.Value);
            trackBar.Value = trackBar.Minimum + 3;
            Ui.Click(form, "音量DOWNToolStripMenuItem_Click");
            Assert.Equal(trackBar.Minimum, trackBar.Value);
            form.Close();
        }

        [Fact]
        public void HelpMenuShowsTheAboutBox()
        {
            var form = Open();
            string shown = null;
            // The menu click does not return while the about box is open, so this timer finds the
            // box, copies its label texts and clicks its only button to close it.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var about = Application.OpenForms.OfType<AboutBox>().FirstOrDefault();
                if (about != null)
                {
                    timer.Stop();
                    shown = string.Join("|", about.Controls.OfType<Label>().Select(l => l.Text));
                    about.Controls.OfType<Button>().Single().PerformClick();
                }
            };
            timer.Start();
            Ui.Field<ToolStripMenuItem>(form, "バージョン情報AToolStripMenuItem").PerformClick();
            Assert.Contains("IntroTunes", shown);
            // The version text shown in the box must match the assembly version of MainForm.
            Assert.Contains("バージョン " + typeof(MainForm).Assembly.GetName().Version, shown);
            form.Close();
        }
    }
}
