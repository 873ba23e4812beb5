/*
 * A settings dialog that edits the shared Session.Cfg for login, pause intervals, phone filtering
 * and blocked URLs. Load copies the config into the controls through SetCfg, and only then raises
 * SdhInit so the phone preview starts updating. OK validates and writes the values back, and on
 * failure keeps the dialog open. Some fields are written to Session.Cfg straight from change
 * handlers, before OK is pressed: the phone format, the save-only-with-phone flag and the phone
 * initials.
 */
using System;
using Sunny.UI;
using System.Collections.Generic;

namespace Obsalin
{
    public partial class FrmHongpakInThSetting : Sunny.UI.UIEditForm
    {
        #region Properties
        AppSession Session;
        /// <summary>
        /// Stays false until Load has filled the controls, so text and selection changes caused by
        /// SetCfg do not rebuild the phone preview early.
        /// </summary>
        bool SdhInit = false;
        #endregion Properties

        #region Controls
        System.ComponentModel.IContainer components = null;
        UITabControl Tab1;
        System.Windows.Forms.TabPage TabOptions;
        System.Windows.Forms.TabPage TabFilters;
        UITextBox FilterUrls;
        UILabel LblFilterUrls;
        UILabel LblSecond1;
        UITextBox IntervalListMin;
        UILabel LblIntervalList;
        UILabel uiLabel11;
        UITextBox IntervalListMax;
        UILabel uiLabel7;
        UITextBox IntervalNextPageMax;
        UILabel LblSecond2;
        UITextBox IntervalNextPageMin;
        UILabel LblIntervalNextPage;
        UILabel uiLabel1;
        UITextBox IntervalDetailMax;
        UILabel LblSecond3;
        UITextBox IntervalDetailMin;
        UILabel LblIntervalDetail;
        UISymbolButton BtnReset;
        UITextBox Password;
        UILabel LblPassword;
        UITextBox Username;
        UILabel LblUsername;
        UILabel LblLogin;
        UILabel LblInterval;
        UILabel LblOptions;
        UICheckBox IsSaveOnlyHasPhone;
        UILabel FilterPhoneInitialInfo;
        UITextBox FilterPhoneInitial;
        UILabel LblPhoneFormat;
        UILabel LblFilterPhoneInitial;
        UIComboBox PhoneFormat;
        #endregion Controls

        #region Constructors
        public FrmHongpakInThSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            // The tab pages take the form's background colour.
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;
            App.TranslateForms.Add(this);
            TranslateForm();
        }
        #endregion Constructors

        #region Events
        /// <summary>
        /// The format is stored at once, not only on OK. The preview is rebuilt only after Load has
        /// finished.
        /// </summary>
        void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }
        void FrmHongpakInThSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }
        /// <summary>
        /// Fills the controls from a new AppSettings. Nothing reaches Session.Cfg until OK, apart
        /// from whatever the change handlers write.
        /// </summary>
        void BtnReset_Click(object sender, EventArgs e)
        {
            AppSettings config = new AppSettings();
            SetCfg(config);
        }
        void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }
        void btnOK_Click(object sender, EventArgs e)
        {
            // Records the phase reached, so the log shows where a failure happened: 1 is the phone
            // fields, 2 is normalising the text boxes, 3 is conversion and storing.
            int _step = 0;
            try
            {
                _step = 1;
                // filter phone
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                // intervals
                _step = 2;
                // Only the exact text "0" is raised to 1. Text such as "00" or an empty box is
                // passed on to the conversion unchanged.
                if (IntervalListMin.Text == "0") IntervalListMin.Text = "1";
                if (IntervalListMax.Text == "0") IntervalListMax.Text = "1";
                if (IntervalNextPageMin.Text == "0") IntervalNextPageMin.Text = "1";
                if (IntervalNextPageMax.Text == "0") IntervalNextPageMax.Text = "1";
                if (IntervalDetailMin.Text == "0") IntervalDetailMin.Text = "1";
                if (IntervalDetailMax.Text == "0") IntervalDetailMax.Text = "1";
                // Removes a single trailing newline from the URL list, so "a\nb\n" is stored as
                // "a\nb".
                if (StringHelper.Right(FilterUrls.Text, 1) == "\n") FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 1);
                _step = 3;
                // convert every interval before anything is stored, so a bad number saves nothing
                foreach (var _box in new[] { IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax }) Convert.ToInt32(_box.Text);
                Session.Cfg.Username = Username.Text;
                // The password is stored encrypted. SetCfg reverses this with DecryptRSA.
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;
                // Reached only when every earlier assignment has succeeded, so the timestamp marks
                // a complete save.
                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception _error)
            {
                // The message is prefixed with the phase, for example "3 | " followed by the text
                // of a format error.
                App.Debug(String.Format("{0} | {1}", _step, _error.Message), "Setting");
                // keep the dialog open: the settings were not saved
                DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }
        void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }
        #endregion Events

        #region Methods
        public void SetCfg(AppSettings cfg)
        {
            // login
            Username.Text = cfg.Username;
            // The box is cleared first, so a config without a password leaves it blank instead of
            // keeping the previous entry.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact gives -1 when the stored format is not in the list, which leaves
            // nothing selected.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            if (!String.IsNullOrEmpty(cfg.Password)) Password.Text = cfg.Password.DecryptRSA("");
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            // filters
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }
        /// <summary>
        /// Sets every caption from BaseConfig&lt;CT&gt;.Current. The Options text is used three
        /// times: for the window title, the first tab and a section label.
        /// </summary>
        public void TranslateForm()
        {
            var _t = BaseConfig<CT>.Current;
            Text = _t.Options;
            TabOptions.Text = _t.Options;
            TabFilters.Text = _t.Filters;
            LblLogin.Text = _t.Login;
            LblUsername.Text = _t.Username;
            LblPassword.Text = _t.Password;
            LblOptions.Text = _t.Options;
            IsSaveOnlyHasPhone.Text = _t.IsSaveOnlyHasPhone;
            LblInterval.Text = _t.Interval;
            LblIntervalList.Text = _t.GetList;
            LblIntervalNextPage.Text = _t.NextPage;
            LblIntervalDetail.Text = _t.GetDetail;
            LblSecond1.Text = _t.Seconds;
            LblSecond2.Text = _t.Seconds;
            LblSecond3.Text = _t.Seconds;
            LblFilterUrls.Text = _t.FilterBlockedUrls;
            BtnReset.Text = _t.ResetDefault;
        }
        /// <summary>
        /// Strips one character from the initials, stores them in Session.Cfg, and shows a preview
        /// built from the phone format. The label is always set, even after an error. With no
        /// format or no initials the preview is empty, giving " =&gt; " followed by the caption.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            // vars
            var _info = "";
            try
            {
                // clean
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("៛", "");
                // update cfg
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                // update infos
                if (!String.IsNullOrEmpty(PhoneFormat.Text) && !String.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // vars
                    string _tmp;
                    string[] _texts;
                    List<string> _lstr;
                    // get template
                    _tmp = StringHelper.GetBetween(PhoneFormat.Text, "(", ")");
                    // clear format & get values
                    if (!String.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // separate initials
                        _texts = FilterPhoneInitial.Text.Split("\n", StringSplitOptions.None);
                        _lstr = new List<string>();
                        // Each initial is appended to the template and closed with ")". With
                        // template T and initials "12\n15", the preview is "T12),T15)".
                        foreach (string _text in _texts) _lstr.Add(_tmp + _text + ")");
                        _info = String.Join(",", _lstr);
                    }
                }
            }
            catch (Exception _error)
            {
                App.Debug(_error.Message, "logs");
            }
            FilterPhoneInitialInfo.Text = _info + " => " + BaseConfig<CT>.Current.PhoneInitial;
        }
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when it exists, then lets the base form dispose its
            // own resources.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        #endregion Methods
    }
}
