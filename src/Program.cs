/*
 * Starts a WinForms window whose position, size, dark theme and font style come from saved user
 * settings and are written back whenever they change. createMainForm builds a View menu with two
 * toggles and two group boxes with level labels, then passes a list to Theme.groupboxInit and
 * keeps that list in form.Tag for later use. setTheme is the single path that recolours the form,
 * refits fonts and reskins the menu. It runs once while the window is built and again after each
 * toggle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace precisestress
{
    static class Program
    {
        /* ------------------------------------------------------------------------------- */
        /* START */
        [STAThread]
        static void Main()
        {
            // Both calls must come before createMainForm creates any control, because
            // SetCompatibleTextRenderingDefault throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(createMainForm());
        }
        /* ------------------------------------------------------------------------------- */
        /* MAIN WINDOW */
        public static Form createMainForm()
        {
            Properties.Settings settings = Properties.Settings.Default;
            Form form = new Form();
            form.Text = "precisestress";
            form.Icon = Properties.Resources.iconmulti;
            // Manual placement is needed for the saved Location to be honoured instead of the
            // system choosing a start position.
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(settings.formPosx, settings.formPosy);
            form.Size = new Size(settings.formWidth, settings.formHeight);

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem view = new ToolStripMenuItem("View");
            ToolStripMenuItem dark = new ToolStripMenuItem("Dark theme", Properties.Resources.darklight20);
            dark.Checked = settings.darkTheme;
            dark.Click += (sender, e) =>
            {
                // One chained assignment keeps the menu tick and the setting equal, and the
                // setting is updated before setTheme because the theme is chosen from the
                // settings.
                settings.darkTheme = dark.Checked = !dark.Checked;
                settings.Save();
                setTheme(form);
            };
            ToolStripMenuItem classic = new ToolStripMenuItem("Classic font style");
            classic.Checked = settings.classicFontStyle;
            classic.Click += (sender, e) =>
            {
                settings.classicFontStyle = classic.Checked = !classic.Checked;
                settings.Save();
                setTheme(form);
            };
            view.DropDownItems.Add(dark);
            view.DropDownItems.Add(classic);
            menu.Items.Add(view);
            form.MainMenuStrip = menu;

            // Label text is fixed at build time, e.g. cpuLevel 50 gives "CPU level: 50 %". The
            // left offsets 12 and 224 leave a 12 px gap between the 200 px wide boxes.
            form.Controls.Add(createLevelBox("CPU", "CPU level: " + settings.cpuLevel + " %", 12));
            form.Controls.Add(createLevelBox("RAM", "RAM level: " + settings.ramLevel + " %", 224));
            form.Controls.Add(menu);
            List<GroupBox> groupBoxes = new List<GroupBox>();
            // Tag must hold this List<GroupBox>, because the theme's mouse-enter highlight changes
            // nothing when Tag is anything else.
            Theme.groupboxInit(form, groupBoxes);
            form.Tag = groupBoxes;
            // The theme runs last so that every box, label and the menu already exist and are
            // coloured.
            setTheme(form);

            form.FormClosing += (sender, e) =>
            {
                // Bounds are saved on every close, so the next start reopens the window where it
                // was left.
                settings.formPosx = form.Left;
                settings.formPosy = form.Top;
                settings.formWidth = form.Width;
                settings.formHeight = form.Height;
                settings.Save();
            };
            return form;
        }
        /* GROUP BOX WITH ONE LEVEL LABEL */
        private static GroupBox createLevelBox(string title, string text, int left)
        {
            GroupBox groupBox = new GroupBox();
            groupBox.Text = title;
            groupBox.SetBounds(left, 40, 200, 70);
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            label.Location = new Point(12, 30);
            groupBox.Controls.Add(label);
            return groupBox;
        }
        /* APPLY THEME, FONTS AND MENU THEME */
        private static void setTheme(Form form)
        {
            // Colours come first, then fonts, then the menu renderer, which is picked by the
            // dark-theme setting.
            Theme.setForm(form);
            Theme.setFontSize(form);
            Theme.setMenuTheme(form.MainMenuStrip);
        }
    }
}
