// Stand-in for the game backend's server (the SDK's paths, BackEnd.Value.URLS): it accepts only the
// app id and signature key of the settings file that ships with the game, and keeps its members,
// nicknames, push tokens, game-info rows, logs, TBC balances and charts in memory. Receipts are a
// purchase check: every one is refused.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using LitJson;

namespace StandIn
{
    public class BackendServer
    {
        class Member
        {
            public string Id, Password, Etc, Nickname, PushToken;
            public int Tbc;
        }

        class Product
        {
            public string Uuid, Name;
            public int Price;
        }

        class Chart
        {
            public string Name, Uuid;
            public JsonData Contents;
        }

        // What the server holds before any request: the TBC a new member is granted, the latest
        // app version per OS, the products sold for TBC and the charts.
        const int NewMemberTbc = 500;
        const string ServerStatus = "0";
        readonly Dictionary<string, string> latestVersions = new Dictionary<string, string> { { "a", "1.0.3" }, { "i", "1.0.2" } };
        readonly List<Product> products = new List<Product>();
        readonly List<Chart> charts = new List<Chart>();

        readonly string clientAppId, signatureKey;
        readonly Dictionary<string, Member> members = new Dictionary<string, Member>();
        readonly Dictionary<string, Member> tokens = new Dictionary<string, Member>();
        // Rows by member id, table and inDate; logs by member id.
        readonly Dictionary<string, JsonData> rows = new Dictionary<string, JsonData>();
        readonly List<JsonData> logs = new List<JsonData>();
        DateTime lastInDate = DateTime.MinValue;

        public BackendServer()
        {
            JsonData settings = JsonMapper.ToObject(File.ReadAllText(
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine("data", "backend-settings.json"))));
            clientAppId = (string)settings["clientAppId"];
            signatureKey = (string)settings["signatureKey"];

            AddProduct("Gem pack S", 100);
            AddProduct("Gem pack L", 450);
            AddProduct("Hunter invite", 300);
            AddChart("levelExp", "level", "exp", new[] { "1", "100", "2", "250", "3", "500" });
            AddChart("dailyReward", "day", "gem", new[] { "1", "10", "2", "20", "7", "100" });
            // A chart with no file selected yet: the list names it, without a selectedChartFile.
            charts.Add(new Chart { Name = "eventNotice" });
        }

        // The push token a member registered, or null (none, or deleted).
        public string PushTokenOf(string id)
        {
            Member member;
            return members.TryGetValue(id, out member) ? member.PushToken : null;
        }

        void AddProduct(string name, int price)
        {
            products.Add(new Product { Uuid = Guid.NewGuid().ToString(), Name = name, Price = price });
        }

        void AddChart(string name, string keyColumn, string valueColumn, string[] pairs)
        {
            JsonData chartRows = new JsonData();
            chartRows.SetJsonType(JsonType.Array);
            for (int i = 0; i < pairs.Length; i += 2)
            {
                JsonData row = new JsonData();
                row[keyColumn] = Typed(pairs[i]);
                row[valueColumn] = Typed(pairs[i + 1]);
                chartRows.Add(row);
            }
            JsonData contents = new JsonData();
            contents["rows"] = chartRows;
            charts.Add(new Chart { Name = name, Uuid = Guid.NewGuid().ToString(), Contents = contents });
        }

        // Chart values are typed as {"S": text}, and maps as {"M": {...}}.
        static JsonData Typed(string text)
        {
            JsonData value = new JsonData();
            value["S"] = text;
            return value;
        }

        public int Handle(string method, string path, NameValueCollection query, NameValueCollection headers, string body, out string answer)
        {
            if (headers["x-client-app-id"] != clientAppId || headers["x-signature-key"] != signatureKey)
                return Error(401, "BadUnauthorizedException", "bad clientAppId or signatureKey", out answer);

            JsonData request = string.IsNullOrEmpty(body) ? null : JsonMapper.ToObject(body);
            Member member = null;
            string authorization = headers["Authorization"];
            if (authorization != null && authorization.StartsWith("Bearer "))
                tokens.TryGetValue(authorization.Substring("Bearer ".Length), out member);

            JsonData result = new JsonData();
            result.SetJsonType(JsonType.Object);

            if (method == "GET" && path == "/v1/validate")
                return Answer(200, result, out answer);
            if (method == "GET" && path == "/v1/utils/time")
            {
                result["utcTime"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
                return Answer(200, result, out answer);
            }
            if (method == "GET" && path == "/v1/utils/status")
            {
                result["serverStatus"] = ServerStatus;
                return Answer(200, result, out answer);
            }
            if (method == "GET" && path.StartsWith("/v1/utils/version/"))
            {
                string version;
                if (!latestVersions.TryGetValue(path.Substring("/v1/utils/version/".Length), out version))
                    return Error(404, "NotFoundException", "no such os", out answer);
                result["version"] = version;
                return Answer(200, result, out answer);
            }
            if (method == "POST" && path == "/v1/user/custom")
            {
                string id = (string)request["id"];
                if (members.ContainsKey(id))
                    return Error(409, "DuplicatedParameterException", "Duplicated customId", out answer);
                member = new Member { Id = id, Password = (string)request["password"], Etc = (string)request["etc"], Tbc = NewMemberTbc };
                members.Add(id, member);
                result["access_token"] = NewToken(member);
                return Answer(201, result, out answer);
            }
            if (method == "POST" && path == "/v1/user/custom/login")
            {
                if (!members.TryGetValue((string)request["id"], out member) || member.Password != (string)request["password"])
                    return Error(401, "BadUnauthorizedException", "bad customId or customPassword", out answer);
                member.Etc = (string)request["etc"];
                result["access_token"] = NewToken(member);
                return Answer(200, result, out answer);
            }
            if (path == "/v1/tbc/product" && method == "GET")
            {
                JsonData list = new JsonData();
                list.SetJsonType(JsonType.Array);
                foreach (Product product in products)
                {
                    JsonData row = new JsonData();
                    row["uuid"] = product.Uuid;
                    row["name"] = product.Name;
                    row["price"] = product.Price;
                    list.Add(row);
                }
                result["rows"] = list;
                return Answer(200, result, out answer);
            }
            if (method == "GET" && path == "/v1/chart")
            {
                JsonData list = new JsonData();
                list.SetJsonType(JsonType.Array);
                foreach (Chart chart in charts)
                {
                    JsonData row = new JsonData();
                    row["chartName"] = Typed(chart.Name);
                    if (chart.Uuid != null)
                    {
                        JsonData file = new JsonData();
                        file["uuid"] = Typed(chart.Uuid);
                        row["selectedChartFile"] = new JsonData();
                        row["selectedChartFile"]["M"] = file;
                    }
                    list.Add(row);
                }
                result["rows"] = list;
                return Answer(200, result, out answer);
            }
            if (method == "GET" && path.StartsWith("/v1/chart/"))
            {
                Chart chart = charts.Find(c => c.Uuid != null && c.Uuid == path.Substring("/v1/chart/".Length));
                if (chart == null)
                    return Error(404, "NotFoundException", "chart not found", out answer);
                return Answer(200, chart.Contents, out answer);
            }
            if (method == "POST" && path == "/v1/receipt")
                return Error(400, "BadParameterException", "receipt could not be verified", out answer);

            // Everything below belongs to a logged-in member.
            if (member == null)
                return Error(401, "BadUnauthorizedException", "bad accessToken", out answer);

            if ((method == "POST" || method == "PUT") && path == "/v1/user/nickname")
            {
                string nickname = (string)request["nickname"];
                foreach (Member other in members.Values)
                    if (other != member && other.Nickname == nickname)
                        return Error(409, "DuplicatedParameterException", "Duplicated nickname", out answer);
                if (method == "POST" && member.Nickname != null)
                    return Error(409, "DuplicatedParameterException", "nickname already set", out answer);
                member.Nickname = nickname;
                result["nickname"] = nickname;
                return Answer(method == "POST" ? 201 : 200, result, out answer);
            }
            if (method == "PUT" && path == "/v1/push")
            {
                member.PushToken = (string)request["pushToken"];
                return Answer(200, result, out answer);
            }
            if (method == "DELETE" && path == "/v1/push")
            {
                member.PushToken = null;
                return Answer(200, result, out answer);
            }
            if (path.StartsWith("/v1/gameinfo/"))
            {
                string[] parts = path.Substring("/v1/gameinfo/".Length).Split('/');
                if (method == "POST" && parts.Length == 1)
                {
                    string inDate = NewInDate();
                    rows[member.Id + "/" + parts[0] + "/" + inDate] = request;
                    result["inDate"] = inDate;
                    return Answer(200, result, out answer);
                }
                if (method == "PUT" && parts.Length == 2)
                {
                    JsonData row;
                    if (!rows.TryGetValue(member.Id + "/" + parts[0] + "/" + parts[1], out row))
                        return Error(404, "NotFoundException", "gameInfo not found", out answer);
                    foreach (string key in request.Keys)
                        row[key] = request[key];
                    return Answer(200, result, out answer);
                }
            }
            if (method == "POST" && path == "/v1/gamelog")
            {
                request["memberId"] = member.Id;
                request["inDate"] = NewInDate();
                logs.Add(request);
                result["inDate"] = request["inDate"];
                return Answer(200, result, out answer);
            }
            if (method == "GET" && path == "/v1/tbc")
            {
                result["amountTBC"] = member.Tbc;
                return Answer(200, result, out answer);
            }
            if (method == "POST" && path == "/v1/tbc/use")
            {
                // A top-up ("save") rests on a store receipt, which is refused as at /v1/receipt.
                if ((string)request["type"] != "use")
                    return Error(400, "BadParameterException", "receipt could not be verified", out answer);
                Product product = products.Find(p => p.Uuid == (string)request["productUuid"]);
                if (product == null)
                    return Error(404, "NotFoundException", "product not found", out answer);
                if (member.Tbc < product.Price)
                    return Error(400, "BadParameterException", "not enough TBC", out answer);
                member.Tbc -= product.Price;
                result["usedTBC"] = product.Price;
                result["amountTBC"] = member.Tbc;
                return Answer(200, result, out answer);
            }
            return Error(404, "NotFoundException", "no such path: " + method + " " + path, out answer);
        }

        string NewToken(Member member)
        {
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = member;
            return token;
        }

        // A row's or log's key: the time it was written, made later than the last one issued.
        string NewInDate()
        {
            DateTime now = DateTime.UtcNow;
            now = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerMillisecond));
            lastInDate = now > lastInDate ? now : lastInDate.AddMilliseconds(1);
            return lastInDate.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
        }

        static int Answer(int status, JsonData result, out string answer)
        {
            answer = result.ToJson();
            return status;
        }

        static int Error(int status, string errorCode, string message, out string answer)
        {
            JsonData error = new JsonData();
            error["errorCode"] = errorCode;
            error["message"] = message;
            answer = error.ToJson();
            return status;
        }
    }
}
