/*
 * Drives IntroControler, VolumeControler, FadingControl, ConfigChecker and DataSaveLoad against
 * the fake player and process and checks the numbers they produce. xUnit builds a fresh instance
 * per test, so each test starts with a stopped player and an IntroControler whose window leaves
 * out 20 at the start and 10 at the end, giving 20..230 for a 240 track. Track switches come from
 * FakePlayer.SwitchTo; skips and fades happen asynchronously, so those tests sleep or spin until
 * the expected value appears.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using Xunit;

namespace IntroTunes.Tests
{
    /// <summary>
    /// The excerpt, volume, fade and config rules, with the player and its process as test doubles.
    /// </summary>
    public class RuleTests
    {
        readonly FakePlayer player = new FakePlayer { Playing = false };
        readonly IntroControler intro;

        public RuleTests()
        {
            intro = new IntroControler(player, new FakeProcess());
            intro.Config = new Config { ToPlayStartPos = 20, ToPlayEndPos = 10 };
        }

        /// <summary>
        /// In the 20..230 window, FromStart with length 30 expects 20..49, ToEnd with 30 expects
        /// 201..230, and NotSet spans the whole window.
        /// </summary>
        [Theory]
        [InlineData(PositionMode.FromStart, LengthMode.SetLength, 30, 240, 20, 49)]
        [InlineData(PositionMode.ToEnd, LengthMode.SetLength, 30, 240, 201, 230)]
        [InlineData(PositionMode.FromStart, LengthMode.NotSet, 30, 240, 20, 230)]
        // The excerpt is cut at the window's end: 20..90 in a 100 s track.
        [InlineData(PositionMode.FromStart, LengthMode.SetLength, 200, 100, 20, 90)]
        // A start past the window's end is moved back to it: nothing is left to play.
        [InlineData(PositionMode.FromStart, LengthMode.SetLength, 30, 25, 15, 15)]
        // A track shorter than the end offset gives an empty window at 0.
        [InlineData(PositionMode.ToEnd, LengthMode.SetLength, 30, 5, 0, 0)]
        public void TrackSwitchSeeksToTheExcerptWindow(PositionMode position, LengthMode length, int fixedLength, int duration, int start, int end)
        {
            intro.Config.PositionMode = position;
            intro.Config.LengthMode = length;
            intro.Config.FixedLength = fixedLength;
            intro.Enabled = true;
            player.SwitchTo(duration);
            Assert.Equal(start, intro.StartOfIntroOfThisTrack);
            Assert.Equal(end, intro.EndOfIntroOfThisTrack);
            // The switch must also have seeked the player to the excerpt start.
            Assert.Equal(start, player.Seeks.Last());
            Assert.True(intro.ThisTrackIsIntroMode);
        }

        [Fact]
        public void RandomModesDrawWithinTheirBounds()
        {
            intro.Config.LengthRandomMin = 10;
            intro.Config.LengthRandomMax = 20;
            intro.Config.LengthMode = LengthMode.RanDom;
            intro.Config.PositionMode = PositionMode.RanDom;
            intro.Enabled = true;
            for (int i = 0; i < 50; i++)
            {
                player.SwitchTo(240);
                int length = intro.EndOfIntroOfThisTrack - intro.StartOfIntroOfThisTrack;
                Assert.InRange(length, 10, 20);
                // The start must leave room for the drawn length before the window end at 230.
                Assert.InRange(intro.StartOfIntroOfThisTrack, 20, 230 - length);
            }

            // Both ends of the range are drawn.
            intro.Config.LengthRandomMin = 19;
            // With bounds 19 and 20, both values are expected over 50 draws, so the upper bound is
            // included.
            var lengths = new SortedSet<int>();
            for (int i = 0; i < 50; i++)
            {
                player.SwitchTo(240);
                lengths.Add(intro.EndOfIntroOfThisTrack - intro.StartOfIntroOfThisTrack);
            }
            Assert.Equal(new[] { 19, 20 }, lengths);

            // Without an upper limit the length may take the whole window.
            intro.Config.PositionMode = PositionMode.FromStart;
            intro.Config.LengthRandomMaxIsInf = true;
            intro.Config.LengthRandomMin = 200;
            player.SwitchTo(240);
            // FromStart keeps the start at 20, and with a minimum of 200 and no upper limit the
            // end is expected between 220 and 229.
            Assert.InRange(intro.EndOfIntroOfThisTrack, 220, 229);

            // A minimum above the bound gives an empty excerpt.
            intro.Config.LengthRandomMaxIsInf = false;
            // The minimum of 200 now exceeds the maximum of 20, and the excerpt is expected to be
            // empty with its end equal to its start.
            player.SwitchTo(240);
            Assert.Equal(intro.StartOfIntroOfThisTrack, intro.EndOfIntroOfThisTrack);
        }

        [Fact]
        public void DisabledIntroSeeksNothingAndTheWholeTrackPlays()
        {
            intro.Enabled = false;
            player.SwitchTo(240);
            // Disabled, the switch seeks nothing and reports the whole track, 0..240, as the
            // window.
            Assert.Empty(player.Seeks);
            Assert.Equal(0, intro.StartOfIntroOfThisTrack);
            Assert.Equal(240, intro.EndOfIntroOfThisTrack);
            Assert.False(intro.ThisTrackIsIntroMode);
        }

        [Fact]
        public void PassingTheExcerptEndSkipsOnceAndContinueListeningLiftsTheLimit()
        {
            intro.Enabled = true;
            player.SwitchTo(240);
            Thread.Sleep(1100);
            player.Playing = true;
            // Position 100 lies past the excerpt end; exactly one skip is expected within 2
            // seconds and no second one after a further half second.
            player.Position = 100;
            Assert.True(SpinWait.SpinUntil(() => player.NextCount > 0, 2000));
            Thread.Sleep(500);
            Assert.Equal(1, player.NextCount);

            player.SwitchTo(240);
            Thread.Sleep(1100);
            // After this call the end moves to the track length of 240, and the position of 100
            // causes no further skip.
            intro.ContinueListeningThisTrack();
            Assert.Equal(240, intro.EndOfIntroOfThisTrack);
            Thread.Sleep(500);
            Assert.Equal(1, player.NextCount);

            // Restarting from the head seeks to 0 and widens the window to the whole track.
            intro.ListenFromThisHead();
            Assert.Equal(0, player.Seeks.Last());
            Assert.Equal(0, intro.StartOfIntroOfThisTrack);
            Assert.Equal(240, intro.EndOfIntroOfThisTrack);
        }

        [Fact]
        public void VolumeControlerSendsVolumeTimesFadeFactorAndFollowsThePlayer()
        {
            var volume = new VolumeControler(intro, player, new FakeProcess());
            volume.Volume = 80;
            volume.FadingVolumeMultiple = 0.5;
            // The player receives the volume times the fade factor: 80 times 0.5 gives 40.
            Assert.Equal(40, player.Volumes.Last());

            // While a fade scales the volume, the player's own changes are not taken back.
            player.PlayerVolume = 30;
            player.RaiseVolumeChanged();
            // While the factor is 0.5 the player's change to 30 is ignored; at factor 1 it is
            // taken over.
            Assert.Equal(80, volume.Volume);

            volume.FadingVolumeMultiple = 1;
            player.PlayerVolume = 30;
            player.RaiseVolumeChanged();
            Assert.Equal(30, volume.Volume);
        }

        [Fact]
        public void FadeInAfterATrackSwitchRisesFromZeroToFullVolume()
        {
            var volume = new VolumeControler(intro, player, new FakeProcess());
            var fading = new FadingControl(volume, intro, player, new FakeProcess());
            volume.FadingControlInstance = fading;
            intro.Config.FadingEnabled = true;
            intro.Config.FadeInTime = 1;
            intro.Enabled = true;
            player.Playing = true;
            volume.Volume = 100;
            // Clearing after the volume is set leaves only the volumes sent by the fade.
            player.Volumes.Clear();

            player.SwitchTo(240);
            Assert.True(SpinWait.SpinUntil(() => !fading.NowFading, 5000));
            // Disposing stops further sends before the list is copied under the fake's lock.
            fading.Dispose();
            int[] sent;
            lock (player.Volumes) sent = player.Volumes.ToArray();
            Assert.Equal(0, sent.First());
            Assert.Equal(100, sent.Last());
            Assert.True(sent.Length > 10);
            // The fade is expected to start at 0, end at 100, take more than 10 steps and never
            // fall.
            Assert.Equal(sent.OrderBy(v => v), sent);
        }

        [Fact]
        public void ConfigCheckerClampsOutOfRangeValuesAlsoInPresets()
        {
            var config = new Config { FadeInTime = 50, FixedLength = 0, LengthRandomMin = 50, LengthRandomMax = 30, ToPlayStartPos = -4, OpeningTabPage = -5 };
            config.Preset.Add(new IntroConditionSetting { FadeOutTime = -1, ToPlayEndPos = 20000 });
            ConfigChecker.CheckConfig(config);
            Assert.Equal(10, config.FadeInTime);
            Assert.Equal(1, config.FixedLength);
            // A maximum below the minimum of 50 is raised to 51, one above it.
            Assert.Equal(51, config.LengthRandomMax);
            Assert.Equal(0, config.ToPlayStartPos);
            // Out-of-range values move to the nearest bound: FadeInTime 50 to 10, FixedLength 0 to
            // 1, ToPlayStartPos -4 to 0, OpeningTabPage -5 to -1.
            Assert.Equal(-1, config.OpeningTabPage);
            Assert.Equal(0, config.Preset[0].FadeOutTime);
            // Presets are clamped by the same rules: FadeOutTime -1 to 0 and ToPlayEndPos 20000 to
            // 10000.
            Assert.Equal(10000, config.Preset[0].ToPlayEndPos);
        }

        [Fact]
        public void SaveAndLoadKeepPresetsAndUnknownElements()
        {
            // A new folder named by a Guid keeps runs from sharing files.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "Config.xml");
            var store = new Calrero.IO.DataSaveLoad<Config>(file, Path.Combine(dir, "Config.tmp"));
            var config = new Config();
            config.Preset.Add(new IntroConditionSetting { Name = "p", FixedLength = 7 });
            store.Save(config);
            var xml = new XmlDocument();
            xml.Load(file);
            // An element Config does not know is added by hand; the load and save below must carry
            // it through UnknownElements.
            xml.DocumentElement.AppendChild(xml.CreateElement("FromANewerVersion")).InnerText = "kept";
            xml.Save(file);

            store.Save(store.Load());
            config = store.Load();
            Assert.Equal(7, config.Preset.Single(p => p.Name == "p").FixedLength);
            Assert.Equal("kept", config.UnknownElements.Single(e => e.Name == "FromANewerVersion").InnerText);
            // The save moved the temporary file over Config.xml, so none remains.
            Assert.False(File.Exists(Path.Combine(dir, "Config.tmp")));
        }
    }
}
