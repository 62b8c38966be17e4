// The rules the app rests on: how announcements are read, how commands are written, how errors come back.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Speaker;
using Xunit;

namespace PlayControlLite.Tests.App {

	/// <summary>
	/// Shares the "App" collection because AppRun redirects Console.Out and uses static discovery
	/// state.
	/// </summary>
	[Collection ("App")]
	public class RuleTests {
		const string Target = "urn:smartspeaker-audio:service:SpeakerGroup:1";

		/// <summary>
		/// Builds an SSDP NOTIFY for the multicast group with group, websocket and household
		/// headers; nts and target are parameters so the test can also send announcements the app
		/// must skip.
		/// </summary>
		static byte [] Notify (string uuid, string nts, string target, string gname) => Encoding.UTF8.GetBytes (
			$"NOTIFY * HTTP/1.1\r\nHOST: 239.255.255.250:1900\r\nCACHE-CONTROL: max-age=1800\r\nNT: {target}\r\nNTS: {nts}\r\n" +
			$"USN: uuid:{uuid}::{target}\r\nGROUPINFO.SMARTSPEAKER.AUDIO: gc=1; gid={uuid}:1; gname={gname}\r\n" +
			"WEBSOCK.SMARTSPEAKER.AUDIO: ws://127.0.0.1:1400/websocket/api\r\nHOUSEHOLD.SMARTSPEAKER.AUDIO: Household_T\r\n\r\n");

		[Fact]
		public void Announcements_ByebyeAndOtherTargetIgnored_HeaderMapParsed ()
		{
			using var run = new AppRun ();
			var discover = new PlayDiscover ();
			using var udp = new UdpClient ();
			var to = new IPEndPoint (IPAddress.Parse ("239.255.255.250"), 1900);
			// Taken before discovery starts, so it is the lower bound for the expiry check below.
			DateTime sent = DateTime.Now;
			run.Discover (discover);
			// Sent in order and read in order by one loop: once the last is in, the others were seen.
			AppRun.WaitFor (() => {
				// Each poll sends all three announcements again, so a lost datagram only delays
				// the wait instead of failing it.
				udp.Send (Notify ("PLAYER_B", "ssdp:byebye", Target, "\"Bye\""), to);
				udp.Send (Notify ("PLAYER_O", "ssdp:alive", "urn:other:service:Group:1", "\"Other\""), to);
				// The quoted name holds an escaped quote and four backslashes; the check below
				// expects the outer quotes dropped, \" turned into " and each \\ into \, leaving
				// Tom"s\\Room.
				udp.Send (Notify ("PLAYER_A", "ssdp:alive", Target, "\"Tom\\\"s\\\\\\\\Room\""), to);
				return discover.discoveredGroups.ContainsKey ("PLAYER_A");
			}, "announcement read");
			// The byebye and the other-target announcement are sent before PLAYER_A, so once it is
			// in, their absence means they were read and skipped.
			Assert.False (discover.discoveredGroups.ContainsKey ("PLAYER_B"));
			Assert.False (discover.discoveredGroups.ContainsKey ("PLAYER_O"));
			Dictionary<string, string> g = discover.discoveredGroups ["PLAYER_A"];
			Assert.Equal ("Tom\"s\\\\Room", g [PlayDiscover.GROUP_NAME_KEY]);
			Assert.Equal ("PLAYER_A:1", g [PlayDiscover.GROUP_ID_KEY]);
			Assert.Equal ("ws://127.0.0.1:1400/websocket/api", g [PlayDiscover.WEBSOCKET_KEY]);
			// max-age is kept as an expiry time: receipt time plus 1800 s, with one second of
			// slack below for rounding.
			Assert.InRange (DateTime.Parse (g ["max-age"]), sent.AddSeconds (1799), DateTime.Now.AddSeconds (1800));
		}

		/// <summary>
		/// Maps each command name in the theory rows to the PlaySpeaker call that sends it.
		/// </summary>
		static readonly Dictionary<string, Action<PlaySpeaker>> Send = new Dictionary<string, Action<PlaySpeaker>> {
			["play"] = s => s.play (),
			["setRelativeVolume"] = s => s.setRelativeVolume (-5),
			["loadFavorite"] = s => s.loadFav ("2"),
		};

		[Theory]
		[InlineData ("play", "playback:1", "{}")]
		[InlineData ("setRelativeVolume", "groupVolume:1", "{\"volumeDelta\":-5}")]
		[InlineData ("loadFavorite", "favorites:1", "{\"favID\":\"2\",\"playFav\":true}")]
		public void Command_IsHeaderAndBodyArray_WithFieldNames (string command, string ns, string body)
		{
			using var run = new AppRun ();
			var speaker = new PlaySpeaker (run.Dev.HouseholdId, run.Group.Id, run.Dev.WebSocketUrl, run.Group.PlayerId);
			speaker.connect ();
			Send [command] (speaker);
			// The speaker logs what it receives after "<< "; the line must match exactly: a header
			// and body array with the fields in this order and null playerId, sessionId and cmdId.
			run.WaitDev ($"<< [{{\"nameSpace\":\"{ns}\",\"command\":\"{command}\",\"groupId\":\"{run.Group.Id}\",\"playerId\":null," +
				$"\"householdId\":\"{run.Dev.HouseholdId}\",\"sessionId\":null,\"cmdId\":null}},{body}]{Environment.NewLine}");
		}

		/// <summary>
		/// The first row sends to a group id the speaker does not have; the second uses the real
		/// group but asks for favourite 9.
		/// </summary>
		[Theory]
		[InlineData ("PLAYER_0:9", "play", "ERROR_INVALID_OBJECT_ID")]
		[InlineData (null, "loadFavorite", "ERROR_INVALID_PARAMETER")]
		public void SpeakerError_IsLogged_AndStateUnchanged (string groupId, string command, string error)
		{
			using var run = new AppRun ();
			GroupStatus before = run.State;
			// A null groupId row falls back to the run's real group.
			var speaker = new PlaySpeaker (run.Dev.HouseholdId, groupId ?? run.Group.Id, run.Dev.WebSocketUrl, run.Group.PlayerId);
			speaker.connect ();
			if (command == "play")
				speaker.play ();
			else
				speaker.loadFav ("9");
			run.WaitLog ($"\"response\":\"{command}\"");
			run.WaitLog ($"\"success\":false,\"type\":\"globalError\"}},{{\"errorCode\":\"{error}\"");
			// Equal compares the group status taken before the command with the one after the
			// error.
			Assert.Equal (before, run.State);
		}
	}
}
