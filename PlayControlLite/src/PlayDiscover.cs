/*
 * Finds speaker groups on the local network with SSDP and keeps them in discoveredGroups, keyed by
 * player uuid. Discover clears the results and starts two loops: MulticastMSearch sends M-SEARCH
 * requests by multicast and broadcast and reads the replies, while MulticastListen joins the SSDP
 * multicast group and reads announcements. Both loops pass each datagram to processSsdp under a
 * lock on discoveredGroups. Matching messages are split into fields by parseSsdp, and each new
 * uuid is stored and announced through PlayListChanged. Both loops run until MainActivity.StopTask
 * is true, then close their sockets and raise the event once more.
 */
namespace PlayControlLite {
    using System.Collections.Generic;
    using Android.Runtime;
    using Android.Util;
    using Java.Net;
    using Java.Util;
    using Java.Util.Concurrent;

    using System;
    using System.Threading.Tasks;
    using System.Text;
    using System.Text.RegularExpressions;
    using Newtonsoft.Json.Linq;


    class PlayDiscover
    {

        /// <summary>
        /// Standard SSDP port. The listen socket binds it, and both M-SEARCH copies are sent to it.
        /// </summary>
        private int SSDP_PORT = 1900;
        private string MULTICAST_SSDP_IP = "239.255.255.250";
        private string BROADCAST_SSDP_IP = "255.255.255.255";
        /// <summary>
        /// Spacing in milliseconds between M-SEARCH sends, and the default receive timeout of both
        /// search sockets.
        /// </summary>
        private int MSEARCH_INTERVAL_IN_MSECS = 2000;
        /// <summary>
        /// Receive timeout of the listen socket, so the listen loop wakes at least every five
        /// seconds to recheck MainActivity.StopTask.
        /// </summary>
        private int SOCKET_TIMEOUT = 5000;
        private IScheduledExecutorService executor = Executors.NewSingleThreadScheduledExecutor();
        private Dictionary<string, Task> timeouts = new Dictionary<string, Task>();
        private Dictionary<string, string> hashmap = new Dictionary<string, string>();
        private string testsonosdev="";
       
       /// <summary>
       /// Maps a player uuid to the fields parseSsdp took from the first non-byebye message for
       /// that uuid. It is also the sender and the lock object of PlayListChanged.
       /// </summary>
       public Dictionary<string, Dictionary<string, string>> discoveredGroups = new Dictionary<string, Dictionary<string, string>>();



        public static string PLAYER_UUID_KEY = "uuid";
        public static string GROUP_ID_KEY = "gid";
        public static string GROUP_COORDINATOR_KEY = "gc";
        public static string GROUP_NAME_KEY = "gname";

        /// <summary>
        /// The maximum number of seconds a device is expected to be valid without refreshing its advertisements.
        /// </summary>
        private static string MAX_AGE_KEY = "max-age"; 
        private static string BYEBYE = "ssdp:byebye"; 
        /// <summary>
        /// Sent as the ST of each M-SEARCH. An ST or NT line with this value is what makes
        /// processSsdp accept a message.
        /// </summary>
        private static string SEARCH_TARGET = "urn:smartspeaker-audio:service:SpeakerGroup:1";
        private static string SEARCH_TARGET_METADATA = "urn:schemas-upnp-org:metadata-1-0/RCS/Bass";

        /// <summary>
        /// These and the private header names below are matched exactly and case-sensitively
        /// against the text before the first colon of a line.
        /// </summary>
        public const string WEBSOCKET_KEY = "WEBSOCK.SMARTSPEAKER.AUDIO";
        public const string HOUSEHOLD_KEY = "HOUSEHOLD.SMARTSPEAKER.AUDIO";
        public const string GROUP_KEY = "GROUPINFO.SMARTSPEAKER.AUDIO";

        private const string USN_KEY = "USN";
        private const string NTS_KEY = "NTS";
        private const string BOOT_ID_KEY = "BOOTID.UPNP.ORG";
        private const string CONFIG_ID_KEY = "CONFIGID.UPNP.ORG";
        private const string CACHE_CONTROL_KEY = "CACHE-CONTROL";

        /// <summary>
        /// Event raised when the discovered groups have changed.
        /// </summary>
        public static event EventHandler PlayListChanged;

        private Task startSearch;
        private Task startListen;

        private void updateGroupsDiscovered()
        { 
            // A handler must be attached before discovery runs, because invoking an event with no
            // handlers throws. The sender is discoveredGroups itself, so handlers see the live
            // dictionary, locked against the other discovery task while they run.
            lock (discoveredGroups) PlayListChanged.Invoke(discoveredGroups, null);
        }
        
        /// <summary>
        /// Turns one SSDP message into a flat dictionary. Only lines whose header name is in keys
        /// are kept, stored under that name, with three exceptions: GROUP lines add one entry per
        /// name=value part, USN adds its prefix mapped to the player id, and CACHE-CONTROL adds
        /// max-age mapped to an expiry time. A repeated key makes Add throw.
        /// </summary>
        private Dictionary<string, string> parseSsdp(string message)
        {

            int maxAge = 0;

            Dictionary<string, string> parsedMessage = new Dictionary<string, string>();

            // Splits on CR and LF alike, so a CRLF line end yields no empty tokens and the blank
            // line ending the message is skipped.
            StringTokenizer stringTokenizer = new StringTokenizer(message, "\r\n");

            while (stringTokenizer.HasMoreElements) {
                string token = stringTokenizer.NextToken();
                // Splits at the first colon only, so values keep their own colons. A line with no
                // colon, such as the status or request line, gives one element and is skipped.
                string[] pair = token.Split(":", 2);

                List<string> keys = new List<string>();
                keys.Add(WEBSOCKET_KEY);
                keys.Add(GROUP_KEY);
                keys.Add(HOUSEHOLD_KEY);
                keys.Add(USN_KEY);
                keys.Add(NTS_KEY);
                keys.Add(BOOT_ID_KEY);
                keys.Add(CONFIG_ID_KEY);
                keys.Add(CACHE_CONTROL_KEY);


                if (pair.Length > 1 && keys.Contains(pair[0]))
                {
                    switch (pair[0])
                    {
                        case GROUP_KEY:
                            // At most three parts, so a third part keeps any further semicolons.
                            // Each part holding an equals sign becomes its own entry.
                            string[] group = pair[1].Split(";", 3);
                            foreach (string part in group) {
                                string[] itempair = part.Split("=", 2);
                                if (itempair.Length == 2) {
                                    // The value has surrounding double quotes removed, then a
                                    // backslash that follows another character or starts the text
                                    // is dropped, then a remaining doubled backslash becomes one.
                                    // For example, the text "a\"b" including its quotes ends as
                                    // a"b.
                                    parsedMessage.Add(itempair[0].Trim(), Regex.Replace(Regex.Replace(Regex.Replace(itempair[1].Trim(), "^\"|\"$", ""), "([^\\\\])\\\\|^\\\\", "$1"), "\\\\\\\\", "\\"));
                                }
                            }
                            break;

                        case HOUSEHOLD_KEY:
                            parsedMessage.Add(pair[0].Trim(), pair[1].Trim());
                            break;

                        case USN_KEY:
                            // With USN: uuid:ABC::urn:x the value splits into uuid and ABC::urn:x,
                            // then at the double colon. The entry is uuid mapped to ABC, and that
                            // key is PLAYER_UUID_KEY.
                            string[] usn = pair[1].Split(":", 2);
                            string[] player = usn[1].Split("::", 2);
                            parsedMessage.Add(usn[0].Trim(), player[0].Trim());
                            break;

                        case CACHE_CONTROL_KEY:
                            // For max-age=1800 the stored value is the local time 1800 seconds
                            // from now, as text, and other directives are ignored. An unparsable
                            // number leaves maxAge at 0 and stores the current time.
                            string[] pair2 = pair[1].Split("=", 2);
                            if (pair2[0].Trim().Equals(MAX_AGE_KEY)) {
                                int.TryParse(pair2[1].Trim(), out maxAge);
                                DateTime now = DateTime.Now;
                                now = now.AddSeconds(maxAge);
                                parsedMessage.Add(pair2[0].Trim(), now.ToString());
                            }
                            break;

                        default:
                            parsedMessage.Add(pair[0].Trim(), pair[1].Trim());
                            break;
                    }
                }

            }

            // A nonzero max-age drops any entry for this player from timeouts.
            if (parsedMessage.ContainsKey(MAX_AGE_KEY) && maxAge != 0) {
                string playerId = parsedMessage.GetValueOrDefault(PLAYER_UUID_KEY);
               
                if (timeouts.ContainsKey(playerId))  {
                    timeouts.Remove(playerId);
                    }
            }
            return parsedMessage;
        }



        /// <summary>
        /// multiCast only changes the log tag. Replies and announcements are handled the same way,
        /// one at a time: both tasks call this under a lock on discoveredGroups.
        /// </summary>
        private void processSsdp(string message, bool multiCast)
        {
            // Any message holding the text checked here, in any letter case, is appended to
            // testsonosdev. The whole accumulated text is logged on every call, under a tag ending
            // in the multiCast value.
            if (message.ToLower().Contains("sonos"))
            {
                testsonosdev += message;
            }

            Android.Util.Log.Info("PlayDiscover:"+multiCast.ToString(),testsonosdev);

            // Requires exactly one space after the colon. ST lines match search replies, and NT
            // lines match announcements.
            Regex pattern = new Regex("(ST|NT): " + SEARCH_TARGET);
            MatchCollection matcher = pattern.Matches(message);
            if (matcher.Count > 0) {
                
                    Dictionary<string, string> parsedMessage = parseSsdp(message);
                    if (parsedMessage.Count > 0) {
                        // Replies carry no NTS and are accepted. Announcements are accepted unless
                        // NTS is ssdp:byebye, and a byebye never removes a stored group.
                        if (
                            parsedMessage.GetValueOrDefault(NTS_KEY) == null 
                            || !parsedMessage.GetValueOrDefault(NTS_KEY).Equals(BYEBYE) 
                        ) 
                            { 
                            // The first accepted message for a uuid wins. Later messages for it
                            // change nothing and raise no event until Discover clears the
                            // dictionary.
                            if (!discoveredGroups.ContainsKey(parsedMessage.GetValueOrDefault(PLAYER_UUID_KEY)))
                            {
                                discoveredGroups.Add(parsedMessage.GetValueOrDefault(PLAYER_UUID_KEY), parsedMessage);
                                updateGroupsDiscovered();
                            }
                        }
                    }
                

            }
        }

        private void processSsdp(string message)
        {
            processSsdp(message, false);
        }

        /// <summary>
        /// Starts a fresh discovery. It does not reset MainActivity.StopTask, so that flag must be
        /// false beforehand; otherwise the listen loop ends at once and the search loop makes only
        /// one pass.
        /// </summary>
        public void Discover()
        {
            discoveredGroups.Clear(); 
            testsonosdev="";
            

            // Task.Dispose throws unless the task has finished, and the empty catch ignores that.
            try
                { if (startListen!=null)
                    startListen.Dispose(); 
                  if (startSearch!=null)
                    startSearch.Dispose(); 
                } catch {}
            try
            {
                // The lambdas call async void methods, so each Task completes at their first await
                // and only starts the loops. Disposing it later does not stop a running loop, and
                // exceptions thrown after that await are not captured in it.
                startSearch = new Task(() =>
                {
                    MulticastMSearch();
                });
                startSearch.Start();

                 startListen = new Task(() =>
                {
                     MulticastListen();
                });
                startListen.Start();
            } catch { }
        }

        async private void MulticastListen()
        {
            // Yields at once so the Task started in Discover completes, and the rest runs as a
            // continuation.
            await Task.Delay(67);

            MulticastSocket multicastSocket = null;

            try
            {
                multicastSocket = new MulticastSocket(null);
                // ReuseAddress has to be set before Bind so that port 1900 can be shared with
                // other SSDP listeners on the device.
                multicastSocket.ReuseAddress = true;
                multicastSocket.Bind(new InetSocketAddress(SSDP_PORT));
                multicastSocket.SoTimeout = SOCKET_TIMEOUT;
                multicastSocket.JoinGroup(InetAddress.GetByName(MULTICAST_SSDP_IP));
                // One 1536-byte packet is reused for every receive, and a longer datagram is cut
                // to this size.
                DatagramPacket receivePacket = new DatagramPacket(new byte[4 * 384], 4 * 384);
                while (!MainActivity.StopTask)
                {
                    try
                    {
                        multicastSocket.Receive(receivePacket);
                        // Decodes the whole buffer and keeps Length characters from Offset. That
                        // matches the byte count only while the message is ASCII.
                        string ssdpmessage = new string((System.Text.Encoding.UTF8.GetChars(receivePacket.GetData())), receivePacket.Offset, receivePacket.Length);
                        lock (discoveredGroups) processSsdp(ssdpmessage, true);
                    }
                    catch (SocketTimeoutException)
                    {
                    }
                }
            }
            catch (System.InvalidOperationException)
            {

            }  //seems to happen anyway before app close in finally
            finally
            {
                if (multicastSocket != null)
                {
                    multicastSocket.Disconnect();
                    multicastSocket.Close();
                }
                // Raised after the loop ends so handlers see the final list once more, even if
                // nothing new was found.
                updateGroupsDiscovered();
            }
        }

        /// <summary>
        /// Sends the M-SEARCH and reads unicast replies on the same socket, ending the whole
        /// discovery at the first receive that times out.
        /// </summary>
        async private void MulticastMSearch()
        {
            await Task.Delay(67);

            DatagramSocket udpSocket = null;
            DatagramSocket udpSocket2 = null;

            // Compared with count, which counts loop passes (replies and timeouts alike), not
            // sends.
            int MSEARCH_COUNT = 3;

            try
            {
                InetSocketAddress inetSocketMultiCastAddress = new InetSocketAddress(InetAddress.GetByName(MULTICAST_SSDP_IP), SSDP_PORT);
                InetSocketAddress inetSocketBroadCastAddress = new InetSocketAddress(InetAddress.GetByName(BROADCAST_SSDP_IP), SSDP_PORT);

                // MX: 1 asks responders to reply within one second, so replies normally arrive
                // well inside the two-second interval.
                String message = "M-SEARCH * HTTP/1.1\r\n" +
                  "HOST: " + MULTICAST_SSDP_IP + ":" + SSDP_PORT + "\r\n" +
                  "USER-AGENT: Android/10 PCL/1.1\r\n"+
                  "ST: " + SEARCH_TARGET + "\r\n" +
                  "MAN: \"ssdp:discover\"\r\n" +
                  "MX: 1\r\n\r\n";
                
                
                byte[] messageData = Encoding.UTF8.GetBytes(message);

                DatagramPacket datagramRequest = new DatagramPacket(messageData, messageData.Length, inetSocketMultiCastAddress);
                DatagramPacket datagramRequest2 = new DatagramPacket(messageData, messageData.Length, inetSocketBroadCastAddress);

                // Port 0 lets the system pick a free port. Responders reply to the sender's port,
                // so udpSocket gets the replies to the multicast copy.
                udpSocket = new DatagramSocket(null);
                udpSocket.ReuseAddress = true;
                udpSocket.SoTimeout = MSEARCH_INTERVAL_IN_MSECS;
                udpSocket.Bind(new InetSocketAddress(0));

                // Broadcast must be enabled to send to 255.255.255.255. This socket is only sent
                // from, never read.
                udpSocket2 = new DatagramSocket(null);
                udpSocket2.ReuseAddress = true;
                udpSocket2.SoTimeout = MSEARCH_INTERVAL_IN_MSECS;
                udpSocket2.Broadcast=true;
                udpSocket2.Bind(new InetSocketAddress(0));

                //receive on udpSocket
                DatagramPacket receivePacket = new DatagramPacket(new byte[4 * 384], 4 * 384);

                int count = 0;
                long delay = 0;
                int time_remainingsocket1 = 0;

                long time_started = 0;
                do
                {
                    time_started = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
                    // Sends again only when the previous deadline has passed and fewer than three
                    // passes have run. For example, a send at t=0 sets delay=2000, and a reply at
                    // t=300 leaves 1700 ms for the next receive; if nothing arrives by t=2000,
                    // that receive times out.
                    if (count < MSEARCH_COUNT && time_started >= delay)
                    {
                        udpSocket.Send(datagramRequest);
                        udpSocket2.Send(datagramRequest2);
                        delay = time_started + MSEARCH_INTERVAL_IN_MSECS;
                    }
                    time_remainingsocket1 = (int)(delay - time_started);
                    try
                    {
                        string messageResponse = "";
                        // The receive waits only until the current deadline, so a reply or a
                        // timeout comes back before the next send would be due. If the deadline
                        // has already passed, a full 2000 ms wait is used.
                        udpSocket.SoTimeout = (count < MSEARCH_COUNT + 1 && time_remainingsocket1 > 0) ? time_remainingsocket1 : MSEARCH_INTERVAL_IN_MSECS;
                        udpSocket.Receive(receivePacket);
                        messageResponse = new string((System.Text.Encoding.UTF8.GetChars(receivePacket.GetData())), receivePacket.Offset, receivePacket.Length);

                        lock (discoveredGroups) processSsdp(messageResponse, false);

                    }
                    catch (SocketTimeoutException)
                    {
                         // A quiet rest of the interval ends discovery. This shared flag also
                         // stops the listen loop within its five-second timeout.
                         MainActivity.StopTask = true;
                    }
                    catch (System.InvalidOperationException)
                    {
                        
                    }
                    count++;
                } while (!MainActivity.StopTask);

            }
            catch (System.InvalidOperationException) { }  //seems to happen anyway before app close in finally
            finally
            {
                    if (udpSocket != null)
                    {
                        udpSocket.Disconnect();
                        udpSocket.Close();
                    }
                    if (udpSocket2 != null)
                    {
                        udpSocket2.Disconnect();
                        udpSocket2.Close();
                    }
                    updateGroupsDiscovered();
            }
        }

    
}
}
