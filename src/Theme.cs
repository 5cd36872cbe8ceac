/*
 * Gives WinForms windows a light or dark look and a clamped font, driven by the persisted
 * darkTheme and classicFontStyle settings. setForm colors the form and then walks every nested
 * control through setAllControls and setControl, which hand charts to setChartTheme; setFontSize
 * walks the same tree using getFont. Group boxes get a hover highlight: groupboxInit wires
 * MouseEnter and collects the boxes, and Item_MouseEnter expects the owning form's Tag to hold
 * that same list. Menus and strips get either the dark CustomToolStripRenderer with MyColorTable
 * or a standard professional renderer, and most steps swallow exceptions so theming cannot stop
 * the UI.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
namespace precisestress
{
    class Theme
    {
        /* ------------------------------------------------------------------------------- */
        [DllImport("user32")]
        private static extern IntPtr GetDC(IntPtr hwnd);
        [DllImport("user32")]
        private static extern IntPtr ReleaseDC(IntPtr hwnd, IntPtr hdc);
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindowEx(IntPtr parentHandle, IntPtr childAfter, string lclassName, string windowTitle);
        // Import to get window rectangle
        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        // Struct to get window rectangle
        public struct RECT
        {
            public int Left;        // x position of upper-left corner
            public int Top;         // y position of upper-left corner
            public int Right;       // x position of lower-right corner
            public int Bottom;      // y position of lower-right corner
        }

        /* ------------------------------------------------------------------------------- */
        /* BASIC COLORS FOR THEME AND COLOR FUNCTIONS */
        public static Color backColorLight = Color.FromArgb(240, 240, 240);
        /// <summary>
        /// Each light/dark pair is chosen by the darkTheme setting in setForm, setControl,
        /// getBackColor and getForeColor; the dark pair also seeds the dark menu colors further
        /// down.
        /// </summary>
        public static Color backColorDark = Color.FromArgb(24, 24, 24);
        public static Color foreColorLight = Color.Black;
        public static Color foreColorDark = Color.FromArgb(200, 200, 200);
        /* ------------------------------------------------------------------------------- */
        /* SET THE FONTS IN THE FORM */
        public static void setFontSize(Control control)
        {
            // Only the children are changed, not the control passed in; each child gets its font
            // first and then its own children are visited, so controls inside panels or group
            // boxes are reached at any depth.
            foreach (Control cont in control.Controls)
            {
                cont.Font = getFont(cont);
                if (cont.Controls.Count > 0)
                {
                    setFontSize(cont);
                }
            }
        }
        /* GET THE FONT IN THE SYSTEM OR SET TO CLASSIC STYLE */
        public static Font getFont(Control control)
        {
            // Kept as the result if building the custom font throws.
            Font font = SystemFonts.MenuFont;
            try
            {
                FontStyle fontStyle = SystemFonts.MenuFont.Style;
                // Any style other than exactly Bold, such as Italic or Bold plus Underline,
                // collapses to Regular.
                if (fontStyle != FontStyle.Bold)
                {
                    fontStyle = FontStyle.Regular;
                }
                float size = SystemFonts.MenuFont.SizeInPoints;
                // The system size is clamped to 9–12 points; for example, 8.25 becomes 9 and 14
                // becomes 12.
                if (size < 9f)
                {
                    size = 9f;
                }
                else if (size > 12f)
                {
                    size = 12f;
                }

                // Classic style overrides both the style and the clamped size, giving bold 12
                // point.
                if (Properties.Settings.Default.classicFontStyle == true)
                {
                    fontStyle = FontStyle.Bold;
                    size = 12;
                }

                // Buttons always get 9 point whatever the clamped size, but keep the style, so
                // with classic style on a button is bold 9 point.
                if (control is Button)
                {
                    font = new System.Drawing.Font("Segoe UI", 9f, fontStyle, GraphicsUnit.Point);
                }
                else
                {
                    font = new System.Drawing.Font("Segoe UI", size, fontStyle, GraphicsUnit.Point);
                }
            }
            catch
            {
                font = SystemFonts.MenuFont;
            }
            return font;
        }
        /* ------------------------------------------------------------------------------- */
        /* SET THE THEME IN THE FORM */
        public static void setForm(Form form)
        {
            try
            {
                // A form is not among its own Controls, so it is colored here before the recursive
                // walk covers its children.
                if (Properties.Settings.Default.darkTheme == true)
                {
                    form.BackColor = backColorDark;
                    form.ForeColor = foreColorDark;
                }
                else
                {
                    form.BackColor = backColorLight;
                    form.ForeColor = foreColorLight;
                }
                setAllControls(form);
            }
            catch { }
        }
        /* SET THE THEME IN ALL CONTROLS USING RECURSIVE */
        public static void setAllControls(Control control)
        {
            // Same depth-first walk as setFontSize, applying setControl to every descendant.
            foreach (Control cont in control.Controls)
            {
                setControl(cont);
                if (cont.Controls.Count > 0)
                {
                    setAllControls(cont);
                }
            }
        }
        /* SET A SINGLE CONTROL THEME */
        public static void setControl(Control control)
        {
            try
            {
                // Charts are handled by setChartTheme and return early, so they never receive the
                // plain theme colors below.
                if (control is System.Windows.Forms.DataVisualization.Charting.Chart)
                {
                    setChartTheme(control);
                    return;
                }

                if (Properties.Settings.Default.darkTheme == true)
                {
                    control.BackColor = backColorDark;
                    control.ForeColor = foreColorDark;
                }
                else
                {
                    control.BackColor = backColorLight;
                    control.ForeColor = foreColorLight;
                }
            }
            catch { }
        }
        /* GROUP BOX - HIGHLIGHT WHEN THE MOUSE OVER IT */
        public static void groupboxInit(Control control, List<GroupBox> groupBoxes)
        {
            // Only direct children get the MouseEnter handler and only direct GroupBox children
            // are collected; boxes nested deeper are not tracked. On any failure the list is
            // cleared rather than left half filled.
            try
            {
                foreach (Control cont in control.Controls)
                {
                    cont.MouseEnter += new EventHandler(Item_MouseEnter);
                    if (cont is GroupBox)
                        groupBoxes.Add((GroupBox)cont);
                }
            }
            catch
            {
                groupBoxes.Clear();
            }
        }

        public static void Item_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The sender's form must carry the groupboxInit list in its Tag; a missing or
                // different Tag makes the cast or the Any call throw, and the catch then ignores
                // the event.
                Form parent = ((Control)sender).FindForm();
                var groupBoxes = (List<GroupBox>)parent.Tag;

                if (!groupBoxes.Any())
                    return;


                // Every box is reset to the form color first, so at most one box stays
                // highlighted, and entering any other wired control clears the highlight.
                Color back = parent.BackColor;
                foreach (GroupBox groupBox in groupBoxes)
                {
                    groupBox.BackColor = back;
                }

                if (sender is GroupBox)
                {
                    GroupBox thisGroupBox = (GroupBox)sender;
                    // Dark theme lightens and light theme darkens; with the default colors
                    // 24,24,24 becomes 39,39,39 and 240,240,240 becomes 230,230,230.
                    if (Properties.Settings.Default.darkTheme == true)
                    {
                        back = addGreyLevel(back, 15);
                    }
                    else
                    {
                        back = addGreyLevel(back, -10);
                    }
                    thisGroupBox.BackColor = back;
                }
            }
            catch { }
        }

        /* COLOR FUNCTIONS */
        public static Color getBackColor()
        {
            // The setting is read on every call, so a change to darkTheme shows up on the next
            // call.
            Color color = backColorLight;
            if (Properties.Settings.Default.darkTheme)
            {
                color = backColorDark;
            }
            return color;
        }
        public static Color getForeColor()
        {
            Color color = foreColorLight;
            if (Properties.Settings.Default.darkTheme)
            {
                color = foreColorDark;
            }
            return color;
        }
        /* SET MENU THEME */
        public static void setMenuTheme(object menuObject)
        {
            // Only ContextMenuStrip, MenuStrip and StatusStrip get a renderer; any other object is
            // left unchanged. Each call creates a new renderer.
            if (Properties.Settings.Default.darkTheme == true)
            {
                if (menuObject is ContextMenuStrip)
                    ((ContextMenuStrip)menuObject).Renderer = new CustomToolStripRenderer();
                else if (menuObject is MenuStrip)
                    ((MenuStrip)menuObject).Renderer = new CustomToolStripRenderer();
                else if (menuObject is StatusStrip)
                    ((StatusStrip)menuObject).Renderer = new CustomToolStripRenderer();
            }
            else
            {
                if (menuObject is ContextMenuStrip)
                    ((ContextMenuStrip)menuObject).Renderer = new ToolStripProfessionalRenderer(new ProfessionalColorTable());
                else if (menuObject is MenuStrip)
                    ((MenuStrip)menuObject).Renderer = new ToolStripProfessionalRenderer(new ProfessionalColorTable());
                else if (menuObject is StatusStrip)
                    ((StatusStrip)menuObject).Renderer = new ToolStripProfessionalRenderer(new ProfessionalColorTable());
            }
        }

        /* MENU COLOR CONTROL */
        private static Color DarkMenuBackground = backColorDark;
        /// <summary>
        /// DarkMenuBackground above and DarkMenuTextColor below copy the dark theme colors once,
        /// when the static fields initialize in declaration order, so they must stay below the
        /// fields they copy and do not follow later changes to them.
        /// </summary>
        private static Color DarkMenuHighlight = Color.FromArgb(111, 111, 111);
        private static Color ImageMargin = Color.FromArgb(131, 131, 131);
        private static Color DarkMenuTextColor = foreColorDark;

        public class CustomToolStripRenderer : ToolStripProfessionalRenderer
        {
            /// <summary>
            /// Passing MyColorTable to the base renderer makes backgrounds, borders and highlights
            /// come from that table.
            /// </summary>
            public CustomToolStripRenderer()
                : base(new MyColorTable())
            {
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                // Item text is always drawn in the dark text color, whatever ForeColor the item
                // has.
                e.TextColor = DarkMenuTextColor;
                base.OnRenderItemText(e);
            }

            protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
            {
                if (e.Item is ToolStripMenuItem)
                {
                    // Only arrows of menu items are recolored; other items keep the base arrow
                    // color.
                    e.ArrowColor = DarkMenuTextColor;
                }
                base.OnRenderArrow(e);
            }

            protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
            {
                // The base check drawing is not called; a white tick is drawn instead. For a 16×16
                // image box at 0,0, the inflated rectangle is 12×10 at 2,3, and the tick runs
                // through points 2,8, then 6,13, then 14,3.
                var g = e.Graphics;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                var rect = new Rectangle(e.ImageRectangle.Location, e.ImageRectangle.Size);
                rect.Inflate(-2, -3);
                using (var pen = new Pen(System.Drawing.Color.White, 2))
                    g.DrawLines(pen,
                       new[] { new Point(rect.Left, rect.Bottom - rect.Height / 2),
                            new Point(rect.Left + rect.Width / 3, rect.Bottom),
                            new Point(rect.Right, rect.Top)});
            }
        }

        /// <summary>
        /// Begin, middle and end gradient entries return the same color, so margins, menu bars and
        /// highlights draw as flat fills.
        /// </summary>
        public class MyColorTable : ProfessionalColorTable
        {
            public override Color ToolStripDropDownBackground
            {
                get { return DarkMenuBackground; }
            }

            public override Color ImageMarginGradientBegin
            {
                get { return ImageMargin; }
            }

            public override Color ImageMarginGradientMiddle
            {
                get { return ImageMargin; }
            }

            public override Color ImageMarginGradientEnd
            {
                get { return ImageMargin; }
            }

            public override Color MenuBorder
            {
                get { return System.Drawing.Color.LightGray; }
            }

            public override Color MenuItemBorder
            {
                get { return System.Drawing.Color.Black; }
            }

            public override Color MenuItemSelected
            {
                get { return DarkMenuHighlight; }
            }

            public override Color MenuStripGradientBegin
            {
                get { return DarkMenuBackground; }
            }

            public override Color MenuStripGradientEnd
            {
                get { return DarkMenuBackground; }
            }

            public override Color MenuItemSelectedGradientBegin
            {
                get { return DarkMenuHighlight; }
            }

            public override Color MenuItemSelectedGradientEnd
            {
                get { return DarkMenuHighlight; }
            }

            public override Color MenuItemPressedGradientBegin
            {
                get { return DarkMenuHighlight; }
            }

            public override Color MenuItemPressedGradientEnd
            {
                get { return DarkMenuHighlight; }
            }

            public override Color ButtonSelectedGradientBegin
            {
                get { return DarkMenuHighlight; }
            }

            public override Color ButtonSelectedGradientMiddle
            {
                get { return DarkMenuHighlight; }
            }

            public override Color ButtonSelectedGradientEnd
            {
                get { return DarkMenuHighlight; }
            }
        }
        /* COLOR SUMMING FUNCTION */
        public static Color addGreyLevel(Color baseColor, int greyLevel)
        {
            // Returned unchanged if anything in the calculation throws.
            Color newColor = baseColor;
            try
            {
                // The same offset is applied to each channel; the result is rebuilt from R, G and
                // B only, so it is always fully opaque.
                int r = sumColorComponent(baseColor.R, greyLevel);
                int g = sumColorComponent(baseColor.G, greyLevel);
                int b = sumColorComponent(baseColor.B, greyLevel);

                newColor = Color.FromArgb(r, g, b);
            }
            catch { }
            return newColor;
        }
        private static int sumColorComponent(int value1, int value2)
        {
            // Clamped to the byte range, for example 250 + 15 gives 255 and 5 − 10 gives 0, which
            // keeps Color.FromArgb from rejecting the value.
            int result = value1 + value2;
            if (result < 0)
            {
                result = 0;
            }
            else if (result > 255)
            {
                result = 255;
            }
            return result;
        }
        /* PROCESS CHART COLOR */
        public static void setChartTheme(Control control)
        {
            try
            {
                // The chart needs an area named ChartArea1 and at least one legend; if either is
                // missing, the exception is swallowed and only the assignments made before it take
                // effect.
                System.Windows.Forms.DataVisualization.Charting.Chart chart = (System.Windows.Forms.DataVisualization.Charting.Chart)control;
                Color back = getBackColor();
                Color fore = getForeColor();

                chart.BackColor = back;
                chart.ForeColor = fore;
                chart.ChartAreas["ChartArea1"].BackColor = back;
                chart.ChartAreas["ChartArea1"].AxisX.LabelStyle.ForeColor = fore;
                chart.ChartAreas["ChartArea1"].AxisY.LabelStyle.ForeColor = fore;
                // Grid and axis lines are gray in both themes, so they stay visible on either
                // background.
                chart.ChartAreas["ChartArea1"].AxisX.MajorGrid.LineColor = Color.Gray;
                chart.ChartAreas["ChartArea1"].AxisY.MajorGrid.LineColor = Color.Gray;
                chart.ChartAreas["ChartArea1"].AxisX.LineColor = Color.Gray;
                chart.ChartAreas["ChartArea1"].AxisY.LineColor = Color.Gray;
                chart.Legends[0].BackColor = back;
                chart.Legends[0].ForeColor = fore;
            }
            catch { }
        }
    }
    /* ------------------------------------------------------------------------------- */
}
