/*
 * The working form of one account: keyword, Options, leads, log and counts. Start reads the site in
 * the background, search pages first and then each room's page, and keeps the rooms as leads;
 * Close ends a running read. Results and logs reach the screen through Session.SetData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp.Html.Parser;
using Newtonsoft.Json.Linq;
using Obsalin.Shared.Models;

namespace Obsalin
{
    public class FrmHongpakInTh : Form
    {
        #region Properties
        public AppSession Session;
        CancellationTokenSource Cancel;
        List<Lead> Results;
        List<Log> Logs;
        readonly Random Rnd = new Random();
        readonly HtmlParser Parser = new HtmlParser();
        #endregion Properties

        #region Controls
        Label LblKeyword = new Label { AutoSize = true };
        TextBox Keyword = new TextBox { Name = nameof(Keyword), Width = 200 };
        Button BtnOptions = new Button { Name = nameof(BtnOptions), AutoSize = true };
        Label Counts = new Label { Name = nameof(Counts), AutoSize = true };
        DataGridView Leads = new DataGridView { Name = nameof(Leads), Dock = DockStyle.Fill, ReadOnly = true };
        ListBox LogList = new ListBox { Name = nameof(LogList), Dock = DockStyle.Bottom, Height = 120 };
        #endregion Controls

        #region Constructors
        public FrmHongpakInTh(Account account, Form frmMenu)
        {
            Session = new AppSession(account.Code, account.Id, new AppSettings());
            var _bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            _bar.Controls.AddRange(new Control[] { LblKeyword, Keyword, BtnOptions, Counts });
            // Docked controls are laid out from the last added to the first, so the bar takes the
            // top and LogList the bottom before Leads fills the rest.
            Controls.AddRange(new Control[] { Leads, LogList, _bar });
            // Read takes Session.SearchKeyword again for each search page, so an edit during a
            // read changes the later pages.
            Keyword.TextChanged += (s, e) => Session.SearchKeyword = Keyword.Text;
            BtnOptions.Click += (s, e) => { using (var _frm = new FrmHongpakInThSetting(Session)) _frm.ShowDialog(); };
            App.TranslateForms.Add(this);
            TranslateForm();
        }
        #endregion Constructors

        #region Methods
        public void TranslateForm()
        {
            var _t = BaseConfig<CT>.Current;
            LblKeyword.Text = _t.Keyword;
            BtnOptions.Text = _t.Options;
            ShowData();
        }
        /// <summary>
        /// Runs on the UI thread, either directly or through the BeginInvoke in Publish; with
        /// English texts and counts 4, 0 and 1 the label reads Inserted: 4  Updated: 0  Ignored: 1.
        /// </summary>
        void ShowData()
        {
            var _t = BaseConfig<CT>.Current;
            Leads.DataSource = Session.Results;
            LogList.DataSource = Session.Logs;
            Counts.Text = String.Format("{0}: {1}  {2}: {3}  {4}: {5}", _t.Inserted, Session.JmlInsert, _t.Updated, Session.JmlUpdate, _t.Ignored, Session.JmlIgnored);
        }
        /// <summary>
        /// Handing over copies keeps the session's lists apart from Results and Logs, which the
        /// read goes on changing. Before the window handle exists BeginInvoke would throw, so a
        /// form never shown only updates the session.
        /// </summary>
        void Publish()
        {
            Session.SetData(new List<Lead>(Results), new List<Log>(Logs));
            if (IsHandleCreated) BeginInvoke((Action)ShowData);
        }
        void AddLog(string message)
        {
            Logs.Add(new Log { Message = message });
            App.Debug(message, Session.Code);
            Publish();
        }
        /// <summary>
        /// Leads, logs and ListIds stay, so a later read still counts known ids as updates;
        /// ShowData is called directly, so call this on the form's thread.
        /// </summary>
        public void ResetCount()
        {
            Session.JmlInsert = 0;
            Session.JmlUpdate = 0;
            Session.JmlIgnored = 0;
            ShowData();
        }
        /// <summary>
        /// Returns at once; a second Start while one runs does nothing.
        /// </summary>
        public void Start()
        {
            // IsProcessing clears only at the end of Read, so after Close a new Start still
            // returns at once until the stopped read has logged Stopped.
            if (Session.IsProcessing) return;
            Session.IsProcessing = true;
            // Seeding from the published lists lets a later Start add to the leads already shown,
            // and lets SaveLead replace them by id.
            Results = new List<Lead>(Session.Results);
            Logs = new List<Log>(Session.Logs);
            Cancel = new CancellationTokenSource();
            var _token = Cancel.Token;
            Task.Run(() => Read(_token));
        }
        /// <summary>
        /// The host's Stop: ends a running read, whether or not the form was ever shown.
        /// </summary>
        public new void Close()
        {
            // Hides Form.Close rather than overriding it, so a call through a Form reference
            // closes the window and cancels nothing.
            Cancel?.Cancel();
        }
        /// <summary>
        /// Random.Next excludes its upper bound, hence the +1, and Math.Max keeps a max below min
        /// from throwing: min 1 and max 3 give 1, 2 or 3 seconds, while min 2 and max 0 always give
        /// 2. A cancelled token ends the delay with an OperationCanceledException.
        /// </summary>
        Task Wait(int min, int max, CancellationToken token) => Task.Delay(Rnd.Next(min, Math.Max(min, max) + 1) * 1000, token);
        /// <summary>
        /// Trim also drops the carriage return of Windows line ends, and blank lines are removed,
        /// so room/3 followed by two Windows line ends gives the single entry room/3.
        /// </summary>
        static string[] Lines(string text) => text.Split("\n", StringSplitOptions.None).Select(l => l.Trim()).Where(l => l != "").ToArray();
        async Task Read(CancellationToken token)
        {
            // This is the object the Options dialog edits, and its properties are read at each
            // use, so changes made during a read apply to later pages and rooms.
            var _cfg = Session.Cfg;
            // Local (0) gives 0, International (+66) gives +66, and a format without parentheses
            // gives an empty prefix.
            var _prefix = StringHelper.GetBetween(_cfg.PhoneFormat, "(", ")");
            try
            {
                // The cookie container carries the login's session cookie to every later request,
                // and BaseAddress lets the login, search and room paths be relative.
                using (var _http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(_cfg.BaseUrl) })
                {
                    async Task<string> Get(string url)
                    {
                        var _response = await _http.GetAsync(url, token);
                        _response.EnsureSuccessStatusCode();
                        return await _response.Content.ReadAsStringAsync();
                    }
                    if (!String.IsNullOrEmpty(_cfg.Username))
                    {
                        // A stored value that this key cannot decrypt throws here and ends the
                        // read before any page is fetched.
                        var _form = new Dictionary<string, string> { ["username"] = _cfg.Username, ["password"] = _cfg.Password.DecryptRSA("") };
                        var _login = await _http.PostAsync("login", new FormUrlEncodedContent(_form), token);
                        AddLog("Login " + _cfg.Username + ": " + (_login.IsSuccessStatusCode ? "ok" : "failed"));
                    }
                    var _done = 0;
                    // The loop ends when TargetLimit rooms are taken or a search page has no room
                    // links.
                    for (Session.Page = 1; _done < Session.TargetLimit; Session.Page++)
                    {
                        var _search = Parser.ParseDocument(await Get("search?keyword=" + Uri.EscapeDataString(Session.SearchKeyword) + "&category=" + Uri.EscapeDataString(Session.Category) + "&page=" + Session.Page));
                        var _targets = _search.QuerySelectorAll("a.room").Select(a => new LeadTarget { Id = a.GetAttribute("data-id"), Url = new Uri(_http.BaseAddress, a.GetAttribute("href")).ToString() }).ToList();
                        Session.Targets.AddRange(_targets);
                        AddLog("Page " + Session.Page + ": " + _targets.Count + " rooms");
                        await Wait(_cfg.IntervalListMin, _cfg.IntervalListMax, token);
                        if (_targets.Count == 0) break;
                        // Take stops at the limit: with TargetLimit 2 and four rooms on page 1,
                        // only two are read, _done reaches 2, and no further page is fetched.
                        foreach (var _target in _targets.Take(Session.TargetLimit - _done))
                        {
                            _done++;
                            // Entries match anywhere in the absolute URL, so room/3 also blocks
                            // room/30; FilterUrls is split again for each room.
                            if (Lines(_cfg.FilterUrls).Any(u => _target.Url.Contains(u)))
                            {
                                Session.JmlIgnored++;
                                AddLog("Blocked " + _target.Url);
                                continue;
                            }
                            try
                            {
                                var _room = Parser.ParseDocument(await Get(_target.Url));
                                // The detail pause sits between fetch and save, so a Close during
                                // it drops that room unsaved.
                                await Wait(_cfg.IntervalDetailMin, _cfg.IntervalDetailMax, token);
                                // A missing script#data element, or a missing showroomAddress or
                                // userImages key, throws and is logged below as this room's error.
                                var _json = JObject.Parse(_room.QuerySelector("script#data").TextContent);
                                var _address = _json["showroomAddress"].ToObject<HongpakInShowroomAddress>();
                                var _images = _json["userImages"].ToObject<List<HongpakInUserImages>>();
                                SaveLead(new Lead
                                {
                                    Id = _target.Id,
                                    Url = _target.Url,
                                    Name = _room.QuerySelector("h1")?.TextContent.Trim(),
                                    Phone = FormatPhone(_room.QuerySelector(".phone")?.TextContent, _prefix),
                                    Address = String.Join(", ", new[] { _address.addressLine1, _address.addressLine2, _address.locality, _address.city, _address.state, _address.Pincode }.Where(a => !String.IsNullOrEmpty(a))),
                                    Images = String.Join(" ", _images.Select(i => i.url)),
                                }, _prefix);
                            }
                            catch (Exception _error) when (!(_error is OperationCanceledException))
                            {
                                AddLog(_target.Url + ": " + _error.Message);
                            }
                        }
                        await Wait(_cfg.IntervalNextPageMin, _cfg.IntervalNextPageMax, token);
                    }
                    AddLog("Done");
                }
            }
            catch (OperationCanceledException)
            {
                // This catch comes before the general one, which would otherwise log a cancelled
                // delay or request as an error.
                AddLog("Stopped");
            }
            catch (Exception _error)
            {
                AddLog(_error.Message);
            }
            // Cleared after the last log is published, so a caller waiting on IsProcessing already
            // has the final line.
            Session.IsProcessing = false;
        }
        /// <summary>
        /// The phone's digits with a leading 0 or 66 dropped and the format's prefix put in front.
        /// </summary>
        static string FormatPhone(string phone, string prefix)
        {
            // For example 081-234-5678 keeps 0812345678 and loses the 0 to give 812345678; prefix
            // 0 then gives 0812345678 again, and prefix +66 gives +66812345678.
            var _digits = new string((phone ?? "").Where(Char.IsDigit).ToArray());
            if (_digits == "") return "";
            if (_digits.StartsWith("66")) _digits = _digits.Substring(2);
            else if (_digits.StartsWith("0")) _digits = _digits.Substring(1);
            return prefix + _digits;
        }
        void SaveLead(Lead lead, string prefix)
        {
            var _cfg = Session.Cfg;
            var _initials = Lines(_cfg.FilterPhoneInitial);
            // Initials are matched after the prefix: with prefix 0 and initials 81 and 91,
            // 0812345678 is kept and 0612345678 ignored. A lead with no phone fails any non-empty
            // initial list, even with IsSaveOnlyHasPhone off.
            if ((_cfg.IsSaveOnlyHasPhone && lead.Phone == "") || (_initials.Length > 0 && !_initials.Any(i => lead.Phone.StartsWith(prefix + i))))
            {
                Session.JmlIgnored++;
                AddLog("Ignored " + lead.Name + " " + lead.Phone);
                return;
            }
            // ListIds decides insert or update, so a repeated id replaces its lead in place and
            // keeps the grid's order; FindIndex relies on Results holding a lead for each id in
            // ListIds.
            if (Session.ListIds.Contains(lead.Id))
            {
                Session.JmlUpdate++;
                Results[Results.FindIndex(r => r.Id == lead.Id)] = lead;
                AddLog("Updated " + lead.Name);
                return;
            }
            Session.ListIds.Add(lead.Id);
            Session.JmlInsert++;
            Results.Add(lead);
            AddLog("Inserted " + lead.Name);
        }
        #endregion Methods
    }
}
