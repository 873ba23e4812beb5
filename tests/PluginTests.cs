/*
 * Runs the plugin end to end against the site program, which is started once for the class under
 * mono on a free port and shared through IClassFixture. xUnit makes a new instance for each test,
 * so each test gets a new plugin. The constructor points that plugin's session at the port, with
 * the demo login, no pauses and the keyword Studio. Run calls Start, then pumps Windows messages
 * until IsProcessing clears, so that screen updates queued by BeginInvoke have run before the
 * asserts. Tests of the assembly run one at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Shared.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The site stand-in, run as its own process on a free port.
/// </summary>
public class SiteProcess : IDisposable
{
    public readonly int Port = PluginTests.FreePort();
    readonly Process Site;

    public SiteProcess()
    {
        var _exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Site.exe");
        Site = Process.Start(new ProcessStartInfo("mono", _exe + " " + Port) { UseShellExecute = false, RedirectStandardOutput = true });
        // Returns once the site has printed its first line, which it does after its listener has
        // started, so no test calls a port that is not yet listening.
        Site.StandardOutput.ReadLine();
    }

    public void Dispose() => Site.Kill();
}

public class PluginTests : IDisposable, IClassFixture<SiteProcess>
{
    readonly AppPlugin Plugin = new AppPlugin(new Account { Code = "ACC", Id = "7" }, new Form());
    AppSession Session => Plugin.FrmPlugin.Session;

    public PluginTests(SiteProcess site)
    {
        var _cfg = Session.Cfg;
        _cfg.BaseUrl = "http://localhost:" + site.Port + "/";
        _cfg.Username = "demo";
        _cfg.Password = "secret".EncryptRSA("");
        // With zero pauses Wait draws Rnd.Next(0, 1), which is always 0, so a read spends no time
        // sleeping.
        _cfg.IntervalListMin = _cfg.IntervalListMax = _cfg.IntervalNextPageMin = _cfg.IntervalNextPageMax = _cfg.IntervalDetailMin = _cfg.IntervalDetailMax = 0;
        Session.SearchKeyword = "Studio";
    }

    public void Dispose() => Plugin.PluginForm().Dispose();

    public static int FreePort()
    {
        // Port 0 lets the system pick a free port, and stopping the listener frees it again; in
        // SiteDown this leaves nothing listening there.
        var _listener = new TcpListener(IPAddress.Loopback, 0);
        _listener.Start();
        var _port = ((IPEndPoint)_listener.LocalEndpoint).Port;
        _listener.Stop();
        return _port;
    }

    public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).First();

    void Pump(Func<bool> until)
    {
        // DoEvents runs the queued ShowData calls. The loop gives up after 20 seconds, and the
        // final DoEvents runs any ShowData queued just before the condition held.
        for (var _end = DateTime.Now.AddSeconds(20); !until() && DateTime.Now < _end; Thread.Sleep(10)) Application.DoEvents();
        Application.DoEvents();
    }

    void Run()
    {
        Plugin.Start().Wait();
        Pump(() => !Session.IsProcessing);
    }

    string Phone(string name) => Session.Results.Single(l => l.Name == name).Phone;

    [Fact]
    public void NameIsCodeDashId() => Assert.Equal("ACC-7", Plugin.Name());

    [Fact]
    public void PluginFormShowsTheWorkingFormInTheTemplate()
    {
        var _template = Plugin.PluginForm();
        _template.Show();
        Assert.Contains("ACC", _template.Text);
        Assert.Same(_template, Plugin.FrmPlugin.Parent);
        Assert.True(Plugin.FrmPlugin.Visible);
    }

    [Fact]
    public void StartReadsLeadsAndShowsThem()
    {
        Plugin.PluginForm().Show();
        Session.SearchKeyword = "none";
        // Setting Text fires TextChanged, which replaces the none set just above; the site matches
        // names case-insensitively.
        Find<TextBox>(Plugin.FrmPlugin, "Keyword").Text = "studio";
        Run();
        Assert.Equal(new[] { "Sukhumvit Studio", "Ari Studio", "Thonglor Studio", "Ratchada Studio" }, Session.Results.Select(l => l.Name));
        var _first = Session.Results[0];
        Assert.Equal("0812345678", _first.Phone);
        Assert.Equal("12 Sukhumvit Soi 11, Khlong Toei Nuea, Bangkok, 10110", _first.Address);
        Assert.Equal("/img/101.jpg /img/102.jpg", _first.Images);
        Assert.Equal("0915550000", Phone("Ari Studio"));
        Assert.Equal("", Phone("Thonglor Studio"));
        Assert.Contains("Inserted: 4", Find<Label>(Plugin.FrmPlugin, "Counts").Text);
        Assert.Equal(Session.Results, Find<DataGridView>(Plugin.FrmPlugin, "Leads").DataSource);
        Assert.Contains(Session.Logs, l => l.Message == "Login demo: ok");
    }

    [Fact]
    public void StartFiltersThenUpdatesOnTheSecondStart()
    {
        Session.Cfg.FilterUrls = "room/3\n";
        Session.Cfg.IsSaveOnlyHasPhone = true;
        Session.Cfg.FilterPhoneInitial = "81\n91";
        Run();
        Assert.Equal("Sukhumvit Studio", Session.Results.Single().Name);
        // Of the four rooms, one is blocked by URL and two fail the phone rules, giving 1 inserted
        // and 3 ignored.
        Assert.Equal(new[] { 1, 0, 3 }, new[] { Session.JmlInsert, Session.JmlUpdate, Session.JmlIgnored });
        Run();
        Assert.Single(Session.Results);
        // Counters are not reset between Starts, and Sukhumvit's id is already in ListIds, so the
        // second run gives 1 updated and 3 + 3 = 6 ignored.
        Assert.Equal(new[] { 1, 1, 6 }, new[] { Session.JmlInsert, Session.JmlUpdate, Session.JmlIgnored });
    }

    [Fact]
    public void OnlyWithPhoneIgnoresRoomsWithoutOne()
    {
        Session.Cfg.IsSaveOnlyHasPhone = true;
        Run();
        Assert.Equal(3, Session.JmlInsert);
        Assert.DoesNotContain(Session.Results, l => l.Phone == "");
    }

    [Fact]
    public void InternationalFormatAndInitialFilter()
    {
        Session.Cfg.PhoneFormat = "International (+66)";
        Session.Cfg.FilterPhoneInitial = "9";
        Run();
        // Prefix +66 turns initial 9 into +669, so only the 091 number is kept and the other three
        // rooms are ignored.
        Assert.Equal("+66915550000", Session.Results.Single().Phone);
        Assert.Equal(3, Session.JmlIgnored);
    }

    [Fact]
    public void PhonesOnlyAfterLogin()
    {
        Session.Cfg.Password = "wrong".EncryptRSA("");
        Run();
        Assert.Contains(Session.Logs, l => l.Message == "Login demo: failed");
        // A failed login still reads every room, but the site puts a phone only on pages requested
        // with its login cookie.
        Assert.Equal(4, Session.Results.Count);
        Assert.All(Session.Results, l => Assert.Equal("", l.Phone));
    }

    [Fact]
    public void TargetLimitAndCategoryBoundTheRead()
    {
        Session.Category = "condo";
        Session.TargetLimit = 2;
        Run();
        Assert.Equal(new[] { "Sukhumvit Studio", "Thonglor Studio" }, Session.Results.Select(l => l.Name));
    }

    [Fact]
    public void SiteDownIsLoggedAndEndsTheRead()
    {
        // Nothing listens on a fresh free port, so the first search request throws and the read
        // ends by logging its message.
        Session.Cfg.BaseUrl = "http://localhost:" + FreePort() + "/";
        Run();
        Assert.Empty(Session.Results);
        Assert.NotEqual("Done", Session.Logs.Last().Message);
    }

    [Fact]
    public void StopEndsARunningRead()
    {
        Session.Cfg.IntervalDetailMin = Session.Cfg.IntervalDetailMax = 2;
        Plugin.Start().Wait();
        // The second Start returns at once while the first runs, which leaves one Login line; Stop
        // comes before the second room is saved, so one lead stays and the last line is Stopped.
        Plugin.Start().Wait();
        Pump(() => Session.Results.Count > 0);
        Plugin.Stop();
        Pump(() => !Session.IsProcessing);
        Assert.False(Session.IsProcessing);
        Assert.Single(Session.Results);
        Assert.Single(Session.Logs, l => l.Message.StartsWith("Login"));
        Assert.Equal("Stopped", Session.Logs.Last().Message);
    }

    [Fact]
    public void ResetCountZeroesTheCounts()
    {
        Run();
        Plugin.ResetCount();
        Assert.Equal(new[] { 0, 0, 0 }, new[] { Session.JmlInsert, Session.JmlUpdate, Session.JmlIgnored });
        // ResetCount calls ShowData directly, so the label is current without pumping.
        Assert.Equal("Inserted: 0  Updated: 0  Ignored: 0", Find<Label>(Plugin.FrmPlugin, "Counts").Text);
    }
}
