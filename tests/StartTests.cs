using System;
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
    /// Start-up through the player's own scenes and command loop: a first launch plays the story,
    /// takes a name and reaches the town where the first hunter arrives and hunts; a later launch
    /// goes to the title and loads the same town from the save.
    /// </summary>
    public class StartTests : IDisposable
    {
        static readonly StandInServer Server = StartServer();
        readonly string dataDir = Path.Combine(Path.GetTempPath(), "start-tests-" + Guid.NewGuid().ToString("N"));

        static StandInServer StartServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = new StandInServer(port);
            server.Start();
            // The game's server address names another host: requests reach the stand-in through
            // the proxy, as http_proxy does for a run. Mono reads http_proxy once, at the first web
            // request of the process, so the proxy is also set directly in case one came earlier.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            return server;
        }

        public StartTests()
        {
            Directory.CreateDirectory(dataDir);
            Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
            Engine.Reset();
        }

        public void Dispose()
        {
            Engine.Reset();
            Directory.Delete(dataDir, true);
        }

        static string Play(string commands)
        {
            var output = new StringWriter();
            Player.Run(new StringReader(commands), output);
            return output.ToString();
        }

        const string FirstLaunch = @"
wait 45
tap IntroManager.OpenMainScene
tap NpcSelectPop.SelectNpc 1
tap NpcSelectPop.OnClickGameStart
show NpcSelectPop.InputExplan
type NpcSelectPop.InputField Abcdefg
tap NpcSelectPop.OnClickGameStart
show NpcSelectPop.InputExplan
type NpcSelectPop.InputField Mira
tap NpcSelectPop.OnClickGameStart
wait 5
show GameManager.mGoldText
show GameManager.mUserData.heroName
wait 60
show GameManager.mHunterData.data.Count
";

        [Fact]
        public void FirstLaunchReachesAHunterHunting()
        {
            string output = Play(FirstLaunch);

            Assert.Contains("NpcSelectPop.InputExplan = 이름은 최대 6자", output);
            Assert.Contains("GameManager.mGoldText = 3,000", output);
            Assert.Contains("GameManager.mUserData.heroName = Mira", output);
            Assert.DoesNotContain("ERROR", output);
            Assert.DoesNotContain("서버와의 연동이 실패했습니다", output);
            GameManager game = GameManager.getInstance();
            Assert.True(BuildManager.getInstance().mBuildData.data.ContainsKey(ConstantData.BUILD_TOWNHALL_IDX.ToString()));
            Assert.True(game.mUserData.timeData.totalSecond > 50);
            HunterCtrl hunter = game.mHunterCtrl.Values.Single();
            Assert.Equal(ConstantUnitData.UNIT_FSM_HUNTING, (int)hunter.getHunterData().state);
            Assert.Contains(Server.Backend.Members, m => m == (string)game.mUserData.userCode);
        }

        [Fact]
        public void LaterLaunchLoadsTheSave()
        {
            Play(FirstLaunch + "wait 6\n");
            GameManager first = GameManager.getInstance();
            string userCode = first.mUserData.userCode;
            string hunter = first.mHunterData.data.Values.Single().title;
            int gold = first.mUserData.gold;

            Engine.Reset();
            string output = Play(@"
wait 4
tap IntroManager.OpenMainScene
wait 5
show GameManager.mUserData.heroName
");

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("GameManager.mUserData.heroName = Mira", output);
            GameManager game = GameManager.getInstance();
            Assert.Equal(userCode, (string)game.mUserData.userCode);
            Assert.Equal(hunter, (string)game.mHunterData.data.Values.Single().title);
            Assert.True(game.mUserData.gold >= gold);
            Assert.True(BuildManager.getInstance().mBuildData.data.ContainsKey(ConstantData.BUILD_TOWNHALL_IDX.ToString()));
        }
    }
}
