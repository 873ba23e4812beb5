using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmHongpakInThSetting
    {
        #region Designer
        T Add<T>(Control parent, string name, int x, int y, int width, string text = "") where T : Control, new()
        {
            var _control = new T { Name = name, Location = new Point(x, y), Width = width, Text = text };
            parent.Controls.Add(_control);
            return _control;
        }

        void InitializeComponent()
        {
            SuspendLayout();
            Tab1 = new UITabControl { Name = nameof(Tab1), Dock = DockStyle.Fill };
            TabOptions = new TabPage { Name = nameof(TabOptions) };
            TabFilters = new TabPage { Name = nameof(TabFilters) };
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
            // options
            LblLogin = Add<UILabel>(TabOptions, nameof(LblLogin), 10, 10, 300);
            LblUsername = Add<UILabel>(TabOptions, nameof(LblUsername), 10, 40, 100);
            Username = Add<UITextBox>(TabOptions, nameof(Username), 120, 40, 200);
            LblPassword = Add<UILabel>(TabOptions, nameof(LblPassword), 10, 70, 100);
            Password = Add<UITextBox>(TabOptions, nameof(Password), 120, 70, 200);
            Password.PasswordChar = '*';
            LblOptions = Add<UILabel>(TabOptions, nameof(LblOptions), 10, 105, 300);
            IsSaveOnlyHasPhone = Add<UICheckBox>(TabOptions, nameof(IsSaveOnlyHasPhone), 10, 130, 310);
            LblInterval = Add<UILabel>(TabOptions, nameof(LblInterval), 10, 165, 300);
            LblIntervalList = Add<UILabel>(TabOptions, nameof(LblIntervalList), 10, 195, 100);
            IntervalListMin = Add<UITextBox>(TabOptions, nameof(IntervalListMin), 120, 195, 50);
            uiLabel11 = Add<UILabel>(TabOptions, nameof(uiLabel11), 175, 195, 15, "-");
            IntervalListMax = Add<UITextBox>(TabOptions, nameof(IntervalListMax), 195, 195, 50);
            LblSecond1 = Add<UILabel>(TabOptions, nameof(LblSecond1), 250, 195, 80);
            LblIntervalNextPage = Add<UILabel>(TabOptions, nameof(LblIntervalNextPage), 10, 225, 100);
            IntervalNextPageMin = Add<UITextBox>(TabOptions, nameof(IntervalNextPageMin), 120, 225, 50);
            uiLabel7 = Add<UILabel>(TabOptions, nameof(uiLabel7), 175, 225, 15, "-");
            IntervalNextPageMax = Add<UITextBox>(TabOptions, nameof(IntervalNextPageMax), 195, 225, 50);
            LblSecond2 = Add<UILabel>(TabOptions, nameof(LblSecond2), 250, 225, 80);
            LblIntervalDetail = Add<UILabel>(TabOptions, nameof(LblIntervalDetail), 10, 255, 100);
            IntervalDetailMin = Add<UITextBox>(TabOptions, nameof(IntervalDetailMin), 120, 255, 50);
            uiLabel1 = Add<UILabel>(TabOptions, nameof(uiLabel1), 175, 255, 15, "-");
            IntervalDetailMax = Add<UITextBox>(TabOptions, nameof(IntervalDetailMax), 195, 255, 50);
            LblSecond3 = Add<UILabel>(TabOptions, nameof(LblSecond3), 250, 255, 80);
            BtnReset = Add<UISymbolButton>(TabOptions, nameof(BtnReset), 10, 295, 150);
            // filters
            LblFilterUrls = Add<UILabel>(TabFilters, nameof(LblFilterUrls), 10, 10, 300);
            FilterUrls = Add<UITextBox>(TabFilters, nameof(FilterUrls), 10, 35, 400);
            LblPhoneFormat = Add<UILabel>(TabFilters, nameof(LblPhoneFormat), 10, 130, 120, "Phone format");
            PhoneFormat = Add<UIComboBox>(TabFilters, nameof(PhoneFormat), 140, 130, 200);
            PhoneFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            PhoneFormat.Items.AddRange(new object[] { "Local (0)", "International (+66)" });
            LblFilterPhoneInitial = Add<UILabel>(TabFilters, nameof(LblFilterPhoneInitial), 10, 165, 300, "Phone initials, one a line");
            FilterPhoneInitial = Add<UITextBox>(TabFilters, nameof(FilterPhoneInitial), 10, 190, 400);
            FilterPhoneInitialInfo = Add<UILabel>(TabFilters, nameof(FilterPhoneInitialInfo), 10, 275, 400);
            foreach (var _box in new[] { FilterUrls, FilterPhoneInitial })
            {
                _box.Multiline = true;
                _box.AcceptsReturn = true;
                _box.Height = 80;
                _box.ScrollBars = ScrollBars.Vertical;
            }
            // form
            Controls.Add(Tab1);
            Tab1.BringToFront();
            ClientSize = new Size(440, 380);
            Name = nameof(FrmHongpakInThSetting);
            Load += FrmHongpakInThSetting_Load;
            btnOK.Click += btnOK_Click;
            BtnReset.Click += BtnReset_Click;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            ResumeLayout(false);
        }
        #endregion Designer
    }
}
