// Stand-in for the speaker device: answers SSDP searches, announces its groups, and serves the
// websocket API that controls them, keeping each group's state in memory.
namespace Speaker {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Net.WebSockets;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.Json.Nodes;
    using System.Threading;
    using System.Threading.Tasks;

    public sealed record GroupStatus(string PlaybackState, string Track, int TrackIndex, int Volume, bool Muted, int Bass);

    public sealed class SpeakerGroup {
        public string Id { get; internal init; }
        public string Name { get; internal init; }
        public string PlayerId { get; internal init; }
        internal bool Playing;
        internal List<string> Tracks = new List<string> { "Morning Light", "Harbour Song", "Blue Hour", "Long Road Home" };
        internal int Index, Volume = 20, Bass;
        internal bool Muted;
    }

    public sealed class SpeakerDevice : IDisposable {
        public const string SearchTarget = "urn:smartspeaker-audio:service:SpeakerGroup:1";
        const string SsdpIp = "239.255.255.250";
        const string Playing = "PLAYBACK_STATE_PLAYING", Paused = "PLAYBACK_STATE_PAUSED";
        static int households, players;
        static readonly (string Id, string Name)[] Favorites = { ("1", "Jazz Radio"), ("2", "Evening Playlist"), ("3", "Rock Classics") };

        readonly int wsPort;
        readonly object gate = new object();
        readonly List<Conn> conns = new List<Conn>();
        readonly CancellationTokenSource stop = new CancellationTokenSource();
        Socket udp;
        TcpListener listener;
        Timer timer;

        public string HouseholdId { get; }
        public IReadOnlyList<SpeakerGroup> Groups { get; }
        public int Port { get; private set; }
        public string WebSocketUrl => $"ws://127.0.0.1:{Port}/websocket/api";
        /// <summary>Alive NOTIFYs go out at Start and then at this interval (zero: only at Start and on Announce).</summary>
        public TimeSpan AnnounceInterval { get; set; } = TimeSpan.FromSeconds(3);
        public bool AnswerSearches { get; set; } = true;
        public Action<string> Log { get; set; }

        public SpeakerDevice(string[] groupNames, int wsPort = 0) {
            this.wsPort = wsPort;
            HouseholdId = "Household_" + Interlocked.Increment(ref households);
            Groups = groupNames.Select((name, k) => {
                string player = "PLAYER_" + Interlocked.Increment(ref players);
                // Each group here holds exactly one player, which is also its coordinator and the
                // only entry in playerIds, so groups made of several players, or a player moved
                // between groups, cannot be represented.
                return new SpeakerGroup { Name = name, PlayerId = player, Id = player + ":" + (k + 1) };
            }).ToList();
        }

        public GroupStatus GroupState(string groupId) {
            SpeakerGroup g = Groups.First(x => x.Id == groupId);
            lock (gate) return new GroupStatus(g.Playing ? Playing : Paused, g.Tracks[g.Index], g.Index, g.Volume, g.Muted, g.Bass);
        }

        public void Start() {
            listener = new TcpListener(IPAddress.Loopback, wsPort);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            _ = AcceptLoop();
            udp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            udp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp.Bind(new IPEndPoint(IPAddress.Any, 1900));
            udp.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(IPAddress.Parse(SsdpIp)));
            _ = SsdpLoop();
            Announce();
            if (AnnounceInterval > TimeSpan.Zero) timer = new Timer(_ => Announce(), null, AnnounceInterval, AnnounceInterval);
        }

        /// <summary>Sends one alive NOTIFY per group now.</summary>
        public void Announce() => Notify("ssdp:alive");

        void Notify(string nts) {
            foreach (SpeakerGroup g in Groups) {
                try { udp.SendTo(Encoding.UTF8.GetBytes(Ssdp(g, nts)), new IPEndPoint(IPAddress.Parse(SsdpIp), 1900)); } catch (ObjectDisposedException) { return; }
            }
            Log?.Invoke($"NOTIFY {nts} x{Groups.Count}");
        }

        // nts null: a search reply; otherwise a NOTIFY of that kind.
        string Ssdp(SpeakerGroup g, string nts) {
            var sb = new StringBuilder(nts == null ? "HTTP/1.1 200 OK\r\n" : $"NOTIFY * HTTP/1.1\r\nHOST: {SsdpIp}:1900\r\n");
            if (nts != "ssdp:byebye") sb.Append("CACHE-CONTROL: max-age=1800\r\nEXT: \r\n");
            sb.Append(nts == null ? $"ST: {SearchTarget}\r\n" : $"NT: {SearchTarget}\r\nNTS: {nts}\r\n");
            sb.Append($"USN: uuid:{g.PlayerId}::{SearchTarget}\r\n");
            sb.Append($"GROUPINFO.SMARTSPEAKER.AUDIO: gc=1; gid={g.Id}; gname=\"{g.Name}\"\r\n");
            sb.Append($"WEBSOCK.SMARTSPEAKER.AUDIO: {WebSocketUrl}\r\nHOUSEHOLD.SMARTSPEAKER.AUDIO: {HouseholdId}\r\n");
            return sb.Append("BOOTID.UPNP.ORG: 1\r\nCONFIGID.UPNP.ORG: 1\r\n\r\n").ToString();
        }

        async Task SsdpLoop() {
            var buf = new byte[2048];
            while (!stop.IsCancellationRequested) {
                SocketReceiveFromResult r;
                try { r = await udp.ReceiveFromAsync(buf, SocketFlags.None, new IPEndPoint(IPAddress.Any, 0), stop.Token); } catch { return; }
                string msg = Encoding.UTF8.GetString(buf, 0, r.ReceivedBytes);
                // A search is answered at once, without the random delay of up to MX seconds that
                // UPnP asks for, and only when its ST line names this search target; searches for
                // ssdp:all or upnp:rootdevice, which UPnP devices answer, get no reply here.
                if (!AnswerSearches || !msg.StartsWith("M-SEARCH") || !msg.Contains("ST: " + SearchTarget)) continue;
                foreach (SpeakerGroup g in Groups) udp.SendTo(Encoding.UTF8.GetBytes(Ssdp(g, null)), r.RemoteEndPoint);
                Log?.Invoke($"M-SEARCH from {r.RemoteEndPoint} -> {Groups.Count} replies");
            }
        }

        async Task AcceptLoop() {
            while (true) {
                TcpClient c;
                try { c = await listener.AcceptTcpClientAsync(stop.Token); } catch { return; }
                _ = Serve(c);
            }
        }

        sealed class Conn {
            public WebSocket Ws;
            public TcpClient Tcp;
            public readonly HashSet<string> Subs = new HashSet<string>();
            public readonly SemaphoreSlim SendLock = new SemaphoreSlim(1);
        }

        async Task Serve(TcpClient tcp) {
            NetworkStream s = tcp.GetStream();
            var head = new List<byte>();
            var one = new byte[1];
            while (head.Count < 8192 && !(head.Count >= 4 && head[^1] == '\n' && head[^2] == '\r' && head[^3] == '\n')) {
                if (await s.ReadAsync(one) == 0) { tcp.Dispose(); return; }
                head.Add(one[0]);
            }
            string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split("\r\n");
            var h = lines.Skip(1).Select(l => l.Split(':', 2)).Where(p => p.Length == 2)
                .GroupBy(p => p[0].Trim(), StringComparer.OrdinalIgnoreCase).ToDictionary(x => x.Key, x => x.First()[1].Trim(), StringComparer.OrdinalIgnoreCase);
            // The upgrade is granted without checking the Upgrade, Connection or
            // Sec-WebSocket-Version headers that RFC 6455 asks a server to verify; only the path,
            // a non-empty X-Api-Key and the presence of Sec-WebSocket-Key are tested.
            string status = !lines[0].StartsWith("GET /websocket/api ") ? "404 Not Found"
                : string.IsNullOrEmpty(h.GetValueOrDefault("X-Api-Key")) ? "401 Unauthorized"
                : !h.ContainsKey("Sec-WebSocket-Key") ? "400 Bad Request" : null;
            Log?.Invoke($"HTTP {lines[0]} -> {status ?? "101"}");
            if (status != null) {
                await s.WriteAsync(Encoding.ASCII.GetBytes($"HTTP/1.1 {status}\r\nContent-Length: 0\r\nConnection: close\r\n\r\n"));
                tcp.Dispose();
                return;
            }
            string accept = Convert.ToBase64String(SHA1.HashData(Encoding.ASCII.GetBytes(h["Sec-WebSocket-Key"] + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
            await s.WriteAsync(Encoding.ASCII.GetBytes($"HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: {accept}\r\n\r\n"));
            var c = new Conn { Tcp = tcp, Ws = WebSocket.CreateFromStream(s, isServer: true, subProtocol: null, keepAliveInterval: TimeSpan.FromSeconds(30)) };
            lock (gate) conns.Add(c);
            try {
                var buf = new byte[8192];
                var msg = new MemoryStream();
                while (true) {
                    WebSocketReceiveResult r = await c.Ws.ReceiveAsync(buf, stop.Token);
                    if (r.MessageType == WebSocketMessageType.Close) { await c.Ws.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, default); break; }
                    msg.Write(buf, 0, r.Count);
                    if (!r.EndOfMessage) continue;
                    string text = Encoding.UTF8.GetString(msg.ToArray());
                    msg.SetLength(0);
                    Log?.Invoke("<< " + text);
                    foreach ((Conn to, string frame) in Handle(c, text)) await Send(to, frame);
                }
            } catch (Exception e) when (e is WebSocketException || e is OperationCanceledException || e is IOException) {
            } finally {
                lock (gate) conns.Remove(c);
                Log?.Invoke("websocket closed");
                tcp.Dispose();
            }
        }

        async Task Send(Conn c, string frame) {
            await c.SendLock.WaitAsync();
            try {
                await c.Ws.SendAsync(Encoding.UTF8.GetBytes(frame), WebSocketMessageType.Text, true, default);
                Log?.Invoke(">> " + frame);
            } catch (Exception e) when (e is WebSocketException || e is IOException || e is ObjectDisposedException) {
            } finally { c.SendLock.Release(); }
        }

        static readonly Dictionary<string, string[]> Commands = new Dictionary<string, string[]> {
            ["playback:1"] = new[] { "play", "pause", "skipToNextTrack", "skipToPreviousTrack", "subscribe", "unsubscribe" },
            ["groupVolume:1"] = new[] { "setVolume", "setRelativeVolume", "setMute", "subscribe", "unsubscribe" },
            ["playerVolume:1"] = new[] { "setBass" },
            ["favorites:1"] = new[] { "getFavorites", "loadFavorite" },
            ["groups:1"] = new[] { "subscribe", "unsubscribe" },
            ["playbackMetadata:1"] = new[] { "subscribe", "unsubscribe" },
        };

        static string Frame(JsonObject header, JsonNode body) => new JsonArray(header, body).ToJsonString();

        static JsonObject Error(JsonObject h, string code, string reason) {
            h["success"] = false;
            h["type"] = "globalError";
            return new JsonObject { ["errorCode"] = code, ["reason"] = reason };
        }

        JsonObject PlaybackBody(SpeakerGroup g) => new JsonObject {
            ["playbackState"] = g.Playing ? Playing : Paused,
            ["track"] = TrackBody(g),
        };
        JsonObject TrackBody(SpeakerGroup g) => new JsonObject { ["name"] = g.Tracks[g.Index], ["index"] = g.Index };
        JsonObject VolumeBody(SpeakerGroup g) => new JsonObject { ["volume"] = g.Volume, ["muted"] = g.Muted, ["bass"] = g.Bass };
        JsonObject GroupsBody() => new JsonObject {
            ["groups"] = new JsonArray(Groups.Select(g => (JsonNode)new JsonObject {
                ["id"] = g.Id, ["name"] = g.Name, ["coordinatorId"] = g.PlayerId, ["playerIds"] = new JsonArray(g.PlayerId) }).ToArray()),
            ["players"] = new JsonArray(Groups.Select(g => (JsonNode)new JsonObject { ["id"] = g.PlayerId, ["name"] = g.Name }).ToArray()),
        };

        // Event body for namespace ns of group g (null for household namespaces), with its event type.
        (string type, JsonObject body) EventOf(string ns, SpeakerGroup g) => ns switch {
            "playback:1" => ("playbackStatus", PlaybackBody(g)),
            "groupVolume:1" or "playerVolume:1" => (ns[..^2], VolumeBody(g)),
            "playbackMetadata:1" => ("metadataStatus", new JsonObject { ["track"] = TrackBody(g) }),
            _ => ("groups", GroupsBody()),
        };

        // Frames to send for namespace ns of group g to every subscribed connection.
        IEnumerable<(Conn, string)> Events(string ns, SpeakerGroup g) {
            (string type, JsonObject body) = EventOf(ns, g);
            string key = ns + "|" + (g?.Id ?? HouseholdId);
            return conns.Where(c => c.Subs.Contains(key)).Select(c => (c, Frame(new JsonObject {
                ["nameSpace"] = ns, ["type"] = type, ["householdId"] = HouseholdId, ["groupId"] = g?.Id }, body.DeepClone()))).ToList();
        }

        /// <summary>Applies one command and returns the answer to its sender, then any events.</summary>
        List<(Conn, string)> Handle(Conn from, string text) {
            JsonNode req = JsonNode.Parse(text);
            JsonNode head = req[0], body = req[1] ?? new JsonObject();
            string ns = (string)head["nameSpace"], cmd = (string)head["command"], gid = (string)head["groupId"];
            var h = new JsonObject { ["nameSpace"] = ns, ["response"] = cmd, ["householdId"] = (string)head["householdId"], ["groupId"] = gid, ["success"] = true, ["type"] = "none" };
            var outs = new List<(Conn, string)>();
            JsonNode answer = new JsonObject();
            bool household = ns == "favorites:1" || ns == "groups:1";
            lock (gate) {
                // Player commands name the group's player, the others the group.
                SpeakerGroup g = Groups.FirstOrDefault(x => ns == "playerVolume:1" ? x.PlayerId == (string)head["playerId"] : x.Id == gid);
                if (ns == "favorites:1") g ??= Groups[0];
                if (!Commands.TryGetValue(ns ?? "", out string[] cmds))
                    answer = Error(h, "ERROR_UNSUPPORTED_NAMESPACE", $"namespace {ns} is not supported");
                else if (!cmds.Contains(cmd))
                    answer = Error(h, "ERROR_UNSUPPORTED_COMMAND", $"command {cmd} is not supported in {ns}");
                else if ((string)head["householdId"] != HouseholdId || (!household && g == null))
                    answer = Error(h, "ERROR_INVALID_OBJECT_ID", $"unknown household {head["householdId"]} or group {gid}");
                else if (cmd == "subscribe" || cmd == "unsubscribe") {
                    string key = ns + "|" + (household ? HouseholdId : g.Id);
                    if (cmd == "subscribe") from.Subs.Add(key); else from.Subs.Remove(key);
                    outs.Add((from, Frame(h, answer)));
                    if (cmd == "subscribe") outs.AddRange(Events(ns, household ? null : g).Where(e => e.Item1 == from));
                    return outs;
                } else if (cmd == "getFavorites") {
                    h["type"] = "favoritesList";
                    answer = new JsonObject { ["items"] = new JsonArray(Favorites.Select(f => (JsonNode)new JsonObject { ["id"] = f.Id, ["name"] = f.Name }).ToArray()) };
                } else {
                    // The namespace whose state the command changes: volume commands their own, the rest playback.
                    string state = ns == "groupVolume:1" || ns == "playerVolume:1" ? ns : "playback:1";
                    string before = EventOf(state, g).body.ToJsonString(), track = TrackBody(g).ToJsonString();
                    int? num(string name) => body[name] is JsonValue v && v.TryGetValue(out int n) ? n : null;
                    switch (cmd) {
                        case "play": case "pause": g.Playing = cmd == "play"; break;
                        case "skipToNextTrack": g.Index = (g.Index + 1) % g.Tracks.Count; break;
                        case "skipToPreviousTrack": g.Index = (g.Index + g.Tracks.Count - 1) % g.Tracks.Count; break;
                        case "setMute":
                            if (body["muted"] is JsonValue m && m.TryGetValue(out bool muted)) g.Muted = muted;
                            else answer = Error(h, "ERROR_INVALID_PARAMETER", "muted is missing");
                            break;
                        case "loadFavorite":
                            string fav = (string)body["favID"], name = Favorites.FirstOrDefault(f => f.Id == fav).Name;
                            if (name == null) { answer = Error(h, "ERROR_INVALID_PARAMETER", $"unknown favorite id: {fav}"); break; }
                            h["groupId"] = g.Id;
                            g.Tracks = Enumerable.Range(1, 3).Select(i => $"{name} {i}").ToList();
                            g.Index = 0;
                            if (body["playFav"] is JsonValue p && p.TryGetValue(out bool play)) g.Playing = play;
                            break;
                        default: // setVolume, setRelativeVolume, setBass
                            int? n = num(cmd == "setRelativeVolume" ? "volumeDelta" : cmd == "setBass" ? "bass" : "volume");
                            if (n == null) answer = Error(h, "ERROR_INVALID_PARAMETER", "number is missing");
                            else if (cmd == "setBass") g.Bass = Math.Clamp(n.Value, -10, 10);
                            else g.Volume = Math.Clamp(cmd == "setVolume" ? n.Value : g.Volume + n.Value, 0, 100);
                            break;
                    }
                    if ((bool)h["success"]) {
                        (string type, JsonObject now) = EventOf(state, g);
                        h["type"] = type;
                        outs.Add((from, Frame(h, now)));
                        if (now.ToJsonString() != before) outs.AddRange(Events(state, g));
                        if (TrackBody(g).ToJsonString() != track) outs.AddRange(Events("playbackMetadata:1", g));
                        return outs;
                    }
                }
                outs.Add((from, Frame(h, answer)));
            }
            return outs;
        }

        public void Dispose() {
            timer?.Dispose();
            if (udp != null) Notify("ssdp:byebye");
            lock (gate) foreach (Conn c in conns) try { c.Ws.CloseOutputAsync(WebSocketCloseStatus.EndpointUnavailable, "device stopped", default).Wait(500); } catch (Exception) { }
            stop.Cancel();
            udp?.Dispose();
            listener?.Stop();
            lock (gate) foreach (Conn c in conns) c.Tcp.Dispose();
        }
    }
}
