/*
 * Builds command messages for one speaker group and sends them over a websocket. Each public
 * command method on PlaySpeaker calls a private builder, which makes a BaseMessage whose
 * CommandHeader holds a namespace with a ":1" suffix and a command name, and attaches a
 * CommandBody subclass that carries any parameter. The builder then hands the message to
 * sendCommand. sendCommand stamps the group and household ids, turns header and body into JSON
 * with genJsonCommand, and writes the result to websocketHelper, which exists only after connect
 * or connectandcollectgroups. The body classes are plain value holders, and CommandHeader compares
 * headers by namespace, command and ids.
 */
namespace PlayControlLite {
    using System;

    using Android.OS;
    using Android.Runtime;

    using Newtonsoft.Json;

    using Xamarin.Essentials;

    using Android.Util;



    /// <summary>
    /// Holds one group's websocket session. connect or connectandcollectgroups must run before any
    /// command, disconnect or isConnected, because they all use websocketHelper.
    /// </summary>
    class PlaySpeaker
    {
        /// <summary>
        /// Ok const for now until further instructions
        /// </summary>
        public static string APIKEY = "00000000-0000-0000-0000-000000000000";

    // * Play States
        public static string BUFFERING = "PLAYBACK_STATE_BUFFERING";
        public static string PLAYING = "PLAYBACK_STATE_PLAYING";

    // * Playback Namespaces
        public static string GROUP_VOLUME_NS = "groupVolume";
        /// <summary>
        /// Of the namespace constants, the builders below use only PLAYBACK_NS, GROUP_VOLUME_NS,
        /// PLAYER_VOLUME_NS and FAV_NS. subscribe and unsubscribe take any namespace exactly as the
        /// caller passes it.
        /// </summary>
        public static string PLAYBACK_METADATA_NS = "playbackMetadata";
        public static string PLAYBACK_NS = "playback";
        public static string PLAYBACK_SESSION_NS = "playbackSession";

    // * Service Namespaces
        public static string FAV_NS = "favorites";
        public static string GROUPS_NS = "groups";
        public static string PLAY_LISTS_NS = "playlists";
        public static string AUDIO_CLIP_NS = "audioClip";
        public static string PLAYER_VOLUME_NS = "playerVolume";

    // * Used to subscribe/unsubscribe from events
        public static string PLAYBACK_STATUS_EVENT = "playbackStatus";
        /// <summary>
        /// GROUP_VOLUME_EVENT has the same value as GROUP_VOLUME_NS, so subscribing with either one
        /// sends the namespace "groupVolume:1".
        /// </summary>
        public static string METADATA_STATUS_EVENT = "metadataStatus";
        public static string GROUP_VOLUME_EVENT = "groupVolume";
        public static string GROUP_COORDINATOR_CHANGED_EVENT = "groupCoordinatorChanged";

    // * Event Types
        private static string NONE_EVENT = "none";
        private static string GLOBAL_ERROR_EVENT = "globalError";
        public static string SESSION_ERROR_EVENT = "sessionError";
        public static string PLAYBACK_ERROR_EVENT = "playbackError";
        public static string SESSION_STATUS  =  "sessionStatus";
        public static string RESPONSE_EVENT_SUCCESS = "response_success";
        public static string RESPONSE_EVENT_ERROR = "response_error";

    // * Player States
        public static string SESSION_STATE_CONNECTED =  "SESSION_STATE_CONNECTED";

    // * Group movement events
        public static string UPDATED =  "GROUP_STATUS_UPDATED";
        public static string MOVED =  "GROUP_STATUS_MOVED";
        public static string GONE =  "GROUP_STATUS_GONE";

    // * Commands
        private static string PLAY_CMD = "play";
        /// <summary>
        /// Each builder below puts one of these names, unchanged, into the header's command field.
        /// </summary>
        private static string PAUSE_CMD = "pause";
        private static string NEXT_CMD = "skipToNextTrack";
        private static string PREV_CMD = "skipToPreviousTrack";
        private static string SUBSCRIBE_CMD = "subscribe";
        private static string UNSUBSCRIBE_CMD = "unsubscribe";
        private static string SETVOL_CMD = "setVolume";
        private static string SETRELVOL_CMD = "setRelativeVolume";
        private static string SETMUTE_CMD = "setMute";
        private static string SETBASS_CMD = "setBass";
        private static string SETTREBLE_CMD = "setTreble";
        private static string SETPLAYMODE_CMD = "setPlayMode";
        private static string GETFAV_CMD = "getFavorites";
        private static string SETFAV_CMD = "loadFavorite";

        public static string SESSION_EVICTED = "ERROR_SESSION_EVICTED";
        public static string SESSION_IN_PROGRESS = "ERROR_SESSION_IN_PROGRESS";

        /// <summary>
        /// Every command leaves this class only through this field's send method.
        /// </summary>
        private WebSocketHelperInterface websocketHelper;
        private const int CONNECTION_TIMEOUT = 3000;
        /// <summary>
        /// These four ids are set once in a constructor and never reassigned. sendCommand copies
        /// _groupID and _householdId into every header. _playerId reaches a header only in SetBass
        /// and reaches a helper only through connect.
        /// </summary>
        private string _groupID;
        private string _householdId;
        private string _address;
        private string _playerId;

        private string battinfo = "http://192.168.178.31:1400/status/batterystatus";


        public PlaySpeaker(string houseHoldID, string groupID, string address, string playerID) 
        {
            _householdId = houseHoldID;
            _groupID = groupID;
            _address = address;
            _playerId = playerID;
        }


        /// <summary>
        /// Group and player ids stay null here, so commands sent through this instance carry a null
        /// groupId.
        /// </summary>
        public PlaySpeaker(string houseHoldID, string address)
        {
            _householdId = houseHoldID;
            _address = address;
        }


        /// <summary>
        /// Stamps every outgoing message with this instance's group and household. This overwrites
        /// whatever the builder set, including the household that GetFavorites and SetFavorite set
        /// themselves.
        /// </summary>
        private void sendCommand(MessageInterface message)
        {
            // For example, play() on a speaker built with group "g1" and household "h1" sends a
            // header with namespace "playback:1", command "play", groupId "g1" and householdId
            // "h1", together with the default EmptyBody.
            message.getHeader().setGroupId(_groupID);
            message.getHeader().setHouseholdId(_householdId);

            // Header and body are passed separately, so the body class that each builder picks
            // decides which parameters the command carries.
            websocketHelper.send(SonosApiProcessor.genJsonCommand(message.getHeader(), message.getBody()));

    }   


        public void subscribe(string nameSpace) {
            sendCommand(Subscribe(nameSpace));
        }

        private BaseMessage Subscribe(string nameSpace) {
            string command = SUBSCRIBE_CMD;
            BaseMessage subscribeMessage = new BaseMessage(nameSpace, command);
            // Namespaces go out with a ":1" version suffix, for example "playback" → "playback:1".
            // This replaces the plain name given to the BaseMessage constructor.
            subscribeMessage.getHeader().setNamespace(nameSpace + ":1");
            subscribeMessage.getHeader().setCommand(command);
            return subscribeMessage;
        }

        public void unsubscribe(string nameSpace) {
            sendCommand(Unsubscribe(nameSpace));
        }

        /// <summary>
        /// Mirrors Subscribe with the same ":1" suffix, so unsubscribe("playback") sends namespace
        /// "playback:1" with command "unsubscribe".
        /// </summary>
        private BaseMessage Unsubscribe(string nameSpace) {
            string command = UNSUBSCRIBE_CMD;
            BaseMessage unsubscribeMessage = new BaseMessage(nameSpace, command);
            unsubscribeMessage.getHeader().setNamespace(nameSpace + ":1");
            unsubscribeMessage.getHeader().setCommand(command);
            return unsubscribeMessage;
        }

        public void play() {
            sendCommand(Play());
        }

        /// <summary>
        /// Play, Pause and the two skip builders differ only in their command name. All four use
        /// the playback namespace and keep the default EmptyBody.
        /// </summary>
        private BaseMessage Play() {
            string command = PLAY_CMD;
            BaseMessage playMessage = new BaseMessage(PLAYBACK_NS, command);
            playMessage.getHeader().setNamespace(PLAYBACK_NS + ":1");
            playMessage.getHeader().setCommand(command);
            return playMessage;
        }

        public void pause() {
            sendCommand(Pause());
        }

        private BaseMessage Pause() {
            string command = PAUSE_CMD;
            BaseMessage playMessage = new BaseMessage(PLAYBACK_NS, command);
            playMessage.getHeader().setNamespace(PLAYBACK_NS + ":1");
            playMessage.getHeader().setCommand(command);
            return playMessage;
        }

        public void nextTrack() {
            sendCommand(SkipToNextTrack());
        }

        private BaseMessage SkipToNextTrack() {
            string command = NEXT_CMD;
            BaseMessage playMessage = new BaseMessage(PLAYBACK_NS, command);
            playMessage.getHeader().setNamespace(PLAYBACK_NS + ":1");
            playMessage.getHeader().setCommand(command);
            return playMessage;
        }

        public void previousTrack() {
            sendCommand(SkipToPreviousTrack());
        }

        private BaseMessage SkipToPreviousTrack() {
            string command = PREV_CMD;
            BaseMessage playMessage = new BaseMessage(PLAYBACK_NS, command);
            playMessage.getHeader().setNamespace(PLAYBACK_NS + ":1");
            playMessage.getHeader().setCommand(command);
            return playMessage;
        }

        public void setVolume(int volume) {
            sendCommand(SetVolume(volume));
        }
        /// <summary>
        /// setVolume(30) sends "setVolume" in "groupVolume:1" with a VolBody holding 30. The value
        /// is passed on without any range check.
        /// </summary>
        private BaseMessage SetVolume(int volume)
        { 
           String command = SETVOL_CMD;
            // Volume commands use the group volume namespace, so they apply to the whole group
            // rather than to a single player.
            BaseMessage setMessage = new BaseMessage(GROUP_VOLUME_NS, command);
            setMessage.getHeader().setNamespace(GROUP_VOLUME_NS + ":1");
            setMessage.getHeader().setCommand(command);
            VolBody body = new VolBody();
            body.SetVolume(volume);
            setMessage.setBody(body);
            return setMessage;
        }

        public void setBass(int basslevel)
        {
            sendCommand(SetBass(basslevel));
        }
        private BaseMessage SetBass(int basslevel)
        {
            String command = SETBASS_CMD;
            // Bass is a setting of the group's player, so it goes to that player under the player
            // volume namespace, in its own bass field.
            BaseMessage setMessage = new BaseMessage(PLAYER_VOLUME_NS, command);
            setMessage.getHeader().setNamespace(PLAYER_VOLUME_NS + ":1");
            setMessage.getHeader().setCommand(command);
            // Without this line the header's playerId would stay null, because sendCommand sets
            // only the group and household. A speaker built with the two-argument constructor has
            // a null _playerId, so the id is null here too.
            setMessage.getHeader().setPlayerId(_playerId);
            BassBody body = new BassBody();
            body.SetBass(basslevel);
            setMessage.setBody(body); 
            return setMessage;
        }

        public void setRelativeVolume(int volume)
        {
            sendCommand(SetRelativeVolume(volume));
        }

        private BaseMessage SetRelativeVolume(int volumedelta)
        {
            String command = SETRELVOL_CMD;
            BaseMessage setMessage = new BaseMessage(GROUP_VOLUME_NS, command);
            setMessage.getHeader().setNamespace(GROUP_VOLUME_NS + ":1");
            setMessage.getHeader().setCommand(command);
            // The delta is signed: negative lowers and positive raises the group volume relative
            // to its current level.
            VolRelBody body = new VolRelBody();
            // For example, setRelativeVolume(-5) stores -5 as volumeDelta, and no clamping happens
            // on this side.
            body.SetVolumeDelta(volumedelta);
            setMessage.setBody(body);
            return setMessage;
        }

        public void setMuteState(bool muted)
        {
            sendCommand(SetMute(muted));
        }

        /// <summary>
        /// setMuteState(true) sends "setMute" in "groupVolume:1" with a MuteBody whose muted flag
        /// is true. Passing false sends the same command with the flag false.
        /// </summary>
        private BaseMessage SetMute(bool muted)
        {
            String command = SETMUTE_CMD;
            BaseMessage setMessage = new BaseMessage(GROUP_VOLUME_NS, command);
            setMessage.getHeader().setNamespace(GROUP_VOLUME_NS + ":1");
            setMessage.getHeader().setCommand(command);
            MuteBody body = new MuteBody();
            body.setMuted(muted);
            setMessage.setBody(body);
            return setMessage;
        }
        /*
                 * Favorites
        */
        public void getFav()
        {
            sendCommand(GetFavorites());
        }

        /// <summary>
        /// Keeps the default EmptyBody. The household set below is the same _householdId that
        /// sendCommand writes again later, so that overwrite leaves the value unchanged.
        /// </summary>
        private BaseMessage GetFavorites()
        {
           String command = GETFAV_CMD;
            BaseMessage setMessage = new BaseMessage(FAV_NS, command);
            setMessage.getHeader().setNamespace(FAV_NS + ":1");
            setMessage.getHeader().setCommand(command);
            setMessage.getHeader().setHouseholdId(_householdId);
            return setMessage;
        }
        /*
         * loadFavorite = setfavorite
        */
        public void loadFav(string fId)
        {
            sendCommand(SetFavorite(fId));
        }

        /// <summary>
        /// loadFav("7") sends "loadFavorite" in "favorites:1" with a FavBody holding id "7" and
        /// playFav true. A null id is stored without any check.
        /// </summary>
        private BaseMessage SetFavorite(string fId)
        {
            String command = SETFAV_CMD;
            BaseMessage setMessage = new BaseMessage(FAV_NS, command);
            setMessage.getHeader().setNamespace(FAV_NS + ":1");
            setMessage.getHeader().setCommand(command);
            setMessage.getHeader().setHouseholdId(_householdId);
            FavBody body = new FavBody();
            body.favoriteId(fId);
            // Every favourite loaded through this method is sent with playFav set to true.
            body.favPlay(true);
            setMessage.setBody(body);
            return setMessage;
        }


        /// <summary>
        /// Replaces websocketHelper with a new helper for this group. Any earlier helper is not
        /// disconnected here.
        /// </summary>
        public void connect() {
            websocketHelper = new WebSocketHelper(_address, _groupID, _householdId, _playerId);
        }

        public void connectandcollectgroups()
        {
            // Builds the helper from address and household only, without group or player ids.
            websocketHelper = new WebSocketHelper(_address, _householdId);
        }


        /// <summary>
        /// This leaves websocketHelper assigned, so a later isConnected still asks the same helper
        /// object.
        /// </summary>
        public void disconnect() {
            websocketHelper.disconnect();
        }

        /// <summary>
        /// Reports the helper's own state, since this class keeps no connection flag of its own.
        /// </summary>
        public bool isConnected() {
            return websocketHelper.isConnected();
        }


    }


    /// <summary>
    /// Parameters of the loadFavorite command. getFav and getPlayFav read back what favoriteId and
    /// favPlay stored, and playFav stays false until favPlay is called.
    /// </summary>
    public class FavBody : CommandBody
    {
        private    string favID;
        private    bool playFav;

        public string getFav()
        {
            return favID;
        }

        public void  favoriteId(string favid)
        {
            favID = favid;
        }

        public bool getPlayFav()
        {
            return playFav;
        }

        public void  favPlay(bool playfav)
        {
            playFav = playfav;
        }
    }

        /// <summary>
        /// Holds the single flag for setMute, which defaults to false until setMuted runs.
        /// </summary>
        public class MuteBody : CommandBody
    {
        private   bool muted;

        public bool isMuted()
        {
            return muted;
        }

        public void setMuted(bool muted)
        {
            this.muted = muted;
        }
    }


/// <summary>
/// Absolute group volume for setVolume, which is 0 if SetVolume is never called.
/// </summary>
public class VolBody : CommandBody
{
    private   int volume;

    public int GetVolume()
    {
        return volume;
    }

    public void SetVolume(int volume)
    {
        this.volume = volume;
    }

}


/// <summary>
/// Bass level for setBass, written only through SetBass.
/// </summary>
public class BassBody : CommandBody
{
    private   int bass;

    public void SetBass(int bass)
    {
        this.bass = bass;
    }

}


    public class VolRelBody : CommandBody
    {
        private   int volumeDelta;

        public int GetVolumeDelta()
        {
            return volumeDelta;
        }

        public void SetVolumeDelta(int volumeDelta)
        {
            this.volumeDelta = volumeDelta;
        }

    }


/// <summary>
/// Pairs one header with one body. Both can change after construction, and sendCommand changes the
/// header in place before it is serialized.
/// </summary>
public class BaseMessage : MessageInterface {

        private CommandHeader _header;
        /// <summary>
        /// The body defaults to EmptyBody, so commands without parameters still have a body object
        /// for genJsonCommand.
        /// </summary>
        private CommandBody _body = new EmptyBody();

        public BaseMessage(string nameSpace, string command)
        {
            _header = new CommandHeader(nameSpace, command);
        }

    /// <summary>
    /// Leaves _header null, so a message built this way throws in sendCommand when it calls
    /// getHeader().
    /// </summary>
    public BaseMessage()
    {
    }

    public void setBody(CommandBody body) {
            _body = body;
        }

        public CommandBody getBody() {
            return _body;
        }

        public CommandHeader getHeader() {
            return _header;
        }

    }

    /// <summary>
    /// Empty base type for every body, so BaseMessage can hold any parameter set. The fields of
    /// each command live only in the subclasses.
    /// </summary>
    public class CommandBody { }

    public class EmptyBody : CommandBody { }

    /// <summary>
    /// This type does not derive from CommandBody, so it cannot be passed to setBody.
    /// </summary>
    public class EventBody { }

    /// <summary>
    /// Deriving from CommandBody lets a header be passed wherever a body is expected.
    /// </summary>
    public class CommandHeader : CommandBody 
    {

        /// <summary>
        /// The two-argument constructor sets only nameSpace and command, and the other fields stay
        /// null until a setter runs. PlaySpeaker never sets sessionId or cmdId.
        /// </summary>
        private string nameSpace;
        private string command;
        private string groupId;
        private string playerId;
        private string householdId;
        private string sessionId;
        private string cmdId;

        /// <summary>
        /// Sets every field except cmdId, which stays null.
        /// </summary>
        public CommandHeader(string nameSpace, string command, string groupId, string householdId, string sessionId, string playerId)
        {
            this.nameSpace = nameSpace;
            this.command = command;
            this.groupId = groupId;
            this.householdId = householdId;
            this.sessionId = sessionId;
            this.playerId = playerId;
        }

        public CommandHeader(string nameSpace, string command)
        {
            this.nameSpace = nameSpace;
            this.command = command;
        }

        public string getNamespace()
        {
            return nameSpace;
        }

        public void setNamespace(string nameSpace)
        {
            this.nameSpace = nameSpace;
        }

        public string getCommand()
        {
            return command;
        }

        public void setCommand(string cmd)
        {
            command = cmd;
        }

        public string getGroupId()
        {
            return groupId;
        }

        public void setGroupId(string groupId)
        {
            this.groupId = groupId;
        }

        public string getPlayerId()
        {
            return playerId;
        }

        public void setPlayerId(string playerId)
        {
            this.playerId = playerId;
        }

        public string getHouseholdId()
        {
            return householdId;
        }

        public void setHouseholdId(string householdId)
        {
            this.householdId = householdId;
        }

        public string getSessionId()
        {
            return sessionId;
        }

        public void setSessionId(string sessionId)
        {
            this.sessionId = sessionId;
        }

        public string getCmdId()
        {
            return cmdId;
        }

        public void setCmdId(string cmdId)
        {
            this.cmdId = cmdId;
        }

        /// <summary>
        /// sessionId and cmdId are ignored. The ids may be null, as the two-argument constructor
        /// leaves them, and two null ids are equal.
        /// </summary>
        public   override bool Equals(object commandHeader)  
        { 
            // Because the runtime types must match exactly, an instance of a subclass never equals
            // a plain CommandHeader, even when every field is identical.
            if (commandHeader == null || GetType() != commandHeader.GetType())
                return false;

            CommandHeader that = (CommandHeader)commandHeader;

            // nameSpace and command are compared with instance Equals, so if this header's own
            // namespace or command is null, this line throws NullReferenceException. The three ids
            // use static string.Equals and accept null.
            return nameSpace.Equals(that.getNamespace())
            && command.Equals(that.getCommand())
            && string.Equals(groupId, that.getGroupId())
            && string.Equals(playerId, that.getPlayerId())
            && string.Equals(householdId, that.getHouseholdId());
        }
    }

}
