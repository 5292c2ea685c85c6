using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Game.Tests
{
    // Drives the built programs as a user would: a stand-in GameServer on a free loopback port and Player processes, each with
    // its own persistent folder, fed typed commands.
    public sealed class PlayerSession : IDisposable
    {
        static readonly string Bin = AppContext.BaseDirectory;
        readonly Process server;
        public readonly int Port;
        public readonly string Persistent = Path.Combine(Path.GetTempPath(), "player-" + Guid.NewGuid().ToString("N"));
        public readonly StringBuilder ServerLog = new StringBuilder();

        public PlayerSession()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = Start("GameServer.dll", Port.ToString(), null);
            var ready = new ManualResetEventSlim();
            server.OutputDataReceived += (s, e) =>
            {
                lock (ServerLog) ServerLog.AppendLine(e.Data);
                if (e.Data != null && e.Data.Contains("listening")) ready.Set();
            };
            server.BeginOutputReadLine();
            Assert(ready.Wait(TimeSpan.FromSeconds(30)), "the server did not start");
        }

        static Process Start(string dll, string args, Action<ProcessStartInfo> setup)
        {
            var info = new ProcessStartInfo("dotnet", "\"" + Path.Combine(Bin, dll) + "\" " + args)
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                StandardOutputEncoding = Encoding.UTF8,
                WorkingDirectory = Bin,
            };
            setup?.Invoke(info);
            return Process.Start(info);
        }

        // Runs one Player with these commands (a quit is added) and gives back what it printed.
        public string Play(string persistent = null, string platform = null, params string[] commands)
        {
            var player = Start("Player.dll", string.Empty, info =>
            {
                info.Environment["UNITY_PERSISTENT_DATA_PATH"] = persistent ?? Persistent;
                info.Environment["GAME_SERVER_PORT"] = Port.ToString();
                info.Environment["GAME_SERVER_HOST"] = "127.0.0.1";
                if (platform != null) info.Environment["UNITY_PLATFORM"] = platform;
            });
            var output = new StringBuilder();
            player.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            player.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            player.BeginOutputReadLine();
            player.BeginErrorReadLine();
            foreach (var command in commands) player.StandardInput.WriteLine(command);
            player.StandardInput.WriteLine("quit");
            player.StandardInput.Close();
            if (!player.WaitForExit(180000)) player.Kill(true);
            player.WaitForExit();
            lock (output) return output.ToString();
        }

        // The screens printed by a run's "show" commands, in order.
        public static string[] Screens(string output)
        {
            return output.Split("> show").Skip(1).Select(s => s.Split("\n> ")[0]).ToArray();
        }

        // Levels are played by dragging vowels from the option tray into the tray of consonant tiles.
        public const string Tray = "Canvas/GamingPanel/62430/62450";

        public static string Drag(string vowel, int slot)
        {
            return "drag Canvas/GamingPanel/Option/" + vowel + " " + Tray + " " + slot;
        }

        // The letters of the tray tiles, in their order on screen.
        public static string TrayLetters(string screen)
        {
            return string.Concat(Regex.Matches(screen, Regex.Escape(Tray) + "/[^ ]+ \"(\\w)\"").Select(m => m.Groups[1].Value));
        }

        // A stored profile (PlayerPrefs key 54422: a length-delimited PlayerInfo in base64) and current level (58374).
        public static void Seed(string persistent, Protocols.PlayerInfo info, string currentLevel)
        {
            Directory.CreateDirectory(persistent);
            var ms = new MemoryStream();
            Google.Protobuf.MessageExtensions.WriteDelimitedTo(info, ms);
            var prefs = "54422\tstring\t" + Convert.ToBase64String(ms.ToArray()) + "\n";
            if (currentLevel != null)
            {
                prefs += "58374\tstring\t" + currentLevel + "\n";
            }
            File.WriteAllText(Path.Combine(persistent, "PlayerPrefs.txt"), prefs);
        }

        static void Assert(bool ok, string message)
        {
            if (!ok) throw new InvalidOperationException(message);
        }

        public void Dispose()
        {
            try { server.Kill(true); } catch (InvalidOperationException) { }
            server.Dispose();
            try { Directory.Delete(Persistent, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }

    // The engine reads its persistent folder once per process, so the tests that run game code in this process share one,
    // fresh for each run.
    static class InProcessEngine
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void UseAFreshPersistentFolder()
        {
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N")));
        }
    }
}
