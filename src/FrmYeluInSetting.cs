/*
 * Settings dialog that shows an AppSettings object in its controls and writes some edits straight
 * back into the session's Cfg. On load, SetCfg fills the controls from Session.Cfg, and only then
 * is SdhInit raised, so the phone-prefix preview is first built from populated controls. The
 * phone-format box and the prefix text both feed SetFilterPhoneInitial, which saves the prefix
 * text and rebuilds a preview label from the two. Reset refills the controls from a new
 * AppSettings, and TranslateForm sets label texts from CT.Current.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmYeluInSetting : UIEditForm
    {
        private AppSession Session;
        /// <summary>
        /// Stays false until Load has filled the controls, so the change events SetCfg raises do
        /// not rebuild the preview midway; once true, any later SetCfg, such as a reset, does
        /// trigger it.
        /// </summary>
        private bool SdhInit = false;
        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        public FrmYeluInSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;

            // Tab pages take the form's back color so they match it.
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;
            // The form adds itself to App.TranslateForms, then applies the current translation
            // once.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stored on every change, even while SetCfg runs, while the preview refresh still
            // waits for SdhInit.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmYeluInSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Only the controls are refilled from defaults; Session.Cfg changes just through the
            // handlers fired as controls are set, that is phone format, prefix text and the check
            // box.
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Cleared first so an empty stored password leaves the box blank instead of keeping
            // the previous text.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when no item matches, which clears the selection.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            // The stored value goes through DecryptRSA before display, and only when it is
            // non-empty.
            if (!string.IsNullOrEmpty(cfg.Password))
                Password.Text = cfg.Password.DecryptRSA("YOUR_RSA_KEY_PLACEHOLDER");

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            var tr = CT.Current;
            Text = tr.Options;
            TabOptions.Text = tr.Options;
            TabFilters.Text = tr.Filters;

            LblLogin.Text = tr.Login;
            LblUsername.Text = tr.Username;
            LblPassword.Text = tr.Password;

            LblOptions.Text = tr.Options;
            IsSaveOnlyHasPhone.Text = tr.IsSaveOnlyHasPhone;

            LblInterval.Text = tr.Interval;
            LblIntervalList.Text = tr.GetList;
            LblIntervalNextPage.Text = tr.NextPage;
            LblIntervalDetail.Text = tr.GetDetail;
            LblSecond1.Text = tr.Seconds;
            LblSecond2.Text = tr.Seconds;
            LblSecond3.Text = tr.Seconds;

            LblFilterUrls.Text = tr.FilterBlockedUrls;
            BtnReset.Text = tr.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            var phones = "";
            try
            {
                // Pipe characters are stripped from the input, and the cleaned text is saved to
                // Session.Cfg before any formatting.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("|", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // frm is the part of the selected format text lying between the two markers.
                    var frm = StringHelper.GetBetween(PhoneFormat.Text, "%sdt12%|", "|%sdtr12%");
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // Example: input "09,03" with frm F gives "F09%|" and "F03%|", joined as
                        // "F09%|[|]F03%|"; an empty piece from a trailing comma still yields F
                        // followed by "%|".
                        var ps = FilterPhoneInitial.Text.Split(",", StringSplitOptions.None);
                        var pl = new List<string>();
                        foreach (var i in ps)
                            pl.Add(frm + i + "%|");
                        phones = string.Join("[|]", pl);
                    }
                }
            }
            catch (Exception ex) { App.Debug("Ỗi SetFilterPhoneInitial: " + ex.Message, "Debug"); }

            // An exception above is only logged, leaving phones empty, so the label then shows
            // just the translated hint after a line break.
            FilterPhoneInitialInfo.Text = phones + "\n" + CT.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when called with disposing true.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
