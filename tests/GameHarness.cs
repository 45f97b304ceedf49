using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using PlayerHost;
using StandIn;
using UnityEngine;
using Xunit;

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

        protected static GameManager Game { get { return GameManager.getInstance(); } }

        /// <summary>A port of 127.0.0.1 where nothing listens.</summary>
        internal static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        static StandInServer StartServer()
        {
            var server = new StandInServer(FreePort());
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

        /// <summary>
        /// Plays the steps from the start of the game, in order, and returns what it printed: a
        /// string is command lines, an Action sets up a precondition directly (or notes the game's
        /// state) at that point, and an object[] is steps of the same kinds.
        /// </summary>
        protected static string PlaySteps(params object[] steps)
        {
            var output = new StringWriter();
            var reader = new StepReader(steps);
            Player.Run(reader, output);
            // Every set-up step ran: the game did not quit before one.
            Assert.DoesNotContain(reader.Left, step => step is Action);
            return output.ToString();
        }

        sealed class StepReader : TextReader
        {
            readonly Queue<object> steps = new Queue<object>();

            public StepReader(object[] steps)
            {
                Add(steps);
            }

            public IEnumerable<object> Left { get { return steps; } }

            void Add(object step)
            {
                if (step is string)
                    foreach (string line in ((string)step).Split('\n'))
                        steps.Enqueue(line);
                else if (step is object[])
                    foreach (object inner in (object[])step)
                        Add(inner);
                else
                    steps.Enqueue(step);
            }

            public override string ReadLine()
            {
                while (steps.Count > 0)
                {
                    object step = steps.Dequeue();
                    if (step is Action)
                        ((Action)step)();
                    else
                        return (string)step;
                }
                return null;
            }
        }

        /// <summary>
        /// A step that runs the game half a second at a time until done holds (at most that many
        /// seconds of game time), and checks that it does.
        /// </summary>
        protected static Action WaitUntil(Func<bool> done, int seconds)
        {
            return () =>
            {
                for (int i = 0; i < seconds * 2 && !done(); i++)
                    Engine.RunSeconds(0.5f);
                Assert.True(done());
            };
        }

        /// <summary>The values a "show NAME" line printed, in order.</summary>
        protected static List<string> Shown(string output, string name)
        {
            return output.Split('\n').Where(l => l.StartsWith(name + " = ")).Select(l => l.Substring(name.Length + 3).TrimEnd('\r')).ToList();
        }

        /// <summary>How many lines of the output start so (a toast, a value shown).</summary>
        protected static int Lines(string output, string start)
        {
            return output.Split('\n').Count(l => l.StartsWith(start, StringComparison.Ordinal));
        }

        /// <summary>
        /// Scrolls the town so that tile (isoX, isoY) is at the middle of the screen, where a new
        /// building starts.
        /// </summary>
        protected static void CenterCameraOn(int isoX, int isoY)
        {
            Vector3 tile = MapManager.mMapData[isoX, isoY].position;
            Transform camera = Camera.main.transform;
            camera.position = new Vector3(tile.x, tile.y, camera.position.z);
        }
    }
}
