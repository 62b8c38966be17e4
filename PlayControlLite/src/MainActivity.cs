/*
 * Connects the screen to discovery and speaker control. OnCreate wires each view to a call on the
 * current PlaySpeaker and starts a search, and PlayDiscover's static PlayListChanged event
 * refreshes the group list from discoveredGroups. Choosing a group shuts the previous speaker and
 * opens a new one for that group, subscribed to playback and group volume; before any choice,
 * speaker is null and every control does nothing. The household connection reuses the chosen
 * group's address but is a separate PlaySpeaker, and OnDestroy stops discovery and shuts both
 * connections.
 */
namespace PlayControlLite {
    using System;
    using System.Collections.Generic;

    using Android.App;
    using Android.OS;
    using Android.Widget;

    /// <summary>
    /// Lists the groups that PlayDiscover finds and remote-controls the one chosen through
    /// PlaySpeaker, one control per command.
    /// </summary>
    [Activity(Label = "PlayControlLite", MainLauncher = true)]
    public class MainActivity : Activity
    {
        /// <summary>
        /// Ends the discovery loops. PlayDiscover also sets it once a search gets no reply.
        /// </summary>
        public static bool StopTask;

        /// <summary>
        /// A tap on volup sends +5 and a tap on voldown sends -5 to setRelativeVolume.
        /// </summary>
        private const int VOLUME_STEP = 5;
        private PlayDiscover playDiscover = new PlayDiscover();
        /// <summary>
        /// Replaced as a whole on the UI thread together with the adapter, so an ItemClick position
        /// indexes the same list that is shown.
        /// </summary>
        private List<Dictionary<string, string>> groups = new List<Dictionary<string, string>>();
        /// <summary>
        /// Null until the first group is chosen; collectGroups returns without doing anything while
        /// it is null.
        /// </summary>
        private Dictionary<string, string> group;
        private PlaySpeaker speaker;
        private PlaySpeaker household;
        private ListView groupList;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_main);

            groupList = FindViewById<ListView>(Resource.Id.groups);
            groupList.ItemClick += (s, e) => connect(groups[e.Position]);
            FindViewById<Button>(Resource.Id.discover).Click += (s, e) => discover();
            FindViewById<Button>(Resource.Id.play).Click += (s, e) => speaker?.play();
            FindViewById<Button>(Resource.Id.pause).Click += (s, e) => speaker?.pause();
            FindViewById<Button>(Resource.Id.next).Click += (s, e) => speaker?.nextTrack();
            FindViewById<Button>(Resource.Id.previous).Click += (s, e) => speaker?.previousTrack();
            // FromUser is false when progress is set from code, so only a drag sends a volume
            // command.
            FindViewById<SeekBar>(Resource.Id.volume).ProgressChanged += (s, e) => { if (e.FromUser) speaker?.setVolume(e.Progress); };
            FindViewById<Button>(Resource.Id.volup).Click += (s, e) => speaker?.setRelativeVolume(VOLUME_STEP);
            FindViewById<Button>(Resource.Id.voldown).Click += (s, e) => speaker?.setRelativeVolume(-VOLUME_STEP);
            CheckBox mute = FindViewById<CheckBox>(Resource.Id.mute);
            // The box has already toggled when Click fires, so Checked is the new mute state.
            mute.Click += (s, e) => speaker?.setMuteState(mute.Checked);
            // A SeekBar starts at 0 and the speaker's bass runs from -10 to 10, so progress 10 is bass 0.
            FindViewById<SeekBar>(Resource.Id.bass).ProgressChanged += (s, e) => { if (e.FromUser) speaker?.setBass(e.Progress - 10); };
            FindViewById<Button>(Resource.Id.favourites).Click += (s, e) => speaker?.getFav();
            EditText favId = FindViewById<EditText>(Resource.Id.favid);
            FindViewById<Button>(Resource.Id.loadfav).Click += (s, e) => speaker?.loadFav(favId.Text);
            FindViewById<Button>(Resource.Id.household).Click += (s, e) => collectGroups();

            PlayDiscover.PlayListChanged += groupsChanged;
            discover();
        }

        private void discover()
        {
            // StopTask ends the discovery loops, and PlayDiscover sets it after an unanswered
            // search, so it must be cleared before every new search.
            StopTask = false;
            playDiscover.Discover();
        }

        /// <summary>
        /// Raised on the discovery threads: the groups are copied there and shown on the UI thread.
        /// </summary>
        private void groupsChanged(object sender, EventArgs e)
        {
            // Copied on the raising thread before the switch, so later changes to discoveredGroups
            // don't alter the list that is shown.
            List<Dictionary<string, string>> found = new List<Dictionary<string, string>>(playDiscover.discoveredGroups.Values);
            RunOnUiThread(() => {
                groups = found;
                // A group without a name key shows the default string value.
                groupList.Adapter = new ArrayAdapter<string>(this, Resource.Layout.list_item, found.ConvertAll(g => g.GetValueOrDefault(PlayDiscover.GROUP_NAME_KEY)));
            });
        }

        private void connect(Dictionary<string, string> chosen)
        {
            leave();
            group = chosen;
            // Each of the four keys must be present in the chosen group; a missing one makes the
            // indexer throw KeyNotFoundException after leave has already run.
            speaker = new PlaySpeaker(group[PlayDiscover.HOUSEHOLD_KEY], group[PlayDiscover.GROUP_ID_KEY], group[PlayDiscover.WEBSOCKET_KEY], group[PlayDiscover.PLAYER_UUID_KEY]);
            // The connection is opened before the subscriptions, which are sent over it.
            speaker.connect();
            speaker.subscribe(PlaySpeaker.PLAYBACK_NS);
            speaker.subscribe(PlaySpeaker.GROUP_VOLUME_NS);
        }

        private void leave()
        {
            // A null check is needed because OnDestroy may run before any group has been chosen.
            if (speaker != null) {
                speaker.unsubscribe(PlaySpeaker.PLAYBACK_NS);
                speaker.unsubscribe(PlaySpeaker.GROUP_VOLUME_NS);
                speaker.disconnect();
            }
        }

        /// <summary>
        /// Opens a household connection at the chosen group's address and subscribes to its groups.
        /// </summary>
        private void collectGroups()
        {
            if (group == null)
                return;
            household?.disconnect();
            // This connection is made with the two-argument constructor: household and websocket
            // address only, with no group or player.
            household = new PlaySpeaker(group[PlayDiscover.HOUSEHOLD_KEY], group[PlayDiscover.WEBSOCKET_KEY]);
            household.connectandcollectgroups();
            household.subscribe(PlaySpeaker.GROUPS_NS);
        }

        protected override void OnDestroy()
        {
            // Set first so the discovery loops end before the connections close.
            StopTask = true;
            leave();
            if (household != null) {
                household.unsubscribe(PlaySpeaker.GROUPS_NS);
                household.disconnect();
            }
            base.OnDestroy();
        }
    }
}
