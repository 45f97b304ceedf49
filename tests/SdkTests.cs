using System;
using System.IO;
using System.Reflection;
using System.Threading;
using BackEnd;
using BackEnd.Game;
using BackEnd.Util;
using LitJson;
using UnityEngine;
using Xunit;

namespace Tests
{
    // The SDK's jobs through Backend, against the server stand-in started here on a free port.
    [Collection("Engine")]
    public class SdkTests : IDisposable
    {
        /// <summary>
        /// Settings that sit in a data folder beside the test binaries. Each test copies them, and
        /// Dispose points the SDK back at them.
        /// </summary>
        static readonly string ShippedSettings =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine("data", "backend-settings.json"));
        readonly StandIn.StandInServer server;
        readonly int port;

        public SdkTests()
        {
            // Reset comes first, so state left by an earlier test (or by another class) cannot
            // reach this test's Initialize.
            Reset();
            port = GameHarness.FreePort();
            server = new StandIn.StandInServer(port);
            server.Start();
            // With null as the key, only the server address differs from the shipped settings.
            WriteSettings(null, null);
        }

        // The SDK's services are single instances: each test starts from none, and leaves none
        // behind, with the shipped settings.
        public void Dispose()
        {
            // The order matters: SettingsFile still names the temporary copy when it is deleted.
            // Restoring ShippedSettings first would make File.Delete remove the shipped file.
            server.Dispose();
            File.Delete(Backend.SettingsFile);
            Reset();
            Backend.SettingsFile = ShippedSettings;
        }

        internal static void Reset()
        {
            // Every type in the SDK assembly that has a non-public static field named Instance
            // gets it set to null. The ?. skips types without one, and the next Initialize builds
            // new instances.
            foreach (Type type in typeof(Backend).Assembly.GetTypes())
                type.GetField("Instance", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, null);
            // Without these resets, a test after a successful one would see an initialised SDK and
            // the old BackendUtils, even with bad settings.
            typeof(Backend).GetProperty("IsInitialized").SetValue(null, false);
            typeof(Backend).GetProperty("Utils").SetValue(null, null);
            // Clears the token a logged-in test left, so login state does not carry over.
            Token.accessToken = "";
        }

        // The shipped settings with the stand-in's address, and one setting changed if asked.
        void WriteSettings(string key, string value)
        {
            JsonData settings = JsonMapper.ToObject(File.ReadAllText(ShippedSettings));
            settings["serverAddress"] = "http://127.0.0.1:" + port;
            // Changes one key on request: the Theory uses this to blank clientAppId or to give a
            // wrong signatureKey.
            if (key != null) settings[key] = value;
            Backend.SettingsFile = Path.Combine(Path.GetTempPath(), "sdk-tests-settings-" + port + ".json");
            File.WriteAllText(Backend.SettingsFile, settings.ToJson());
        }

        // Initialize, and what it logged.
        static string Initialize(out bool calledBack)
        {
            // Console output is redirected for the call, and the finally block restores it even if
            // Initialize throws.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // A lambda cannot capture an out parameter, so the callback sets a local that is
            // copied out afterwards. This works only if Initialize calls back before it returns,
            // which the tests assert.
            bool called = false;
            try { Backend.Initialize(() => called = true); }
            finally { Console.SetOut(console); }
            calledBack = called;
            return output.ToString();
        }

        static void Init()
        {
            bool calledBack;
            Initialize(out calledBack);
            // Fails here, at set-up, instead of in a later call that needs an initialised SDK.
            Assert.True(Backend.IsInitialized);
        }

        static void SignUp()
        {
            Init();
            // A new GUID in each id keeps repeated sign-ups from getting the 409 a duplicate id
            // returns.
            Assert.True(Backend.BMember.CustomSignUp("member-" + Guid.NewGuid().ToString("N"), "1234", "").IsSuccess());
        }

        /// <summary>
        /// The callback stores the result and sets the event, so it may run on any thread. If no
        /// callback comes within 10 seconds, the test fails instead of hanging.
        /// </summary>
        static BackendReturnObject Wait(Action<FinishChecker.isCompleted> call)
        {
            BackendReturnObject result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            call(bro => { result = bro; done.Set(); });
            Assert.True(done.WaitOne(10000));
            return result;
        }

        // The OS that BackendUtils was given at initialisation.
        static void SetOs(string os)
        {
            typeof(BackendUtils).GetField("os", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Backend.Utils, os);
        }

        static string GoogleReceipt(string productId)
        {
            // The receipt is nested three deep: Payload is a JSON string whose json member is
            // itself a JSON string holding productId and purchaseToken.
            JsonData payload = new JsonData();
            payload["json"] = "{\"productId\":\"" + productId + "\",\"purchaseToken\":\"token-1\"}";
            JsonData receipt = new JsonData();
            receipt["Store"] = "GooglePlay";
            receipt["Payload"] = payload.ToJson();
            return receipt.ToJson();
        }

        [Fact]
        public void Initialize_ChecksTheSettingsWithTheServer()
        {
            bool calledBack;
            string log = Initialize(out calledBack);
            Assert.True(calledBack);
            Assert.True(Backend.IsInitialized, log);
            Assert.Contains("Server setting success", log);
        }

        [Theory]
        [InlineData("clientAppId", "", "clientAppId is empty")]
        [InlineData("signatureKey", "not-this-key", "'Client App Id' or 'Client Signature Key' is incorrect")]
        public void Initialize_FailsOnABadSetting(string key, string value, string message)
        {
            WriteSettings(key, value);
            bool calledBack;
            string log = Initialize(out calledBack);
            Assert.True(calledBack);
            Assert.False(Backend.IsInitialized);
            Assert.Contains(message, log);
        }

        [Fact]
        public void Utils_ServerTimeStatusAndLatestVersion()
        {
            Init();
            SetOs(Backend.OSAndroid);

            // The array makes both calls, plain and callback, before the loop. Each reply's
            // utcTime must be within a minute of the local clock.
            foreach (BackendReturnObject time in new[] { Backend.Utils.GetServerTime(), Wait(Backend.Utils.GetServerTime) })
            {
                DateTime utc = Convert.ToDateTime(time.GetReturnValuetoJSON()["utcTime"].ToString()).ToUniversalTime();
                Assert.True(Math.Abs((utc - DateTime.UtcNow).TotalMinutes) < 1, time.ToString());
            }
            Assert.True(Backend.Utils.GetServerStatus().IsSuccess());
            Assert.True(Wait(Backend.Utils.GetServerStatus).GetReturnValuetoJSON().ContainsKey("serverStatus"));
            Assert.Equal("1.0.3", Backend.Utils.GetLatestVersion().GetReturnValuetoJSON()["version"].ToString());
            SetOs(Backend.OSiOS);
            Assert.Equal("1.0.2", Wait(Backend.Utils.GetLatestVersion).GetReturnValuetoJSON()["version"].ToString());
        }

        [Fact]
        public void Utils_LatestVersion_OtherOs_IsNotAvailable()
        {
            Init();
            SetOs("osxplayer");
            // Any OS other than the two known ones gets the same refusal in both forms.
            Assert.Contains("Not Available OS", Backend.Utils.GetLatestVersion().ToString());
            Assert.Contains("Not Available OS", Wait(Backend.Utils.GetLatestVersion).ToString());
        }

        [Fact]
        public void BMember_SignUpLoginAndNickname()
        {
            Init();
            string id = "member-" + Guid.NewGuid().ToString("N");
            // Expected codes: 201 for a new id, 409 for the same id again, 401 for a wrong
            // password. A correct login then stores the token in PlayerPrefs.
            Assert.Equal("201", Backend.BMember.CustomSignUp(id, "1234", "").GetStatusCode());
            Assert.Equal("409", Backend.BMember.CustomSignUp(id, "1234", "").GetStatusCode());
            Assert.Equal("401", Backend.BMember.CustomLogin(id, "4321", "").GetStatusCode());
            Assert.True(Backend.BMember.CustomLogin(id, "1234", "").IsSuccess());
            Assert.Equal(Token.accessToken, PlayerPrefs.GetString("access_token"));
            Assert.True(Backend.BMember.CreateNickname(true, "촌장").IsSuccess());
            // Repeating a nickname for the same member succeeds.
            Assert.True(Backend.BMember.CreateNickname(true, "촌장").IsSuccess());
            Assert.Equal("409", Backend.BMember.CreateNickname(false, "Chief").GetStatusCode());

            // After another id signs up, the nickname the first member holds returns 409.
            Backend.BMember.CustomSignUp(id + "b", "1234", "");
            Assert.Equal("409", Backend.BMember.CreateNickname(true, "촌장").GetStatusCode());
        }

        [Fact]
        public void GameInfo_InsertUpdateAndLog()
        {
            SignUp();
            Param param = new Param();
            param.Add("hunter", "data");
            param.Add("userCode", "u1");
            // Insert returns the row's inDate. A second insert of the same param gets a different
            // one.
            string inDate = Wait(done => Backend.GameInfo.Insert("cloud1", param, done)).GetInDate();
            Assert.NotEqual("", inDate);
            Assert.NotEqual(inDate, Wait(done => Backend.GameInfo.Insert("cloud1", param, done)).GetInDate());
            Assert.Equal("200", Wait(done => Backend.GameInfo.Update("cloud1", inDate, param, done)).GetStatusCode());
            // The same inDate in another table matches no row.
            Assert.Equal("404", Wait(done => Backend.GameInfo.Update("cloud2", inDate, param, done)).GetStatusCode());

            Param log = new Param();
            log.Add("UserCode", "u1");
            log.Add("Rank", 12);
            // A log row takes string and int values alike.
            Assert.True(Backend.GameInfo.InsertLog("HunterCreate", log).IsSuccess());
        }

        [Fact]
        public void Android_DeviceTokenAndHash()
        {
            SignUp();
            Assert.True(Backend.Android.PutDeviceToken().IsSuccess());
            Assert.True(Backend.Android.DeleteDeviceToken().IsSuccess());
            // The hash must be valid base64 that decodes to exactly 20 bytes.
            Assert.Equal(20, Convert.FromBase64String(Backend.Android.GetGoogleHash()).Length);
        }

        [Fact]
        public void TBC_ProductsBalanceUseAndCharge()
        {
            SignUp();
            // The first product's uuid and price drive the spending checks. For example, a balance
            // of 100 and a price of 30 give 70, then 40 after the second use.
            JsonData products = Backend.TBC.GetProductList().GetReturnValuetoJSON()["rows"];
            Assert.Equal(products.ToJson(), Wait(Backend.TBC.GetProductList).GetReturnValuetoJSON()["rows"].ToJson());
            string uuid = products[0]["uuid"].ToString();
            int price = (int)products[0]["price"];

            int amount = (int)Backend.TBC.GetTBC().GetReturnValuetoJSON()["amountTBC"];
            Assert.Equal(amount.ToString(), Backend.TBC.GetAmountTBC());
            Assert.True(Backend.TBC.UseTBC(uuid, "test").IsSuccess());
            Assert.Equal((amount - price).ToString(), Backend.TBC.GetAmountTBC());
            Assert.True(Wait(done => Backend.TBC.UseTBC(uuid, "test", done)).IsSuccess());
            Assert.Equal(amount - 2 * price, (int)Wait(Backend.TBC.GetTBC).GetReturnValuetoJSON()["amountTBC"]);

            BackendReturnObject used;
            // Spends until the server refuses, then checks that the refusal names the balance and
            // that the remainder is below one price.
            do used = Backend.TBC.UseTBC(uuid, "test"); while (used.IsSuccess());
            Assert.Contains("not enough TBC", used.ToString());
            Assert.True(int.Parse(Backend.TBC.GetAmountTBC()) < price);

            // A well-formed Google Play receipt still does not charge. A string that is not JSON
            // fails earlier, at its format.
            Assert.False(Backend.TBC.ChargeTBC(GoogleReceipt("gem_1"), "test").IsSuccess());
            Assert.Contains("Not a Receipt Json Format", Backend.TBC.ChargeTBC("not a receipt", "test").ToString());
        }

        [Fact]
        public void Chart_ListContentsAndSave()
        {
            Init();
            JsonData rows = Backend.Chart.GetChartList().GetReturnValuetoJSON()["rows"];
            Assert.Equal(rows.ToJson(), Wait(Backend.Chart.GetChartList).GetReturnValuetoJSON()["rows"].ToJson());
            // List values are nested under type keys: S for a string, M for a map.
            string name = rows[0]["chartName"]["S"].ToString();
            string uuid = rows[0]["selectedChartFile"]["M"]["uuid"]["S"].ToString();
            string contents = Backend.Chart.GetChartContents(uuid).GetReturnValue();
            Assert.True(JsonMapper.ToObject(contents)["rows"].Count > 0);
            Assert.Equal(contents, Wait(done => Backend.Chart.GetChartContents(uuid, done)).GetReturnValue());
            // An unknown uuid gets 404, not an empty chart.
            Assert.Equal("404", Backend.Chart.GetChartContents("no-such-chart").GetStatusCode());

            Assert.True(Backend.Chart.GetChartAndSave().IsSuccess());
            // GetChartAndSave stores each chart's contents in PlayerPrefs under its chart name.
            Assert.Equal(contents, PlayerPrefs.GetString(name));
            // The async form saves the charts too.
            PlayerPrefs.SetString(name, "");
            Assert.True(Wait(Backend.Chart.GetChartAndSave).IsSuccess());
            Assert.Equal(contents, PlayerPrefs.GetString(name));

            // A download that fails leaves the cached chart as it was.
            BackendReturnObject list = Backend.Chart.GetChartList();
            // The list is rewritten to name an unknown uuid, so the download inside SaveChart
            // fails.
            list.SetReturnValue(list.GetReturnValue().Replace(uuid, "no-such-chart"));
            PlayerPrefs.SetString(name, "cached");
            Backend.Chart.SaveChart(list);
            Assert.Equal("cached", PlayerPrefs.GetString(name));
        }

        [Fact]
        public void Receipt_ValidationIsRefused()
        {
            Init();
            Assert.Equal("400", Backend.Receipt.IsValidateGooglePurchase(GoogleReceipt("gem_1"), "test").GetStatusCode());
            Assert.False(Wait(done => Backend.Receipt.IsValidateGooglePurchase(GoogleReceipt("gem_1"), "test", done)).IsSuccess());
        }
    }
}
