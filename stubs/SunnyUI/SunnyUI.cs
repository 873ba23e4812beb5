// Stand-in for the Sunny.UI control library, which NuGet here does not serve: each control is the
// plain WinForms control of its kind, and UIEditForm a dialog with OK and Cancel at its foot.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }

    public class UIEditForm : Form
    {
        protected UISymbolButton btnOK = new OkButton { Text = "OK", Dock = DockStyle.Right };
        protected UISymbolButton btnCancel = new UISymbolButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };

        public UIEditForm()
        {
            var _foot = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            _foot.Controls.AddRange(new Control[] { btnOK, btnCancel });
            Controls.Add(_foot);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterParent;
        }

        // As in .NET, OK sets the result before its handlers and closes the dialog only after them, so a
        // handler can set None to keep it open; Mono would close it as soon as the result is set.
        public new DialogResult DialogResult { get; set; }

        class OkButton : UISymbolButton
        {
            protected override void OnClick(System.EventArgs e)
            {
                var _form = (UIEditForm)FindForm();
                _form.DialogResult = DialogResult.OK;
                base.OnClick(e);
                if (_form.DialogResult == DialogResult.OK) ((Form)_form).DialogResult = DialogResult.OK;
            }
        }
    }
}
