/*
 * xUnit tests that drive the options dialog for a session's settings and check what reaches the
 * session config. Tests fill the dialog's text boxes, combo box and buttons, found by name, and
 * then press the dialog's accept button. They cover the stored results, rejected input, reset, and
 * the live phone-prefix preview, plus string and RSA helper edge cases.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Shared.Models;
using Xunit;

public class SettingsTests
{
    /// <summary>
    /// xUnit creates a new class instance for each test, so every test starts from fresh default
    /// settings.
    /// </summary>
    readonly AppSession Session = new AppSession("ACC", "7", new AppSettings());

    /// <summary>
    /// The form is shown because WinForms ignores PerformClick on a control that is not visible.
    /// </summary>
    FrmHongpakInThSetting Open()
    {
        var _form = new FrmHongpakInThSetting(Session);
        _form.Show();
        return _form;
    }

    /// <summary>
    /// Casts the AcceptButton to Button, so this throws if the form's accept button is something
    /// else.
    /// </summary>
    static void Ok(Form form) => ((Button)form.AcceptButton).PerformClick();

    [Fact]
    public void OptionsButtonOpensTheDialogAndOkStores()
    {
        var _plugin = new AppPlugin(new Account { Code = "ACC", Id = "7" }, new Form());
        var _cfg = _plugin.FrmPlugin.Session.Cfg;
        _cfg.Username = "demo";
        _cfg.Password = "secret".EncryptRSA("");
        string _shown = null, _title = null;
        // The options click blocks until the dialog closes, so this timer tick, run on the UI
        // thread, reads the shown values, edits fields and presses OK.
        var _timer = new Timer { Interval = 200 };
        _timer.Tick += (s, e) =>
        {
            _timer.Stop();
            // Last picks the most recently opened dialog of that type.
            var _dialog = Application.OpenForms.OfType<FrmHongpakInThSetting>().Last();
            _title = _dialog.Text;
            _shown = PluginTests.Find<TextBox>(_dialog, "Username").Text + "/" + PluginTests.Find<TextBox>(_dialog, "Password").Text;
            PluginTests.Find<TextBox>(_dialog, "Password").Text = "new";
            // Entering 0 is expected to be stored as 1, and the trailing newline on the URL list
            // is expected to be dropped.
            PluginTests.Find<TextBox>(_dialog, "IntervalListMin").Text = "0";
            PluginTests.Find<TextBox>(_dialog, "FilterUrls").Text = "room/9\n";
            Ok(_dialog);
        };
        _timer.Start();
        _plugin.PluginForm().Show();
        PluginTests.Find<Button>(_plugin.FrmPlugin, "BtnOptions").PerformClick();
        Assert.Equal("demo/secret", _shown);
        Assert.Equal(BaseConfig<CT>.Current.Options, _title);
        // The password is kept encrypted in config and only decrypts back to the typed text.
        Assert.NotEqual("new", _cfg.Password);
        Assert.Equal("new", _cfg.Password.DecryptRSA(""));
        Assert.Equal(1, _cfg.IntervalListMin);
        Assert.Equal("room/9", _cfg.FilterUrls);
    }

    [Fact]
    public void BadNumberSavesNothingAndKeepsTheDialogOpen()
    {
        var _form = Open();
        var _out = new StringWriter();
        // Console output is captured so the logged rejection of "x" can be checked.
        Console.SetOut(_out);
        PluginTests.Find<TextBox>(_form, "Username").Text = "demo";
        PluginTests.Find<TextBox>(_form, "IntervalListMin").Text = "5";
        PluginTests.Find<TextBox>(_form, "IntervalDetailMax").Text = "x";
        Ok(_form);
        // Restores a console writer for the tests that follow.
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        Assert.Contains("[Setting] 3 | ", _out.ToString());
        // The valid fields typed before the bad number must not be saved either.
        Assert.Equal("", Session.Cfg.Username);
        Assert.Equal(new AppSettings().IntervalListMin, Session.Cfg.IntervalListMin);
        Assert.Equal(DialogResult.None, _form.DialogResult);
    }

    [Fact]
    public void ResetDefaultRestoresDefaults()
    {
        Session.Cfg.Username = "demo";
        Session.Cfg.IntervalDetailMax = 9;
        Session.Cfg.PhoneFormat = "International (+66)";
        var _form = Open();
        // Reset only changes the dialog's fields, and the values reach the config when OK is
        // pressed.
        PluginTests.Find<Button>(_form, "BtnReset").PerformClick();
        Ok(_form);
        var _default = new AppSettings();
        Assert.Equal("", Session.Cfg.Username);
        Assert.Equal(_default.IntervalDetailMax, Session.Cfg.IntervalDetailMax);
        Assert.Equal(_default.PhoneFormat, Session.Cfg.PhoneFormat);
    }

    [Fact]
    public void PhoneInitialPreviewFollowsTheInputs()
    {
        var _form = Open();
        var _info = PluginTests.Find<Label>(_form, "FilterPhoneInitialInfo");
        PluginTests.Find<TextBox>(_form, "FilterPhoneInitial").Text = "8\n9";
        // For inputs 8 and 9 the first phone format gives "08)" and "09)", while format index 1
        // gives "+668)" and "+669)".
        Assert.StartsWith("08),09) => ", _info.Text);
        PluginTests.Find<ComboBox>(_form, "PhoneFormat").SelectedIndex = 1;
        Assert.StartsWith("+668),+669) => ", _info.Text);
        // The prefix list reaches the config as soon as the text changes, without pressing OK.
        Assert.Equal("8\n9", Session.Cfg.FilterPhoneInitial);
    }

    [Fact]
    public void StringHelperEdges()
    {
        // Left returns the whole string when the count exceeds its length, and GetBetween returns
        // empty when the opening marker is absent.
        Assert.Equal("ab", StringHelper.Left("ab", 5));
        Assert.Equal("", StringHelper.Right("", 1));
        Assert.Equal("c", StringHelper.Right("abc", 1));
        Assert.Equal("+66", StringHelper.GetBetween("International (+66)", "(", ")"));
        Assert.Equal("", StringHelper.GetBetween("Local 0)", "(", ")"));
        Assert.Equal(new[] { "a", "", "b" }, "a\n\nb".Split("\n", StringSplitOptions.None));
    }

    [Fact]
    public void RsaRoundTrip()
    {
        // A non-ASCII character checks that the text survives the encrypt and decrypt round trip.
        var _secret = "pässword".EncryptRSA("");
        Assert.NotEqual("pässword", _secret);
        Assert.Equal("pässword", _secret.DecryptRSA(""));
    }
}
