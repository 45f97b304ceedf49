// Stand-in for the game's two servers, which are not rebuilt: one small HttpListener program that
// answers the game server's pages (GameServer.cs) and the backend's paths (BackendServer.cs) from
// what it keeps in memory. The game reaches ConstantData.SITE through http_proxy set to this address.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace StandIn
{
    public class StandInServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        Thread loop;
        public readonly GameServer Game = new GameServer();
        public readonly BackendServer Backend = new BackendServer();
        public int Port { get; private set; }

        public StandInServer(int port)
        {
            Port = port;
            listener.Prefixes.Add("http://*:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            loop = new Thread(Loop) { IsBackground = true };
            loop.Start();
        }

        void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            int status = 500;
            string answer = "";
            try
            {
                string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                string path = ctx.Request.Url.AbsolutePath;
                lock (this)
                {
                    if (path.EndsWith(".jsp"))
                        status = Game.Handle(ctx.Request.HttpMethod, path, ctx.Request.QueryString, body, out answer);
                    else
                        status = Backend.Handle(ctx.Request.HttpMethod, path, ctx.Request.QueryString, ctx.Request.Headers, body, out answer);
                }
            }
            catch (Exception e) { answer = e.Message; }
            byte[] bytes = Encoding.UTF8.GetBytes(answer ?? "");
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        // Waits for the loop to end, so that no thread of the stand-in's is still ending when the
        // program that started it exits.
        public void Dispose()
        {
            listener.Close();
            loop?.Join();
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
            using (var server = new StandInServer(port))
            {
                server.Start();
                Console.WriteLine("stand-in server on port " + port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
