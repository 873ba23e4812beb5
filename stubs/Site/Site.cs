// Stand-in for the listing site: an HttpListener on localhost that serves search pages, room pages
// and a login for its one account, all computed from rooms.json beside it. Port from the first
// argument, else 8765, the port in AppSettings.BaseUrl.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Site
{
    static class Program
    {
        static readonly string Token = Guid.NewGuid().ToString("N");

        static void Main(string[] args)
        {
            var _data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rooms.json")));
            var _listener = new HttpListener();
            _listener.Prefixes.Add("http://localhost:" + (args.Length > 0 ? args[0] : "8765") + "/");
            _listener.Start();
            Console.WriteLine("Site on " + _listener.Prefixes.First());
            while (true)
            {
                var _context = _listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(_data, _context));
            }
        }

        static void Serve(JObject data, HttpListenerContext context)
        {
            var _request = context.Request;
            var _path = _request.Url.AbsolutePath.Trim('/');
            var _query = _request.QueryString;
            var _rooms = data["rooms"].Children<JObject>();
            var _status = 200;
            string _body;
            if (_path == "login" && _request.HttpMethod == "POST")
            {
                var _form = HttpUtility.ParseQueryString(new StreamReader(_request.InputStream).ReadToEnd());
                var _ok = _form["username"] == (string)data["account"]["username"] && _form["password"] == (string)data["account"]["password"];
                if (_ok) context.Response.SetCookie(new Cookie("sid", Token, "/"));
                else _status = 401;
                _body = _ok ? "Welcome" : "Wrong user name or password";
            }
            else if (_path == "search")
            {
                var _perPage = (int)data["perPage"];
                var _page = int.Parse(_query["page"] ?? "1");
                var _found = _rooms.Where(r => ((string)r["name"]).IndexOf(_query["keyword"] ?? "", StringComparison.OrdinalIgnoreCase) >= 0
                    && (String.IsNullOrEmpty(_query["category"]) || _query["category"] == (string)r["category"]));
                _body = String.Concat(_found.Skip((_page - 1) * _perPage).Take(_perPage).Select(r =>
                    String.Format("<a class=\"room\" data-id=\"{0}\" href=\"/room/{0}\">{1}</a>", r["id"], WebUtility.HtmlEncode((string)r["name"]))));
            }
            else if (_path.StartsWith("room/") && _rooms.FirstOrDefault(r => "room/" + r["id"] == _path) is JObject _room)
            {
                var _json = new JObject { ["showroomAddress"] = _room["address"], ["userImages"] = _room["images"] };
                _body = "<h1>" + WebUtility.HtmlEncode((string)_room["name"]) + "</h1>"
                    + (_request.Cookies["sid"]?.Value == Token && _room["phone"] != null ? "<span class=\"phone\">" + _room["phone"] + "</span>" : "")
                    + "<script id=\"data\" type=\"application/json\">" + _json.ToString(Formatting.None) + "</script>";
            }
            else
            {
                _status = 404;
                _body = "Not found";
            }
            var _bytes = Encoding.UTF8.GetBytes("<!DOCTYPE html><html><body>" + _body + "</body></html>");
            context.Response.StatusCode = _status;
            context.Response.ContentType = "text/html; charset=utf-8";
            context.Response.OutputStream.Write(_bytes, 0, _bytes.Length);
            context.Response.Close();
        }
    }
}
