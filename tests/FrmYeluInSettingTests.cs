/*
 * Drives the settings window against an AppSession holding a given AppSettings, and then checks
 * the controls and the settings object. A test opens and shows a window, changes a control or
 * clicks a button, and then reads both the control text and the AppSettings. Private controls are
 * reached by field name through reflection. The last test checks AppSession on its own: its
 * starting values, and that SetData keeps the caller's lists.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
    // One class, so that the windows are driven one test at a time.
    public class FrmYeluInSettingTests
    {
        /// <summary>
        /// The first item in the window's phone-format list; its middle segment, +91, is the prefix
        /// that the hint puts in front of each initial.
        /// </summary>
        const string Plus91 = "%sdt12%|+91|%sdtr12%";
        /// <summary>
        /// The fixed tail of the phone-initial hint. A hint with no prefixes listed is this text
        /// alone.
        /// </summary>
        static readonly string Hint = "\n" + CT.Current.PhoneInitial;

        static FrmYeluInSetting Open(AppSettings cfg)
        {
            var form = new FrmYeluInSetting(new AppSession("test", "Test", cfg));
            // Showing the form raises Load, which fills the controls from the settings.
            form.Show();
            return form;
        }

        /// <summary>
        /// Reads a private control by its field name. If the name is wrong, GetField returns null
        /// and the call throws.
        /// </summary>
        static T Get<T>(FrmYeluInSetting form, string field) where T : Control =>
            (T)typeof(FrmYeluInSetting).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        static string Text(FrmYeluInSetting form, string field) => Get<Control>(form, field).Text;

        [Fact]
        public void Load_FillsFieldsFromSessionCfg_AndCaptionsFromCT()
        {
            var cfg = new AppSettings
            {
                Username = "ana", IsSaveOnlyHasPhone = true, FilterUrls = "a.com", FilterPhoneInitial = "9", PhoneFormat = Plus91,
                IntervalListMin = 2, IntervalListMax = 3, IntervalNextPageMin = 4, IntervalNextPageMax = 6, IntervalDetailMin = 7, IntervalDetailMax = 8,
            };
            using (var form = Open(cfg))
            {
                Assert.Equal(new[] { "ana", "a.com", "9", Plus91, "2", "3", "4", "6", "7", "8" }, new[] {
                    Text(form, "Username"), Text(form, "FilterUrls"), Text(form, "FilterPhoneInitial"), Text(form, "PhoneFormat"),
                    Text(form, "IntervalListMin"), Text(form, "IntervalListMax"), Text(form, "IntervalNextPageMin"),
                    Text(form, "IntervalNextPageMax"), Text(form, "IntervalDetailMin"), Text(form, "IntervalDetailMax") });
                Assert.True(Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
                // Format +91 and initial 9 give "+919%|": the prefix, then the initial, then "%|".
                Assert.Equal("+919%|" + Hint, Text(form, "FilterPhoneInitialInfo"));
                Assert.Equal(CT.Current.Options, form.Text);
                Assert.Equal(CT.Current.Filters, Text(form, "TabFilters"));
                Assert.Equal(CT.Current.ResetDefault, Text(form, "BtnReset"));
            }
        }

        [Fact]
        public void PhoneFormatNotAnItem_IsNotSelected_AndChoosingOne_StoresIt()
        {
            var cfg = new AppSettings { FilterPhoneInitial = "8", PhoneFormat = "other" };
            using (var form = Open(cfg))
            {
                var format = Get<ComboBox>(form, "PhoneFormat");
                // "other" matches no item in the list, so nothing is selected and the hint has no
                // prefix list.
                Assert.Equal(-1, format.SelectedIndex);
                Assert.Equal(Hint, Text(form, "FilterPhoneInitialInfo"));

                // Choosing an item writes it straight back to the settings and rebuilds the hint
                // with the new prefix, 0.
                format.SelectedItem = "%sdt12%|0|%sdtr12%";
                Assert.Equal("%sdt12%|0|%sdtr12%", cfg.PhoneFormat);
                Assert.Equal("08%|" + Hint, Text(form, "FilterPhoneInitialInfo"));
            }
        }

        [Fact]
        public void TypingPhoneInitials_StripsBars_AndListsEachBehindThePrefix()
        {
            var cfg = new AppSettings { PhoneFormat = Plus91 };
            using (var form = Open(cfg))
            {
                var box = Get<TextBox>(form, "FilterPhoneInitial");
                // The bar is stripped from both the box and the stored value, because the hint
                // already uses bars.
                box.Text = "8|,9";
                Assert.Equal("8,9", box.Text);
                Assert.Equal("8,9", cfg.FilterPhoneInitial);
                // Entries are joined by "[|]": 8 and 9 give "+918%|" and "+919%|".
                Assert.Equal("+918%|[|]+919%|" + Hint, Text(form, "FilterPhoneInitialInfo"));

                // An empty box clears the stored initials and leaves only the hint tail.
                box.Text = "";
                Assert.Equal("", cfg.FilterPhoneInitial);
                Assert.Equal(Hint, Text(form, "FilterPhoneInitialInfo"));
            }
        }

        [Fact]
        public void TickingSaveOnlyHasPhone_FollowsInCfg()
        {
            var cfg = new AppSettings();
            using (var form = Open(cfg))
            {
                var box = Get<CheckBox>(form, "IsSaveOnlyHasPhone");
                box.Checked = true;
                Assert.True(cfg.IsSaveOnlyHasPhone);
                box.Checked = false;
                Assert.False(cfg.IsSaveOnlyHasPhone);
            }
        }

        [Fact]
        public void BtnReset_ShowsFreshSettings()
        {
            var cfg = new AppSettings { Username = "ana", IsSaveOnlyHasPhone = true, PhoneFormat = Plus91, IntervalDetailMax = 9, FilterUrls = "a.com" };
            using (var form = Open(cfg))
            {
                Get<Button>(form, "BtnReset").PerformClick();
                // These are the values of a new AppSettings: blank text, no format selected and 5
                // for IntervalDetailMax.
                Assert.Equal(new[] { "", "", "", "5" }, new[] { Text(form, "Username"), Text(form, "PhoneFormat"), Text(form, "FilterUrls"), Text(form, "IntervalDetailMax") });
                Assert.False(Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
            }
        }

        [Fact]
        public void SavedPassword_IsShownDecrypted()
        {
            string encrypted;
            // The false argument selects PKCS#1 padding, the same padding that
            // StringHelper.DecryptRSA uses. The form can show the plain text only if it opens this
            // same key container.
            using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "YOUR_RSA_KEY_PLACEHOLDER" }))
                encrypted = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes("s3cret"), false));
            using (var form = Open(new AppSettings { Password = encrypted }))
                Assert.Equal("s3cret", Text(form, "Password"));
        }

        [Fact]
        public void AppSession_StartsWithItsValues_AndSetDataKeepsTheCallersLists()
        {
            var session = new AppSession("c", "n", new AppSettings());
            // A new session starts on page 1, with ScrollKe 1 and a target limit of 10.
            Assert.Equal(new[] { 1, 1, 10 }, new[] { session.Page, session.ScrollKe, session.TargetLimit });
            Assert.Empty(session.Targets);

            var results = new List<Lead>();
            // Setting LastUpdate to the minimum first means the range check proves that SetData
            // stamped the current UTC time.
            session.LastUpdate = DateTime.MinValue;
            var before = DateTime.UtcNow;
            session.SetData(results, new List<Log>());
            // Adding to the list after SetData shows that Results is the caller's own list, not a
            // copy.
            results.Add(new Lead());
            Assert.Single(session.Results);
            Assert.InRange(session.LastUpdate, before, DateTime.UtcNow);
        }
    }
}
