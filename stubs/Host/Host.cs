// Stand-in for the host program: it loads the plugin from Plugin.dll beside it through IPlugin2,
// with an Account and a menu window showing the plugin's Name() and its Start, Stop and Reset
// count buttons, and shows the plugin's PluginForm(). Nothing more of the host is rebuilt.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Obsalin.Shared.Models;
using Obsalin.V20.Tools;

namespace Obsalin.Shared.Models
{
    public class Account
    {
        public string Code { get; set; }
        public string Id { get; set; }
    }
}

namespace Obsalin.V20.Tools
{
    public interface IPlugin2
    {
        string Name();
        FrmTemplate PluginForm();
        void Stop();
        void ResetCount();
        Task Start();
    }

    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, Form frmMenu, Form frmPlugin)
        {
            Text = account.Code + " " + account.Id;
            Size = new System.Drawing.Size(900, 600);
            frmPlugin.TopLevel = false;
            frmPlugin.FormBorderStyle = FormBorderStyle.None;
            frmPlugin.Dock = DockStyle.Fill;
            Controls.Add(frmPlugin);
            frmPlugin.Show();
        }
    }

    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            var _account = new Account { Code = args.Length > 0 ? args[0] : "ACC", Id = args.Length > 1 ? args[1] : "1" };
            var _dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugin.dll");
            var _type = Assembly.LoadFrom(_dll).GetTypes().First(t => typeof(IPlugin2).IsAssignableFrom(t));
            var _menu = new Form { Text = "Menu", Width = 300, Height = 160 };
            var _plugin = (IPlugin2)Activator.CreateInstance(_type, _account, _menu);
            var _bar = new FlowLayoutPanel { Dock = DockStyle.Fill };
            _bar.Controls.Add(new Label { Text = _plugin.Name(), AutoSize = true });
            void Add(string text, Action action)
            {
                var _button = new Button { Text = text };
                _button.Click += (s, e) => action();
                _bar.Controls.Add(_button);
            }
            Add("Start", () => _plugin.Start());
            Add("Stop", _plugin.Stop);
            Add("Reset count", _plugin.ResetCount);
            _menu.Controls.Add(_bar);
            _menu.Shown += (s, e) => _plugin.PluginForm().Show();
            Application.Run(_menu);
        }
    }
}
