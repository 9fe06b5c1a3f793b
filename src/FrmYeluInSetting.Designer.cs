using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmYeluInSetting
    {
        private void InitializeComponent()
        {
            UILabel Lbl(int x, int y, string text = null) => new UILabel { Location = new Point(x, y), AutoSize = true, Text = text };
            UITextBox Box(int x, int y, int width) => new UITextBox { Location = new Point(x, y), Width = width };

            LblLogin = Lbl(10, 10);
            LblUsername = Lbl(20, 40);
            Username = Box(150, 37, 250);
            LblPassword = Lbl(20, 70);
            Password = Box(150, 67, 250);
            Password.UseSystemPasswordChar = true;
            LblOptions = Lbl(10, 105);
            IsSaveOnlyHasPhone = new UICheckBox { Location = new Point(20, 128), AutoSize = true };
            LblInterval = Lbl(10, 165);
            LblIntervalList = Lbl(20, 195);
            IntervalListMin = Box(150, 192, 50);
            uiLabel11 = Lbl(205, 195, "-");
            IntervalListMax = Box(220, 192, 50);
            LblSecond1 = Lbl(275, 195);
            LblIntervalNextPage = Lbl(20, 225);
            IntervalNextPageMin = Box(150, 222, 50);
            uiLabel7 = Lbl(205, 225, "-");
            IntervalNextPageMax = Box(220, 222, 50);
            LblSecond2 = Lbl(275, 225);
            LblIntervalDetail = Lbl(20, 255);
            IntervalDetailMin = Box(150, 252, 50);
            uiLabel1 = Lbl(205, 255, "-");
            IntervalDetailMax = Box(220, 252, 50);
            LblSecond3 = Lbl(275, 255);

            LblPhoneFormat = Lbl(10, 10, "Phone format");
            PhoneFormat = new UIComboBox { Location = new Point(10, 30), Width = 420, DropDownStyle = ComboBoxStyle.DropDownList };
            PhoneFormat.Items.AddRange(new object[] { "%sdt12%|+91|%sdtr12%", "%sdt12%|91|%sdtr12%", "%sdt12%|0|%sdtr12%" });
            LblFilterPhoneInitial = Lbl(10, 65, "Phone initials (comma separated)");
            FilterPhoneInitial = Box(10, 85, 420);
            FilterPhoneInitialInfo = new UILabel { Location = new Point(10, 112), Size = new Size(420, 45) };
            LblFilterUrls = Lbl(10, 165);
            FilterUrls = Box(10, 185, 420);
            FilterUrls.Multiline = true;
            FilterUrls.Height = 110;

            TabOptions = new TabPage();
            TabOptions.Controls.AddRange(new Control[] { LblLogin, LblUsername, Username, LblPassword, Password, LblOptions, IsSaveOnlyHasPhone, LblInterval,
                LblIntervalList, IntervalListMin, uiLabel11, IntervalListMax, LblSecond1, LblIntervalNextPage, IntervalNextPageMin, uiLabel7, IntervalNextPageMax, LblSecond2,
                LblIntervalDetail, IntervalDetailMin, uiLabel1, IntervalDetailMax, LblSecond3 });
            TabFilters = new TabPage();
            TabFilters.Controls.AddRange(new Control[] { LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo, LblFilterUrls, FilterUrls });
            Tab1 = new UITabControl { Location = new Point(10, 10), Size = new Size(460, 340) };
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
            BtnReset = new UISymbolButton { Location = new Point(10, 360), Size = new Size(160, 30) };

            ClientSize = new Size(480, 400);
            Controls.AddRange(new Control[] { Tab1, BtnReset });

            Load += FrmYeluInSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            BtnReset.Click += BtnReset_Click;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
        }
    }
}
