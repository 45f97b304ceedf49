// The SDK's example: starts the server stand-in on a free port of 127.0.0.1, points the SDK at it
// and calls each service in its blocking and its async form, printing every result.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BackEnd;
using BackEnd.Util;
using LitJson;
using UnityEngine;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            // This program's own saved data (the access token, the charts), apart from the game's.
            if (Environment.GetEnvironmentVariable("GAME_DATA_DIR") == null)
                Environment.SetEnvironmentVariable("GAME_DATA_DIR", Path.Combine(Path.GetTempPath(), "backend-example"));

            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            using (StandIn.StandInServer server = new StandIn.StandInServer(port))
            {
                server.Start();

                // The shipped settings, with the stand-in's address.
                JsonData settings = JsonMapper.ToObject(File.ReadAllText(Backend.SettingsFile));
                settings["serverAddress"] = "http://127.0.0.1:" + port;
                // SettingsFile is pointed at a temp copy before Initialize reads it, so the
                // shipped settings file is left as it was.
                Backend.SettingsFile = Path.Combine(Path.GetTempPath(), "backend-example-settings.json");
                File.WriteAllText(Backend.SettingsFile, settings.ToJson());

                // Initialize blocks and runs the callback whether or not it succeeded, so the flag
                // has to be checked after it returns.
                Backend.Initialize(() => Console.WriteLine("Initialize: IsInitialized = " + Backend.IsInitialized));
                if (!Backend.IsInitialized) return;
                // A fresh id avoids the 409 for a taken id. A successful sign-up stores the access
                // token, which every later request here sends as a Bearer header.
                Print("CustomSignUp", Backend.BMember.CustomSignUp("example-" + Guid.NewGuid().ToString("N"), "1234", ""));

                Print("GetServerTime", Backend.Utils.GetServerTime());
                Print("GetServerTime async", Wait(Backend.Utils.GetServerTime));
                Print("GetServerStatus", Backend.Utils.GetServerStatus());
                Print("GetServerStatus async", Wait(Backend.Utils.GetServerStatus));
                Print("GetLatestVersion", Backend.Utils.GetLatestVersion());
                Print("GetLatestVersion async", Wait(Backend.Utils.GetLatestVersion));

                BackendReturnObject products = Backend.TBC.GetProductList();
                Print("GetProductList", products);
                Print("GetProductList async", Wait(Backend.TBC.GetProductList));
                Print("GetTBC", Backend.TBC.GetTBC());
                Print("GetTBC async", Wait(Backend.TBC.GetTBC));
                // The first product's uuid comes from the blocking answer; this throws if the body
                // is not JSON or has no rows.
                string product = products.GetReturnValuetoJSON()["rows"][0]["uuid"].ToString();
                Print("UseTBC", Backend.TBC.UseTBC(product, "example"));
                // A lambda turns a call that takes arguments into the single-callback shape that
                // Wait expects.
                Print("UseTBC async", Wait(done => Backend.TBC.UseTBC(product, "example", done)));
                // This reads the balance that ServerNetWork cached when it saw the TBC and TBC-use
                // answers above; no request is sent.
                Console.WriteLine("GetAmountTBC (cached): " + Backend.TBC.GetAmountTBC());

                BackendReturnObject charts = Backend.Chart.GetChartList();
                Print("GetChartList", charts);
                Print("GetChartList async", Wait(Backend.Chart.GetChartList));
                // The chart file's uuid is nested as rows[0].selectedChartFile.M.uuid.S, and each
                // step throws if it is missing.
                string chart = charts.GetReturnValuetoJSON()["rows"][0]["selectedChartFile"]["M"]["uuid"]["S"].ToString();
                Print("GetChartContents", Backend.Chart.GetChartContents(chart));
                Print("GetChartContents async", Wait(done => Backend.Chart.GetChartContents(chart, done)));
                Print("GetChartAndSave", Backend.Chart.GetChartAndSave());
                // This shows one of the values that GetChartAndSave wrote to PlayerPrefs.
                Console.WriteLine("saved chart levelExp: " + PlayerPrefs.GetString("levelExp"));
                Print("GetChartAndSave async", Wait(Backend.Chart.GetChartAndSave));

                // A Google receipt as Unity IAP hands it over: the payload is JSON inside a string.
                JsonData payload = new JsonData();
                payload["json"] = "{\"productId\":\"gem_1\",\"purchaseToken\":\"example-token\"}";
                payload["signature"] = "";
                JsonData googleReceipt = new JsonData();
                googleReceipt["Store"] = "GooglePlay";
                googleReceipt["TransactionID"] = "GPA.0000";
                googleReceipt["Payload"] = payload.ToJson();
                string receipt = googleReceipt.ToJson();
                Print("IsValidateGooglePurchase", Backend.Receipt.IsValidateGooglePurchase(receipt, "example"));
                Print("IsValidateGooglePurchase async", Wait(done => Backend.Receipt.IsValidateGooglePurchase(receipt, "example", done)));
            }
        }

        // Runs an async call and waits for its callback, which comes from a pool thread.
        static BackendReturnObject Wait(Action<FinishChecker.isCompleted> call)
        {
            BackendReturnObject result = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                // The callback runs on a pool thread through resultCheck2. It stores the result
                // before Set, so the result is filled in once WaitOne returns.
                call(bro => { result = bro; done.Set(); });
                done.WaitOne();
            }
            return result;
        }

        static void Print(string call, BackendReturnObject result)
        {
            // ToString separates its fields with "\n". Replacing those keeps each result on one
            // console line, such as "GetServerTime: StatusCode : 200, ErrorCode : , ...".
            Console.WriteLine(call + ": " + result.ToString().Replace("\n", ", "));
        }
    }
}
