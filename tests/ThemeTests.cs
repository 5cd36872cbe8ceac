/*
 * Calls Theme directly to test form colouring, font choice, the group-box highlight, renderer
 * choice, the dark check mark and chart colouring. Each test first sets darkTheme or
 * classicFontStyle because Theme reads those settings. Expected values are the dark pair of grey
 * 24 and 200, and a dark highlight of 15 above the background.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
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

        [Fact]
        public void getFontClampsSystemSizeAndClassicStyleIsBoldTwelveButtonsNine()
        {
            Font menuFont = SystemFonts.MenuFont;
            // The expected size clamps the system menu font to the 9 to 12 point range, e.g. 8.25
            // becomes 9 and 14 becomes 12.
            float size = Math.Min(Math.Max(menuFont.SizeInPoints, 9f), 12f);
            // Only bold is expected to carry over; any other style is expected as regular.
            FontStyle style = menuFont.Style == FontStyle.Bold ? FontStyle.Bold : FontStyle.Regular;

            Properties.Settings.Default.classicFontStyle = false;
            Assert.Equal(size, Theme.getFont(new Label()).SizeInPoints);
            Assert.Equal(style, Theme.getFont(new Label()).Style);
            // Buttons stay at 9 points in both modes, but classic style makes them bold.
            Assert.Equal(9f, Theme.getFont(new Button()).SizeInPoints);

            Properties.Settings.Default.classicFontStyle = true;
            Assert.Equal(12f, Theme.getFont(new Label()).SizeInPoints);
            Assert.Equal(FontStyle.Bold, Theme.getFont(new Label()).Style);
            Assert.Equal(9f, Theme.getFont(new Button()).SizeInPoints);
            Assert.Equal(FontStyle.Bold, Theme.getFont(new Button()).Style);
        }

        [Fact]
        public void highlightBrightensInDarkThemeClampsGreyLevelAndNeedsGroupBoxListInTag()
        {
            Properties.Settings.Default.darkTheme = true;
            Form form = new Form();
            GroupBox groupBox = new GroupBox();
            form.Controls.Add(groupBox);
            Theme.setForm(form);

            // With Tag not holding a group-box list, the highlight must leave the box at its grey
            // 24 background.
            form.Tag = "not a list";
            Theme.Item_MouseEnter(groupBox, EventArgs.Empty);
            Assert.Equal(Color.FromArgb(24, 24, 24).ToArgb(), groupBox.BackColor.ToArgb());

            form.Tag = new List<GroupBox> { groupBox };
            Theme.Item_MouseEnter(groupBox, EventArgs.Empty);
            // In the dark theme the highlight adds 15: 24 + 15 = 39.
            Assert.Equal(Color.FromArgb(39, 39, 39).ToArgb(), groupBox.BackColor.ToArgb());

            // Each channel is clamped: 250 + 15 = 265 becomes 255, and 5 - 10 = -5 becomes 0.
            Assert.Equal(Color.FromArgb(255, 255, 255).ToArgb(), Theme.addGreyLevel(Color.FromArgb(250, 250, 250), 15).ToArgb());
            Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), Theme.addGreyLevel(Color.FromArgb(5, 5, 5), -10).ToArgb());
        }

        [Fact]
        public void setMenuThemeGivesRendererByThemeToTheThreeStripsOnly()
        {
            ToolStrip[] strips = { new ContextMenuStrip(), new MenuStrip(), new StatusStrip() };
            ToolStrip other = new ToolStrip();
            // Keeping this instance lets Assert.Same prove that a plain ToolStrip keeps its
            // renderer in both themes.
            ToolStripRenderer otherRenderer = other.Renderer;

            Properties.Settings.Default.darkTheme = true;
            foreach (ToolStrip strip in strips)
            {
                Theme.setMenuTheme(strip);
                // Only ContextMenuStrip, MenuStrip and StatusStrip are switched, to the custom
                // renderer in dark mode and the professional one in light mode.
                Assert.IsType<Theme.CustomToolStripRenderer>(strip.Renderer);
            }
            Theme.setMenuTheme(other);
            Assert.Same(otherRenderer, other.Renderer);

            Properties.Settings.Default.darkTheme = false;
            foreach (ToolStrip strip in strips)
            {
                Theme.setMenuTheme(strip);
                Assert.IsType<ToolStripProfessionalRenderer>(strip.Renderer);
            }
            Theme.setMenuTheme(other);
            Assert.Same(otherRenderer, other.Renderer);
        }

        [Fact]
        public void darkRendererDrawsWhiteTickForCheckedItem()
        {
            Bitmap bitmap = new Bitmap(16, 16);
            ToolStripMenuItem item = new ToolStripMenuItem("item");
            item.Checked = true;
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The black background means any white pixel found later can only come from the
                // drawn tick.
                g.Clear(Color.Black);
                new Theme.CustomToolStripRenderer().DrawItemCheck(new ToolStripItemImageRenderEventArgs(g, item, new Rectangle(0, 0, 16, 16)));
            }

            // All 256 pixels are scanned, and a single white one is enough to pass.
            bool white = false;
            for (int x = 0; x < 16; x++)
                for (int y = 0; y < 16; y++)
                    white |= bitmap.GetPixel(x, y).ToArgb() == Color.White.ToArgb();
            Assert.True(white);
        }

        [Fact]
        public void chartWithoutChartAreaTakesThemeColoursAndErrorIsSwallowed()
        {
            // Mono's DataVisualization cannot add a ChartArea or Legend, so only the chart's own
            // colours and the swallowed error for the missing "ChartArea1" run here.
            Properties.Settings.Default.darkTheme = true;
            Chart chart = new Chart();

            Theme.setControl(chart);

            // Reaching these asserts shows setControl did not throw for the missing chart area.
            Assert.Equal(Color.FromArgb(24, 24, 24).ToArgb(), chart.BackColor.ToArgb());
            Assert.Equal(Color.FromArgb(200, 200, 200).ToArgb(), chart.ForeColor.ToArgb());
        }
    }
}
