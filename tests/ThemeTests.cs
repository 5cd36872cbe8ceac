using System.Drawing;
using System.Windows.Forms;
using Xunit;
namespace precisestress
{
    public class ThemeTests : SettingsTest
    {
        [Fact]
        public void setFormColoursFormAndNestedControlsWithDarkPair()
        {
            Properties.Settings.Default.darkTheme = true;
            Form form = new Form();
            GroupBox groupBox = new GroupBox();
            Label label = new Label();
            groupBox.Controls.Add(label);
            form.Controls.Add(groupBox);

            Theme.setForm(form);

            Assert.Equal(Color.FromArgb(24, 24, 24).ToArgb(), form.BackColor.ToArgb());
            Assert.Equal(Color.FromArgb(200, 200, 200).ToArgb(), form.ForeColor.ToArgb());
            Assert.Equal(Color.FromArgb(24, 24, 24).ToArgb(), label.BackColor.ToArgb());
            Assert.Equal(Color.FromArgb(200, 200, 200).ToArgb(), label.ForeColor.ToArgb());
        }
    }
}
