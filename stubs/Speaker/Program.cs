// Stand-in for the speaker device, as a program:
//   Speaker [--port N] [--no-search-replies] "Group name" ["Other group" …]
// Logs one line per message; stops (sending byebye) on end of standard input, SIGTERM or Ctrl+C.
namespace Speaker {
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Threading;

    static class Program {
        static void Main(string[] args) {
            int port = 0;
            bool answer = true;
            var names = new List<string>();
            for (int i = 0; i < args.Length; i++) {
                if (args[i] == "--port") port = int.Parse(args[++i]);
                else if (args[i] == "--no-search-replies") answer = false;
                else names.Add(args[i]);
            }
            if (names.Count == 0) names.Add("Living Room");
            var done = new ManualResetEventSlim();
            Action<PosixSignalContext> quit = c => { c.Cancel = true; done.Set(); };
            using var term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, quit);
            using var intr = PosixSignalRegistration.Create(PosixSignal.SIGINT, quit);
            using (var device = new SpeakerDevice(names.ToArray(), port) { AnswerSearches = answer, Log = s => Console.WriteLine(s) }) {
                device.Start();
                Console.WriteLine($"speaker {device.HouseholdId} at {device.WebSocketUrl}");
                foreach (SpeakerGroup g in device.Groups) Console.WriteLine($"group {g.Id} \"{g.Name}\" player {g.PlayerId}");
                new Thread(() => { while (Console.In.ReadLine() != null) { } done.Set(); }) { IsBackground = true }.Start();
                done.Wait();
            }
            Console.WriteLine("stopped");
        }
    }
}
