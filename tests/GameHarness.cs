using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using PlayerHost;
using StandIn;
using UnityEngine;

namespace Tests
{
    /// <summary>
    /// A fresh game for each test, played through the player's own scenes and command loop against
    /// the server stand-in, with PlayerPrefs in a folder of its own.
    /// </summary>
    public abstract class GameHarness : IDisposable
    {
        protected static readonly StandInServer Server = StartServer();
        readonly string dataDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

        // A new player: the story, a name, the town, the first hunter sent to the first field.
        protected const string NewTown = @"
wait 45
tap IntroManager.OpenMainScene
type NpcSelectPop.InputField Mira
tap NpcSelectPop.OnClickGameStart
wait 10
tap HunterCtrl[0].selectUnit
wait 1
tap HunterPatternCtrl.ChangePattern 1
wait 1
tap HunterPatternCtrl.ChangePattern 1
wait 5
";

        static StandInServer StartServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = new StandInServer(port);
            server.Start();
            return server;
        }

        protected GameHarness()
        {
            // The game's server address names another host: requests reach the stand-in through
            // the proxy, as http_proxy does for a run. Mono reads http_proxy only at the first web
            // request of the process, so the proxy is also set directly.
            string proxy = "http://127.0.0.1:" + Server.Port;
            Environment.SetEnvironmentVariable("http_proxy", proxy);
            WebRequest.DefaultWebProxy = new WebProxy(proxy);
            Directory.CreateDirectory(dataDir);
            Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
            Engine.Reset();
            // The same dice each run, so that a test sees the same game every time.
            UnityEngine.Random.InitState(1);
        }

        public void Dispose()
        {
            Engine.Reset();
            Environment.SetEnvironmentVariable("GAME_DATA_DIR", null);
            Directory.Delete(dataDir, true);
        }

        /// <summary>Plays the commands from the start of the game and returns what it printed.</summary>
        protected static string Play(string commands)
        {
            var output = new StringWriter();
            Player.Run(new StringReader(commands), output);
            return output.ToString();
        }
    }
}
