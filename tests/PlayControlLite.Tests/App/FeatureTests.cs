// One test for each thing the app does, run from MainActivity as the host drives it, against the speaker stand-in.
using System;
using System.Linq;
using Speaker;
using Xunit;

namespace PlayControlLite.Tests.App {

	/// <summary>
	/// The "App" collection keeps these tests from running alongside the app rule tests, which also
	/// swap Console.Out through AppRun and share its static discovery timing, so overlapping runs
	/// would mix their logs.
	/// </summary>
	[Collection ("App")]
	public class FeatureTests {
		/// <summary>
		/// Compared with the PlaybackState the speaker reports, not with anything the app shows.
		/// </summary>
		const string Playing = "PLAYBACK_STATE_PLAYING", Paused = "PLAYBACK_STATE_PAUSED";

		[Fact]
		public void Discovery_ListsRepliesAndAnnouncements_EndsAndRunsAgain ()
		{
			// Hall answers searches and has a zero announce interval, while Loft ignores searches
			// and announces every 300 ms, so seeing both names shows that replies and
			// announcements both reach the list.
			using var run = new AppRun (new SpeakerDevice (new [] { "Hall" }) { AnnounceInterval = TimeSpan.Zero },
				new SpeakerDevice (new [] { "Loft" }) { AnswerSearches = false, AnnounceInterval = TimeSpan.FromMilliseconds (300) });
			run.Create ();
			AppRun.WaitFor (() => run.Groups.Contains ("Hall") && run.Groups.Contains ("Loft"), "replied and announced groups listed");
			// AwaitDiscoveryEnd waits until StopTask is set, then holds off 5.5 s so the first
			// run's loops are gone before the button starts another.
			run.AwaitDiscoveryEnd ();
			// With Loft stopped, the second run must leave it out, so the test expects the list to
			// be rebuilt for each run rather than added to.
			run.Devs [1].Dispose ();
			run.Tap (Resource.Id.discover);
			AppRun.WaitFor (() => run.Groups.Contains ("Hall") && !run.Groups.Contains ("Loft"), "list of the new run");
		}

		[Fact]
		public void Connect_SubscribesAndLeaving_UnsubscribesAndCloses ()
		{
			using var run = new AppRun ();
			run.Choose ();
			// WaitLog searches the app's console output that AppRun redirects; both subscriptions
			// must show up after the group is chosen.
			run.WaitLog ("\"nameSpace\":\"playback:1\",\"type\":\"playbackStatus\"");
			run.WaitLog ("\"nameSpace\":\"groupVolume:1\",\"type\":\"groupVolume\"");
			// Leave runs OnDestroy on the UI thread; the speaker's own log must then show both
			// unsubscribes and the socket closing.
			run.Leave ();
			run.WaitDev ("\"nameSpace\":\"playback:1\",\"command\":\"unsubscribe\"");
			run.WaitDev ("\"nameSpace\":\"groupVolume:1\",\"command\":\"unsubscribe\"");
			run.WaitDev ("websocket closed");
		}

		[Fact]
		public void PlayPauseNextPrevious_ChangeStateAndAreLogged ()
		{
			using var run = new AppRun ();
			run.Choose ();
			run.Tap (Resource.Id.play);
			// State is read back from the speaker, so each wait shows the command arrived and took
			// effect, not just that the app sent it.
			AppRun.WaitFor (() => run.State.PlaybackState == Playing, "playing");
			run.Tap (Resource.Id.next);
			AppRun.WaitFor (() => run.State.TrackIndex == 1, "next track");
			run.Tap (Resource.Id.previous);
			AppRun.WaitFor (() => run.State.TrackIndex == 0, "previous track");
			run.Tap (Resource.Id.pause);
			AppRun.WaitFor (() => run.State.PlaybackState == Paused, "paused");
			// Log keeps all output, so the responses can be checked after the actions; each must
			// carry the device's household id and the chosen group id.
			foreach (string c in new [] { "play", "skipToNextTrack", "skipToPreviousTrack", "pause" })
				run.WaitLog ($"\"response\":\"{c}\",\"householdId\":\"{run.Dev.HouseholdId}\",\"groupId\":\"{run.Group.Id}\",\"success\":true");
		}

		[Fact]
		public void Volume_SeekStepsAndMuteToggle ()
		{
			using var run = new AppRun ();
			run.Choose ();
			run.Seek (Resource.Id.volume, 30);
			// Each volume button moves by 5: 30 up to 35, then two steps down to 25.
			AppRun.WaitFor (() => run.State.Volume == 30, "volume 30");
			run.Tap (Resource.Id.volup);
			AppRun.WaitFor (() => run.State.Volume == 35, "volume up");
			run.Tap (Resource.Id.voldown);
			run.Tap (Resource.Id.voldown);
			AppRun.WaitFor (() => run.State.Volume == 25, "volume down");
			run.Tap (Resource.Id.mute);
			AppRun.WaitFor (() => run.State.Muted, "muted");
			run.Tap (Resource.Id.mute);
			AppRun.WaitFor (() => !run.State.Muted, "unmuted");
		}

		[Fact]
		public void Bass_SeekBarSetsIt ()
		{
			using var run = new AppRun ();
			run.Choose ();
			run.Seek (Resource.Id.bass, 3);
			// The test expects a bass bar position of 3 to leave the speaker's bass at -7.
			AppRun.WaitFor (() => run.State.Bass == -7, "bass -7");
		}

		[Fact]
		public void Favourites_ListLoggedAndLoadingOnePlaysIt ()
		{
			using var run = new AppRun ();
			run.Choose ();
			run.Tap (Resource.Id.favourites);
			run.WaitLog ("\"type\":\"favoritesList\"},{\"items\":[{\"id\":\"1\",\"name\":\"Jazz Radio\"}");
			run.Type (Resource.Id.favid, "2");
			run.Tap (Resource.Id.loadfav);
			// The property pattern needs both the playing state and the track of favourite 2 at
			// once.
			AppRun.WaitFor (() => run.State is { PlaybackState: Playing, Track: "Evening Playlist 1" }, "favourite 2 playing");
		}

		[Fact]
		public void Household_GroupsSubscriptionLogsGroupsEvent ()
		{
			using var run = new AppRun ();
			run.Choose ();
			run.Tap (Resource.Id.household);
			// Doubled braces are literal braces in the interpolated string; the event must list
			// the run's group with its id and name.
			run.WaitLog ($"\"nameSpace\":\"groups:1\",\"type\":\"groups\",\"householdId\":\"{run.Dev.HouseholdId}\",\"groupId\":null}},{{\"groups\":[{{\"id\":\"{run.Group.Id}\",\"name\":\"{run.Group.Name}\"");
		}
	}
}
