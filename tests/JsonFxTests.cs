/*
 * Round-trips three save objects through PrefUtility.setPrefObj and getPrefObj under keys used
 * only by this test, then checks each field read back. Before that, the static constructor points
 * GAME_DATA_DIR at a new temporary folder unless the variable is already set. The values cover
 * ObscuredInt fields, a quoted Korean string, floats, an indexed array, string-keyed dictionaries,
 * a queue and Vector3s.
 */
using System;
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The game's saves go through PrefUtility: JsonFx with CustomConverter, kept in ObscuredPrefs.
    /// Keys of their own keep these tests apart from the game's saves.
    /// </summary>
    public class JsonFxTests
    {
        /// <summary>
        /// Runs once, before the class is first used; a GAME_DATA_DIR that is already set is left
        /// as it is.
        /// </summary>
        static JsonFxTests()
        {
            // PlayerPrefs lives under GAME_DATA_DIR: never the home folder in a test.
            if (Environment.GetEnvironmentVariable("GAME_DATA_DIR") == null)
            {
                // The "N" format gives 32 hex digits without hyphens, so each run gets a folder of
                // its own.
                string dir = Path.Combine(Path.GetTempPath(), "jsonfx-tests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                Environment.SetEnvironmentVariable("GAME_DATA_DIR", dir);
            }
        }

        [Fact]
        public void SaveClassesRoundTrip()
        {
            UserData user = new UserData();
            user.gold = 3000;
            // Korean letters and escaped quotes check that the string's escaping survives the trip
            // out and back.
            user.heroName = "용사 \"A\"";
            user.mBuildingExpUp = 0.1f;
            // Only index 2 is set; the read-back check on index 1 expects an unset entry to stay
            // false.
            user.mMaxStageLevel[2] = true;
            user.PetData["3"] = 7;
            user.request.hunter.Add("h1");
            user.timeData = new TimeData { day = 4 };
            PrefUtility.setPrefObj("JSONFX_TEST_USER", user);

            HunterData hunter = new HunterData { index = 5, title = "T", feel = 0.7f, position = new Vector3(1.25f, -3.3f, 7f) };
            // The two items go in as 3 then 1 and must come back in that order.
            hunter.mFsmQueue.Enqueue(3);
            hunter.mFsmQueue.Enqueue(1);
            hunter.gearInventory["0"] = new GearData { gearIndex = 9, plusType = new ObscuredInt[] { 1, 2 } };
            HunterDataDic hunters = new HunterDataDic();
            hunters.data["5"] = hunter;
            PrefUtility.setPrefObj("JSONFX_TEST_HUNTER", hunters);

            MainCameraData camera = new MainCameraData();
            camera.dic["main"] = new Vector3(0.1f, 2f, -10f);
            PrefUtility.setPrefObj("JSONFX_TEST_CAMERA", camera);

            // All three objects are written before any is read, so their keys must not overwrite
            // one another.
            UserData user2 = (UserData)PrefUtility.getPrefObj("JSONFX_TEST_USER");
            Assert.Equal(3000, (int)user2.gold);
            Assert.Equal("용사 \"A\"", (string)user2.heroName);
            // Exact float equality: 0.1f must come back from its saved form unchanged.
            Assert.Equal(0.1f, (float)user2.mBuildingExpUp);
            Assert.True((bool)user2.mMaxStageLevel[2]);
            Assert.False((bool)user2.mMaxStageLevel[1]);
            Assert.Equal(7, (int)user2.PetData["3"]);
            Assert.Equal("h1", Assert.Single(user2.request.hunter));
            Assert.Equal(4, (int)user2.timeData.day);

            HunterData hunter2 = ((HunterDataDic)PrefUtility.getPrefObj("JSONFX_TEST_HUNTER")).data["5"];
            Assert.Equal(5, (int)hunter2.index);
            Assert.Equal("T", (string)hunter2.title);
            Assert.Equal(0.7f, (float)hunter2.feel);
            Assert.Equal(new[] { 1.25f, -3.3f, 7f }, new[] { hunter2.position.x, hunter2.position.y, hunter2.position.z });
            Assert.Equal(new[] { 3, 1 }, hunter2.mFsmQueue.ToArray());
            Assert.Equal(9, (int)hunter2.gearInventory["0"].gearIndex);
            Assert.Equal(2, (int)hunter2.gearInventory["0"].plusType[1]);

            Vector3 position = ((MainCameraData)PrefUtility.getPrefObj("JSONFX_TEST_CAMERA")).dic["main"];
            Assert.Equal(new[] { 0.1f, 2f, -10f }, new[] { position.x, position.y, position.z });
        }
    }
}
