/*
 * Exercises the main window through its private controls, which are read by reflection, and checks
 * the start-up defaults, how the kind check boxes, the bound text boxes and the output format gate
 * the Extract button, the About dialog, Exit and the recent-file menu. Each test gets a freshly
 * shown MainForm that is disposed afterwards. The recent-file test builds its own form after it
 * rewrites the executable's config file and writes BGL files with TestBgl. Tests run one at a time
 * because they share that config file and Application.OpenForms.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CvxExtractorGui;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives MainForm as the program builds it; needs a display (xvfb-run).
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so every test starts from an
        /// untouched form.
        /// </summary>
        private readonly MainForm _form = new MainForm();

        public MainFormTests()
        {
            _form.Show();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private T control<T>(string name, MainForm form = null)
        {
            // Looks up a non-public instance field of MainForm by name and casts it. If a name is
            // misspelled, GetField returns null and the call throws, so the test fails at once.
            // Pass a form to read from one other than _form.
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form ?? _form);
        }

        private bool extractEnabled
        {
            get { return control<Button>("btnGo").Enabled; }
        }

        private CheckBox[] kindBoxes
        {
            // Counts only the check boxes placed directly inside the group box.
            get { return control<GroupBox>("groupBoxVectors").Controls.OfType<CheckBox>().ToArray(); }
        }

        private void fillInputAndOutput()
        {
            // Fills the two paths that Extract needs besides kinds and bounds.
            control<TextBox>("txtInputBgl").Text = "in.bgl";
            control<TextBox>("txtOutputPath").Text = "out";
        }

        [Fact]
        public void StartsWithAllKindsTheWholeWorldAndEsri()
        {
            Assert.Equal("Cvx Extractor", _form.Text);
            Assert.Equal(11, kindBoxes.Count(b => b.Checked));
            Assert.True(control<CheckBox>("chkAllFilter").Checked);
            Assert.Equal(new[] { "90.0", "-90.0", "-180.0", "180.0" },
                new[] { "txtUpperLatitude", "txtLowerLatitude", "txtWestLongitude", "txtEastLongitude" }.Select(n => control<TextBox>(n).Text));
            Assert.True(control<RadioButton>("rdoEsri").Checked);
            Assert.False(extractEnabled);
        }

        [Fact]
        public void NoneAndAllSetEveryKindAndExtract()
        {
            fillInputAndOutput();
            // Changing a bound to another valid value leaves Extract enabled.
            control<TextBox>("txtEastLongitude").Text = "170";
            Assert.True(extractEnabled);

            // Ticking No clears every kind box, which leaves nothing to extract. Ticking any
            // single kind afterwards unticks No again.
            control<CheckBox>("chkNoFilter").Checked = true;
            Assert.Equal(0, kindBoxes.Count(b => b.Checked));
            Assert.False(extractEnabled);

            control<CheckBox>("chkRDX").Checked = true;
            Assert.False(control<CheckBox>("chkNoFilter").Checked);
            Assert.True(extractEnabled);

            control<CheckBox>("chkAllFilter").Checked = true;
            Assert.Equal(11, kindBoxes.Count(b => b.Checked));
            Assert.True(extractEnabled);
        }

        [Fact]
        public void BadBoundTurnsCoralAndDisablesExtract()
        {
            fillInputAndOutput();
            TextBox north = control<TextBox>("txtUpperLatitude");
            // 91 is a number outside the latitude range and north is not a number at all. Each
            // turns the box coral and blocks Extract.
            foreach (string bad in new[] { "91", "north" })
            {
                north.Text = bad;
                Assert.Equal(Color.LightCoral, north.BackColor);
                Assert.False(extractEnabled);
            }

            // A valid value restores the normal window colour and re-enables Extract.
            north.Text = "45.5";
            Assert.Equal(SystemColors.Window, north.BackColor);
            Assert.True(extractEnabled);
        }

        [Fact]
        public void BlnShowsTheSeparatorThatExtractNeeds()
        {
            fillInputAndOutput();
            TextBox separator = control<TextBox>("txtBlnSeparator");
            Assert.False(separator.Visible);

            // Choosing BLN shows the separator box and hides the subfolder option. An empty
            // separator then blocks Extract.
            control<RadioButton>("rdoBln").Checked = true;
            Assert.True(separator.Visible);
            Assert.False(control<CheckBox>("chkCreateSubFolder").Visible);
            separator.Text = string.Empty;
            Assert.False(extractEnabled);
            separator.Text = ";";
            Assert.True(extractEnabled);
        }

        [Fact]
        public void AboutShowsTheVersionAndOkClosesIt()
        {
            string version = null;
            // The assertion runs only after the menu click returns, so a timer polls
            // Application.OpenForms every 200 ms to find the dialog, read its label and press OK.
            // The timer stops first so it cannot act twice.
            Timer timer = new Timer() { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                Form about = Application.OpenForms.OfType<AboutDlg>().FirstOrDefault();
                if (about == null)
                    return;
                timer.Stop();
                version = about.Controls["lblVersion"].Text;
                ((Button)about.Controls["btnOk"]).PerformClick();
            };
            timer.Start();

            control<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick();

            // The label must match the assembly version of the program under test.
            Assert.Equal("Version " + typeof(MainForm).Assembly.GetName().Version, version);
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            // Ctrl+X with text selected in a text box is Cut, not Exit.
            TextBox output = control<TextBox>("txtOutputPath");
            output.Text = "out";
            output.SelectAll();
            _form.ActiveControl = output;
            // ProcessCmdKey is protected, so it is called through reflection with a WM_KEYDOWN
            // message for X and the Control modifier, the way a real key press reaches it.
            typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(output, new object[] { Message.Create(output.Handle, 0x100, (IntPtr)Keys.X, IntPtr.Zero), Keys.Control | Keys.X });
            // The form is still alive, so the shortcut was handled by the text box.
            Assert.False(_form.IsDisposed);

            control<ToolStripMenuItem>("exitMenuItem").PerformClick();

            Assert.True(_form.IsDisposed);
        }

        [Fact]
        public void RecentFileOpensAndMovesToTheFront()
        {
            string folder = TestBgl.NewFolder();
            string first = TestBgl.Write(folder, "first.bgl", TestBgl.Entity(3, 1, 1.0, 2.0));
            string second = TestBgl.Write(folder, "second.bgl", TestBgl.Entity(3, 1, 1.0, 2.0));
            // Clears all five recent-file keys in the program's own config so that the list holds
            // just the two test files, in this order.
            Configuration cfg = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
            foreach (string key in new[] { "mru1", "mru2", "mru3", "mru4", "mru5" })
                cfg.AppSettings.Settings.Remove(key);
            cfg.AppSettings.Settings.Add("mru1", first);
            cfg.AppSettings.Settings.Add("mru2", second);
            cfg.Save();

            // A new form is needed because _form was created and shown before the config was
            // rewritten.
            using (MainForm form = new MainForm())
            {
                form.Show();
                ToolStripMenuItem fileMenu = control<ToolStripMenuItem>("fileMenu", form);
                // Menu items are keyed like the settings but show only the file name.
                Assert.Equal("first.bgl", fileMenu.DropDownItems["mru1"].Text);

                fileMenu.DropDownItems["mru2"].PerformClick();

                Assert.Equal(second, control<TextBox>("txtInputBgl", form).Text);
            }
            // Reopening the config after the form is gone reads what the program saved: the
            // clicked file is now first and the other file has moved down.
            cfg = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
            Assert.Equal(new[] { second, first }, new[] { "mru1", "mru2" }.Select(k => cfg.AppSettings.Settings[k].Value));
        }
    }
}
