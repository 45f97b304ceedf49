using System.Net;
using BackEnd;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Start-up through the player's own scenes and command loop: a first launch plays the story,
    /// takes a name and reaches the town, where the first hunter arrives and is sent hunting; a
    /// later launch goes to the title and loads the same town from the save.
    /// </summary>
    public class StartTests : GameHarness
    {
        // The story, a name refused twice (empty, 7 letters) and then accepted, the town; the
        // first hunter is selected and sent to the first field (pattern menu slot 1, then 1).
        const string FirstLaunch = @"
wait 45
tap IntroManager.OpenMainScene
tap NpcSelectPop.SelectNpc 1
tap NpcSelectPop.OnClickGameStart
show NpcSelectPop.InputExplan
type NpcSelectPop.InputField Abcdefg
tap NpcSelectPop.OnClickGameStart
show NpcSelectPop.InputExplan
show IntroManager.gameObject.activeSelf
type NpcSelectPop.InputField Mira
tap NpcSelectPop.OnClickGameStart
wait 10
show GameManager.mGoldText
show GameManager.mUserData.heroName
tap HunterCtrl[0].selectUnit
wait 1
tap HunterPatternCtrl.ChangePattern 1
wait 1
tap HunterPatternCtrl.ChangePattern 1
wait 40
";

        [Fact]
        public void FirstLaunchReachesAHunterHunting()
        {
            string output = Play(FirstLaunch);

            Assert.DoesNotContain("ERROR", output);
            Assert.Equal(2, Lines(output, "NpcSelectPop.InputExplan = 이름은 최대 6자"));
            Assert.Contains("IntroManager.gameObject.activeSelf = True", output);
            Assert.Contains("GameManager.mGoldText = 3,000", output);
            Assert.Contains("GameManager.mUserData.heroName = Mira", output);

            Assert.False(Game.mNotiPop.gameObject.activeSelf);
            Assert.True(Game.mUserData.timeData.totalSecond > 40);
            foreach (int building in new[] { ConstantData.BUILD_TOWNHALL_IDX, ConstantData.BUILD_REVIVE_IDX, ConstantData.BUILD_EXCHANGE_IDX, 42, ConstantData.BUILD_ROAD_IDX })
                Assert.True(BuildManager.getInstance().mBuildData.data.ContainsKey(building.ToString()));
            HunterData first = Game.mHunterData.data["1"];
            Assert.Equal(ConstantUnitData.UNIT_FSM_HUNTING, (int)first.state);
            Assert.Equal(ConstantData.AREA_HUNTING1_IDX, (int)first.areaIndex);
            // The game signed up and logged in with its user code (password "1234").
            Assert.Equal("409", Backend.BMember.CustomSignUp(Game.mUserData.userCode, "1234", "").GetStatusCode());
            Assert.True(Backend.BMember.CustomLogin(Game.mUserData.userCode, "1234", "").IsSuccess());
        }

        [Fact]
        public void NoServerShowsTheNoticeThenTheIntro()
        {
            // Nothing listens at the proxy's port, and the SDK starts anew, so its settings check fails.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + FreePort());
            SdkTests.Reset();

            string output = Play(NewTown.Substring(0, NewTown.IndexOf("tap HunterCtrl")) + @"
show NotiPop.gameObject.activeSelf
tap NotiPop.OnClick
wait 1
show IntroManager.gameObject.activeSelf
");

            Assert.DoesNotContain("Exception", output);
            Assert.Contains("NotiPop.gameObject.activeSelf = True", output);
            Assert.Contains("IntroManager.gameObject.activeSelf = True", output);
        }

        [Fact]
        public void LaterLaunchLoadsTheSave()
        {
            Play(FirstLaunch);
            string userCode = Game.mUserData.userCode;
            string hunter = Game.mHunterData.data["1"].title;

            Engine.Reset();
            string output = Play(@"
wait 4
show IntroManager.OpeningBorder.activeSelf
tap IntroManager.OpenMainScene
wait 6
show GameManager.mUserData.heroName
");

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("IntroManager.OpeningBorder.activeSelf = False", output);
            Assert.Contains("GameManager.mUserData.heroName = Mira", output);
            Assert.Equal(userCode, (string)Game.mUserData.userCode);
            Assert.Equal(hunter, (string)Game.mHunterData.data["1"].title);
            Assert.True(Game.mUserData.gold >= 3000);
            Assert.True(BuildManager.getInstance().mBuildData.data.ContainsKey(ConstantData.BUILD_TOWNHALL_IDX.ToString()));
        }
    }
}
