/*
 * Builds the main window the way a user would and checks that its bounds and colours come from
 * settings. The tests toggle the two View items with PerformClick and call the theme's mouse-enter
 * handler directly. The helpers assume View is the first menu item, with Dark theme at index 0 and
 * Classic font style at 1. They also assume each group box's label is its only child. Each test
 * sets the settings it depends on before building the form.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
namespace precisestress
{
    public class ProgramTests : SettingsTest
    {
        private static ToolStripMenuItem menuItem(Form form, int index)
        {
            return (ToolStripMenuItem)((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems[index];
        }

        private static Label levelLabel(Form form)
        {
            // Reads the label inside the first box of the list stored in form.Tag.
            return (Label)((List<GroupBox>)form.Tag)[0].Controls[0];
        }

        [Fact]
        public void startPlacesWindowFromSettingsAndStoresItOnClose()
        {
            Properties.Settings settings = Properties.Settings.Default;
            settings.darkTheme = false;
            settings.formPosx = 30;
            settings.formPosy = 40;
            settings.formWidth = 500;
            settings.formHeight = 300;
            settings.Save();
            // Saving and then reloading means the form reads persisted values, not only values
            // held in memory.
            settings.Reload();

            Form form = Program.createMainForm();

            Assert.Equal(new Rectangle(30, 40, 500, 300), form.Bounds);
            Assert.NotNull(form.Icon);
            Assert.Equal(2, ((List<GroupBox>)form.Tag).Count);
            // With darkTheme false the light pair is expected: grey 240 background and black text.
            Assert.Equal(Color.FromArgb(240, 240, 240).ToArgb(), form.BackColor.ToArgb());
            Assert.Equal(Color.Black.ToArgb(), form.ForeColor.ToArgb());

            // The form is shown first so Close goes through FormClosing, where the new bounds 50,
            // 60, 640, 420 are saved.
            form.Show();
            form.Bounds = new Rectangle(50, 60, 640, 420);
            form.Close();
            Assert.Equal(new[] { 50, 60, 640, 420 }, new[] { settings.formPosx, settings.formPosy, settings.formWidth, settings.formHeight });
        }

        [Fact]
        public void darkThemeItemFlipsSavesAndRethemesWindow()
        {
            Properties.Settings.Default.darkTheme = false;
            Form form = Program.createMainForm();
            Label label = levelLabel(form);

            menuItem(form, 0).PerformClick();
            // Reloading proves the click saved darkTheme to storage and did not just change it in
            // memory.
            Properties.Settings.Default.Reload();

            Assert.True(Properties.Settings.Default.darkTheme);
            Assert.Equal(Color.FromArgb(24, 24, 24).ToArgb(), form.BackColor.ToArgb());
            // The dark pair, grey 24 on grey 200, must reach the label nested inside the group box
            // too.
            Assert.Equal(Color.FromArgb(24, 24, 24).ToArgb(), label.BackColor.ToArgb());
            Assert.Equal(Color.FromArgb(200, 200, 200).ToArgb(), label.ForeColor.ToArgb());
            Assert.IsType<Theme.CustomToolStripRenderer>(form.MainMenuStrip.Renderer);

            // A second click flips the setting back and restores the light colours and the
            // professional renderer.
            menuItem(form, 0).PerformClick();

            Assert.False(Properties.Settings.Default.darkTheme);
            Assert.Equal(Color.FromArgb(240, 240, 240).ToArgb(), label.BackColor.ToArgb());
            Assert.Equal(Color.Black.ToArgb(), label.ForeColor.ToArgb());
            Assert.IsType<ToolStripProfessionalRenderer>(form.MainMenuStrip.Renderer);
        }

        [Fact]
        public void classicFontItemMakesLabelsBoldTwelve()
        {
            Properties.Settings.Default.classicFontStyle = false;
            Form form = Program.createMainForm();

            menuItem(form, 1).PerformClick();

            Assert.True(Properties.Settings.Default.classicFontStyle);
            Assert.Equal(FontStyle.Bold, levelLabel(form).Font.Style);
            Assert.Equal(12f, levelLabel(form).Font.SizeInPoints);
        }

        [Fact]
        public void enteringGroupBoxHighlightsItAndEnteringItsLabelClears()
        {
            Properties.Settings.Default.darkTheme = false;
            Form form = Program.createMainForm();
            GroupBox groupBox = ((List<GroupBox>)form.Tag).First();

            Theme.Item_MouseEnter(groupBox, System.EventArgs.Empty);
            // In the light theme the highlight is 10 below the 240 background.
            Assert.Equal(Color.FromArgb(230, 230, 230).ToArgb(), groupBox.BackColor.ToArgb());

            // Entering the label resets its box to the form's own colour.
            Theme.Item_MouseEnter(groupBox.Controls[0], System.EventArgs.Empty);
            Assert.Equal(form.BackColor.ToArgb(), groupBox.BackColor.ToArgb());
        }
    }
}
