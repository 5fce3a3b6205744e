/*
 * Collects the extraction settings (input BGL files, output folder, FilterType mask, a
 * latitude/longitude box, output format and options) and passes them to CvxExtractor.Process, then
 * reports the result. The check box handlers keep _filter in step with the vector boxes. After
 * almost every edit, checkGoEnable decides whether Extract is enabled and, as a side effect,
 * stores the two corner coordinates that the extraction uses. The last folders, the BLN separator,
 * the subfolder flag and a five-entry recent-files list are kept in the executable's appSettings.
 * updateMRUList writes them and then calls readMruFiles, which reloads them and rebuilds the File
 * menu. Progress text comes back through a delegate that appends to the status list box.
 */
#region Using Statements

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using PGBglUtils;
using PGFSBgl;

using ExtractorLibrary;
using ExtractorLibrary.Enumerations;
using System.Drawing;

#endregion Using Statements

namespace CvxExtractorGui
{
	public partial class MainForm : Form
	{
        #region Field Region
        /// <summary>
        /// Folder of the last BGL file opened. It is the open dialog's starting folder and is saved
        /// as LastInputDir.
        /// </summary>
        private string _lastDirectory;
        /// <summary>
        /// Last chosen output folder. It seeds the folder browser and is saved as LastOutputDir.
        /// </summary>
        private string _lastOutputDirectory;

        /// <summary>
        /// Bit mask of the vector types to extract. Extract stays disabled while it equals
        /// FilterType.None.
        /// </summary>
        private FilterType _filter;
        /// <summary>
        /// Built from the north latitude and west longitude boxes. It is refreshed only when all
        /// four bound boxes parse and are in range, so it holds the last valid values.
        /// </summary>
        private Coordinates _nwCorner;
        /// <summary>
        /// Built from the south latitude and east longitude boxes, under the same rule as the
        /// north-west corner.
        /// </summary>
        private Coordinates _seCorner;
        /// <summary>
        /// Created in MainForm_Load around displayStatus and handed to every Process call.
        /// </summary>
        private CvxExtractor.OutputStatusDelegate _delegateOutputStatus;

        /// <summary>
        /// Only the first character is used. It is taken from the text box only while the BLN
        /// format is selected.
        /// </summary>
        private char _blnSeparator;
        /// <summary>
        /// Stored in the configuration as "1" or "0".
        /// </summary>
        private bool _createEsriSubFolder;
        #endregion


        #region Constructor Region
        public MainForm()
		{
			// The designer defaults exist before Load runs: All checked, ESRI selected, and bounds
			// of ±90 and ±180.
			InitializeComponent();
		}

        #endregion Constructor Region

        #region Event Handlers
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+X cuts the text selected in a text box; elsewhere it stays the Exit shortcut.
            if (keyData == (Keys.Control | Keys.X) && ActiveControl is TextBoxBase box && box.SelectionLength > 0)
                return false;

            // All other keys follow normal shortcut handling, including Ctrl+O, Ctrl+X for Exit
            // and the Ctrl+digit recent-file items.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void exitMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

        private void MainForm_Load(object sender, EventArgs e)
        {
            // All is already checked by the designer, so this ticks every vector box and sets the
            // full mask. Because the input box is still empty, Extract stays disabled.
            chkAllFilter_CheckedChanged(null, null);

            // BGL files list
            _lastDirectory = string.Empty;

            // Output files list
            _lastOutputDirectory = string.Empty;
            // These defaults apply only when readMruFiles finds no stored value.
            _createEsriSubFolder = false;

            _blnSeparator = ',';

            readMruFiles();

            // Wraps displayStatus so the extractor can report progress into the list box.
            _delegateOutputStatus = new CvxExtractor.OutputStatusDelegate(displayStatus);

            // Setting the text fires txtBlnSeparator_TextChanged, which reruns checkGoEnable.
            txtBlnSeparator.Text = _blnSeparator.ToString();
            chkCreateSubFolder.Checked = _createEsriSubFolder;
        }

        private void displayStatus(CvxExtractor.OutputTypeEnum outputType, string message)
        {
            lbStatus.Items.Add(message);

            // Selecting the last item scrolls it into view. Clearing the selection straight after
            // leaves no row highlighted.
            lbStatus.SelectedIndex = lbStatus.Items.Count - 1;
            lbStatus.SelectedIndex = -1;
        }

        private void readMruFiles()
        {
            // Reads the configuration file that belongs to the running executable. Any missing key
            // falls back to a default.
            Configuration cfg = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);

            // Input BGL files
            if (cfg.AppSettings.Settings["LastInputDir"] != null)
                _lastDirectory = cfg.AppSettings.Settings["LastInputDir"].Value;
            else
                _lastDirectory = string.Empty;

            // Output files
            if (cfg.AppSettings.Settings["LastOutputDir"] != null)
                _lastOutputDirectory = cfg.AppSettings.Settings["LastOutputDir"].Value;
            else
                _lastOutputDirectory = string.Empty;

            // An empty stored value keeps the comma. A longer value contributes only its first
            // character, so ";x" gives ';'.
            _blnSeparator = ',';
            if (cfg.AppSettings.Settings["BlnSeparator"] != null)
            {
                string tmp = cfg.AppSettings.Settings["BlnSeparator"].Value;
                if (!string.IsNullOrEmpty(tmp))
                    _blnSeparator = tmp[0];
            }

            _createEsriSubFolder = false;
            if (cfg.AppSettings.Settings["CreateEsriSubFolder"] != null)
            {
                string tmp = cfg.AppSettings.Settings["CreateEsriSubFolder"].Value;
                // Only an integer is accepted. "2" gives true, "0" gives false, and "yes" leaves
                // the default false.
                int isTrue = 0;
                if (!string.IsNullOrEmpty(tmp) && int.TryParse(tmp, out isTrue))
                    _createEsriSubFolder = isTrue != 0;
            }

            List<string> folderFiles = new List<string>();
            // Reads mru1 to mru5 in order and stops at the first missing key. Entries whose file
            // no longer exists are skipped without ending the scan.
            for (int i = 0; i < 5; ++i)
            {
                string key = string.Format("mru{0}", i + 1);
                if (cfg.AppSettings.Settings[key] == null)
                    break;
                if (File.Exists(cfg.AppSettings.Settings[key].Value))
                    folderFiles.Add(cfg.AppSettings.Settings[key].Value);
            }

            // Removes the items added by an earlier call, so rebuilding the menu does not
            // duplicate them.
            fileMenu.DropDownItems.RemoveByKey("mruSeparator");
            fileMenu.DropDownItems.RemoveByKey("mru1");
            fileMenu.DropDownItems.RemoveByKey("mru2");
            fileMenu.DropDownItems.RemoveByKey("mru3");
            fileMenu.DropDownItems.RemoveByKey("mru4");
            fileMenu.DropDownItems.RemoveByKey("mru5");
            if (folderFiles.Count > 0) 
            {
                // Add MRU list
                int idx = fileMenu.DropDownItems.IndexOfKey("toolStripSeparator1");
                // Digit keys are consecutive, so adding 1 moves from D1 to D2. The items therefore
                // get Ctrl+1 up to Ctrl+5.
                Keys accel = Keys.D1;
                for (int i = 1; i <= folderFiles.Count; ++i)
                {
                    FileInfo fileInfo = new FileInfo(folderFiles[i - 1]);
                    ToolStripMenuItem mruMenuItem = new ToolStripMenuItem()
                        {
                            Name = "mru" + i,
                            Size = new System.Drawing.Size(144, 22),
                            Text = fileInfo.Name,
                            Tag = fileInfo.FullName,
                            ToolTipText = fileInfo.FullName,
                            ShortcutKeys = Keys.Control | accel
                        };
                    mruMenuItem.Click += new EventHandler(mruMenuItem_Click);
                    fileMenu.DropDownItems.Insert(idx + 1, mruMenuItem);

                    accel += 1;
                    ++idx;
                }

                // Closes the recent-file block. It sits after the last recent item and before
                // Exit.
                ToolStripSeparator sep = new ToolStripSeparator()
                {
                    Name = "mruSeparator",
                    Size = new System.Drawing.Size(141, 6)
                };
                fileMenu.DropDownItems.Insert(idx + 1, sep);
            }

        }

        private void updateMRUList(string newFullPath)
        {
            // With a null path, this only saves the current settings and rebuilds the menu.
            Configuration cfg = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);

            if (newFullPath != null)
            {
                int idxOf = -1;
                List<string> folderFiles = new List<string>();
                for (int i = 0; i < 5; ++i)
                {
                    string key = string.Format("mru{0}", i + 1);
                    if (cfg.AppSettings.Settings[key] == null)
                        break;

                    if (File.Exists(cfg.AppSettings.Settings[key].Value))
                    {
                        // Paths are compared without case, so C:\A.BGL matches c:\a.bgl.
                        if (string.Compare(newFullPath, cfg.AppSettings.Settings[key].Value, StringComparison.InvariantCultureIgnoreCase) == 0)
                        {
                            idxOf = folderFiles.Count;
                            // If the path is already first, the method returns before anything is
                            // written, so the folder and separator settings are not saved on this
                            // call.
                            if (i == 0)
                                return;         // no update needed
                        }

                        folderFiles.Add(cfg.AppSettings.Settings[key].Value);
                    }
                }

                // Already in list or new item?
                if (idxOf >= 0)
                    folderFiles.RemoveAt(idxOf);
                // The path moves to the front. Example: stored [A,B,C] and opening C gives idxOf 2
                // and the list [C,A,B]. Opening a new file D gives [D,A,B,C].
                folderFiles.Insert(0, newFullPath);

                // Save configuration
                idxOf = 0;
                foreach (string fullFileName in folderFiles)
                {
                    string key = string.Format("mru{0}", idxOf + 1);
                    cfg.AppSettings.Settings.Remove(key);
                    cfg.AppSettings.Settings.Add(key, fullFileName);
                    ++idxOf;

                    // With five files stored plus a new one the list has six entries, and only the
                    // first five are written.
                    if (idxOf > 4) 
                        break;
                }
            }

            // Each setting is removed and then added again, replacing any stored value with the
            // current field.
            cfg.AppSettings.Settings.Remove("LastInputDir");
            cfg.AppSettings.Settings.Add("LastInputDir", this._lastDirectory);

            cfg.AppSettings.Settings.Remove("LastOutputDir");
            cfg.AppSettings.Settings.Add("LastOutputDir", this._lastOutputDirectory);

            cfg.AppSettings.Settings.Remove("BlnSeparator");
            cfg.AppSettings.Settings.Add("BlnSeparator", this._blnSeparator.ToString());

            cfg.AppSettings.Settings.Remove("CreateEsriSubFolder");
            cfg.AppSettings.Settings.Add("CreateEsriSubFolder", this._createEsriSubFolder ? "1" : "0");

            cfg.Save();

            // Rebuilds the File menu so it shows the new order.
            readMruFiles();
        }

        private void mruMenuItem_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                // Tag holds the full path that readMruFiles stored for this item.
                if (item.Tag != null)
                    openFile(item.Tag.ToString());
            }
        }

        private void openFile(string filePath)
        {
            FileInfo info = new FileInfo(filePath);
            // Set before the file is opened, so even a file that fails to open changes the
            // dialog's starting folder.
            _lastDirectory = info.DirectoryName;

            BglFile bglFile = new BglFile(info.FullName);
            try
            {
                // Opening the BGL serves as the validity check. Any exception is shown to the user
                // and disables Extract.
                bglFile.Open();

                updateMRUList(info.FullName);

                this.txtInputBgl.Text = info.FullName;

                checkGoEnable();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, info.Name, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.btnGo.Enabled = false;
            }
        }

        /// <summary>
        /// Opens each file in turn and moves it to the front of the recent list, so the last file
        /// chosen ends up first. At the first failure the input box is cleared and the loop stops.
        /// Files already processed stay in the recent list.
        /// </summary>
        private void checkMultiFiles(List<string> files)
        {
            foreach (string filePath in files)
            {
                FileInfo info = new FileInfo(filePath);
                _lastDirectory = info.DirectoryName;

                BglFile bglFile = new BglFile(info.FullName);
                try
                {
                    bglFile.Open();

                    updateMRUList(info.FullName);

                    this.txtInputBgl.Text = info.FullName;

                    checkGoEnable();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, info.Name, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    this.btnGo.Enabled = false;
                    this.txtInputBgl.Text = string.Empty;

                    return;
                }
            }

            // Replaces the single path left by the loop with the whole selection, for example
            // "C:\a.bgl;C:\b.bgl". This box has no change handler, so the Go state from the last
            // check stands.
            this.txtInputBgl.Text = string.Join(";", files); 
        }

        private void openFileMenuItem_Click(object sender, EventArgs e)
        {
            browseBglFile();
        }

        private void browseBglFile()
        {
            openFileDialog.Filter = "BGL files (*.bgl)|*.bgl|All files (*.*)|*.*";
            openFileDialog.Title = "Select Input BGL File(s)";
            openFileDialog.InitialDirectory = _lastDirectory;
            openFileDialog.Multiselect = true;
            openFileDialog.FileName = string.Empty;

            // With Multiselect on, every confirmed selection goes through checkMultiFiles.
            if (DialogResult.OK == openFileDialog.ShowDialog(this))
            {
                if (openFileDialog.Multiselect)
                    checkMultiFiles(openFileDialog.FileNames.ToList());
                else
                    openFile(openFileDialog.FileName);
            }
        }

        private void chkAllFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkAllFilter.Checked)
            {
                // Setting each vector box fires its own handler, which clears All and None and
                // sets that box's bit.
                this.chkNoFilter.Checked = false;

                this.chkUTX.Checked = true;
                this.chkHPX.Checked = true;
                this.chkHGX.Checked = true;
                this.chkEXX.Checked = true;

                this.chkPKX.Checked = true;
                this.chkRDX.Checked = true;
                this.chkFWX.Checked = true;
                this.chkSTX.Checked = true;

                this.chkFLX.Checked = true;
                this.chkHLX.Checked = true;
                this.chkRRX.Checked = true;

                // The full mask is assigned directly, so the result does not depend on which boxes
                // actually changed.
                _filter = FilterType.hlx | FilterType.rrx | FilterType.flx | FilterType.rdx |
                          FilterType.fwx | FilterType.stx | FilterType.pkx | FilterType.hpx |
                          FilterType.exx | FilterType.utx | FilterType.hgx;

                // The child handlers above uncheck All, so it is checked again here. That re-entry
                // finds every box already set and ends with the same mask.
                this.chkAllFilter.Checked = true;
            }

            checkGoEnable();
        }

        private void chkNoFilter_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking None by hand changes neither the boxes nor the mask. It only reruns
            // checkGoEnable.
            if (this.chkNoFilter.Checked)
            {
                this.chkAllFilter.Checked = false;

                // Each child handler clears its bit as it unchecks, and the mask is then set to
                // None explicitly.
                this.chkUTX.Checked = false;
                this.chkHPX.Checked = false;
                this.chkHGX.Checked = false;
                this.chkEXX.Checked = false;

                this.chkPKX.Checked = false;
                this.chkRDX.Checked = false;
                this.chkFWX.Checked = false;
                this.chkSTX.Checked = false;

                this.chkFLX.Checked = false;
                this.chkHLX.Checked = false;
                this.chkRRX.Checked = false;

                this._filter = FilterType.None;
                // The child handlers clear this box, so it is checked again here.
                this.chkNoFilter.Checked = true;
            }

            checkGoEnable();
        }

        /// <summary>
        /// Every per-type handler follows this pattern. Touching any single box means neither All
        /// nor None describes the selection any more, so both are cleared and only this type's bit
        /// is changed. Example: with the full mask, unchecking Freeways leaves every flag except
        /// fwx.
        /// </summary>
        private void chkFWX_CheckedChanged(object sender, EventArgs e)
		{
            this.chkAllFilter.Checked = false;
            this.chkNoFilter.Checked = false;

            if (this.chkFWX.Checked)
                this._filter |= FilterType.fwx;
            else
                this._filter &= ~FilterType.fwx;

			checkGoEnable();
		}

		/// <summary>
		/// Same pattern as the freeway handler, for the hgx flag.
		/// </summary>
		private void chkHGX_CheckedChanged(object sender, EventArgs e)
		{
            this.chkAllFilter.Checked = false;
            this.chkNoFilter.Checked = false;

            if (this.chkHGX.Checked)
				this._filter |= FilterType.hgx;
			else
                this._filter &= ~FilterType.hgx;

			checkGoEnable();
		}

		private void chkPKX_CheckedChanged(object sender, EventArgs e)
		{
            this.chkAllFilter.Checked = false;
            this.chkNoFilter.Checked = false;

            if (this.chkPKX.Checked)
				this._filter |= FilterType.pkx;
			else
                this._filter &= ~FilterType.pkx;

			checkGoEnable();
		}

		private void chkRRX_CheckedChanged(object sender, EventArgs e)
		{
            this.chkAllFilter.Checked = false;
            this.chkNoFilter.Checked = false;

            if (this.chkRRX.Checked)
				this._filter |= FilterType.rrx;
			else
                this._filter &= ~FilterType.rrx;

			checkGoEnable();
		}

		private void chkHLX_CheckedChanged(object sender, EventArgs e)
		{
            this.chkAllFilter.Checked = false;
            this.chkNoFilter.Checked = false;

            if (this.chkHLX.Checked)
				this._filter |= FilterType.hlx;
			else
                this._filter &= ~FilterType.hlx;

			checkGoEnable();
		}

		private void chkFLX_CheckedChanged(object sender, EventArgs e)
		{
            this.chkAllFilter.Checked = false;
            this.chkNoFilter.Checked = false;

            if (this.chkFLX.Checked)
                this._filter |= FilterType.flx;
			else
                this._filter &= ~FilterType.flx;

			checkGoEnable();
		}

		private void chkHPX_CheckedChanged(object sender, EventArgs e)
		{
            this.chkAllFilter.Checked = false;
            this.chkNoFilter.Checked = false;

            if (this.chkHPX.Checked)
				this._filter |= FilterType.hpx;
			else
                this._filter &= ~FilterType.hpx;

			checkGoEnable();
		}

		private void chkEXX_CheckedChanged(object sender, EventArgs e)
		{
            this.chkAllFilter.Checked = false;
            this.chkNoFilter.Checked = false;

            if (this.chkEXX.Checked)
				this._filter |= FilterType.exx;
			else
                this._filter &= ~FilterType.exx;

			checkGoEnable();
		}

		private void chkRDX_CheckedChanged(object sender, EventArgs e)
		{
            this.chkAllFilter.Checked = false;
            this.chkNoFilter.Checked = false;

            if (this.chkRDX.Checked)
				this._filter |= FilterType.rdx;
			else
                this._filter &= ~FilterType.rdx;

			checkGoEnable();
		}

		private void chkSTX_CheckedChanged(object sender, EventArgs e)
		{
            this.chkAllFilter.Checked = false;
            this.chkNoFilter.Checked = false;

            if (this.chkSTX.Checked)
				this._filter |= FilterType.stx;
			else
                this._filter &= ~FilterType.stx;

			checkGoEnable();
		}

		/// <summary>
		/// Same pattern, for the utx flag.
		/// </summary>
		private void chkUTX_CheckedChanged(object sender, EventArgs e)
		{
            this.chkAllFilter.Checked = false;
            this.chkNoFilter.Checked = false;

            if (this.chkUTX.Checked)
				this._filter |= FilterType.utx;
			else
                this._filter &= ~FilterType.utx;

			checkGoEnable();
		}

        private void btnBrowseInput_Click(object sender, EventArgs e)
        {
            browseBglFile();
        }

        private void checkGoEnable()
        {
            // Extract needs an input, an output folder and at least one vector type before the
            // bounds are even checked.
            if (!string.IsNullOrEmpty(this.txtInputBgl.Text) &&
                !string.IsNullOrEmpty(this.txtOutputPath.Text) &&
                _filter != FilterType.None)
            {
                // The bounds are inclusive. A north latitude of 91 fails and turns its box coral,
                // while 90 passes.
                if (!checkValueRange(txtLowerLatitude, -90.0, 90.0) ||
                    !checkValueRange(txtUpperLatitude, -90.0, 90.0) ||
                    !checkValueRange(txtWestLongitude, -180.0, 180.0) ||
                    !checkValueRange(txtEastLongitude, -180.0, 180.0))
                {
                    this.btnGo.Enabled = false;                    
                    return;
                }

                // These parses cannot fail here, because the range checks above already parsed the
                // same text.
                double latVal = double.Parse(txtUpperLatitude.Text);
                double lonVal = double.Parse(txtWestLongitude.Text);
                _nwCorner = new Coordinates() { LatitudeDeg = latVal, LongitudeDeg = lonVal };

                latVal = double.Parse(txtLowerLatitude.Text);
                lonVal = double.Parse(txtEastLongitude.Text);
                _seCorner = new Coordinates() { LatitudeDeg = latVal, LongitudeDeg = lonVal };

                // An empty separator blocks Extract only while the BLN separator box is visible.
                if (txtBlnSeparator.Visible && string.IsNullOrEmpty(txtBlnSeparator.Text))
                {
                    this.btnGo.Enabled = false;
                    return;
                }

                this.btnGo.Enabled = true;
            }
            else
                this.btnGo.Enabled = false;
        }

        private void LatitudeChanged(object sender, EventArgs e)
        {
            // Colours this box first. checkGoEnable then reconsiders the whole form.
            checkValueRange(sender, -90.0, 90.0);
            checkGoEnable();
        }

        private void LongitudeChanged(object sender, EventArgs e)
        {
            checkValueRange(sender, -180.0, 180.0);
            checkGoEnable();
        }

        /// <summary>
        /// Returns false and disables Extract when the text does not parse or falls outside the
        /// inclusive range. A valid value restores the normal background. A sender that is not a
        /// TextBox counts as valid.
        /// </summary>
        private bool checkValueRange(object sender, double minVal, double maxVal)
        {
            if (sender is TextBox)
            {
                TextBox box = sender as TextBox;
                double val = 0.0;
                if (!double.TryParse(box.Text, out val) ||
                    val < minVal || val > maxVal)
                {
                    box.BackColor = System.Drawing.Color.LightCoral;
                    this.btnGo.Enabled = false;

                    return false;
                }

                box.BackColor = SystemColors.Window;
            }

            return true;
        }

        private void btnBrowseOutputPath_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = _lastOutputDirectory;

            // checkGoEnable runs below even if the dialog is cancelled.
            if (DialogResult.OK == folderBrowserDialog.ShowDialog())
            {
                DirectoryInfo info = new DirectoryInfo(folderBrowserDialog.SelectedPath);
                _lastOutputDirectory = info.FullName;
                txtOutputPath.Text = _lastOutputDirectory;

                // Saves the new output folder at once, without touching the recent-file list.
                updateMRUList(null);
            }

            checkGoEnable();
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            // The extraction runs on the UI thread. Extract is disabled for the run and enabled
            // again afterwards, whatever the result.
            lbStatus.Items.Clear();
            this.btnGo.Enabled = false;
            OutputType outputType = OutputType.None;
            if (this.rdoBln.Checked)
                outputType = OutputType.Bln;
            else if (this.rdoEsri.Checked)
                outputType = OutputType.ESRI;
            else if (this.rdoKlm.Checked)
                outputType = OutputType.Klm;
            else if (this.rdoKmz.Checked)
                outputType = OutputType.Kmz;
            else if (this.rdoXml.Checked)
                outputType = OutputType.Xml;
            else if (this.rdoOsm.Checked)
                outputType = OutputType.OSM;

            // Reads the options from the controls so the settings saved just below record what
            // this run used.
            _createEsriSubFolder = this.chkCreateSubFolder.Checked;

            if (txtBlnSeparator.Visible)
                _blnSeparator = txtBlnSeparator.Text[0];

            updateMRUList(null);

            // Several files are joined by semicolons; the first one names the output.
            FileInfo inputInfo = new FileInfo(this.txtInputBgl.Text.Split(';')[0]);
            CvxExtractor extractor = new CvxExtractor();
            // Process receives the full semicolon-joined input text. A return value of 0 means
            // success, and any other value is reported with the extractor's ErrorMessage.
            int retVal = extractor.Process(outputType, this.txtInputBgl.Text, this.txtOutputPath.Text.Trim(), _filter, _nwCorner, _seCorner, _blnSeparator, _createEsriSubFolder, _delegateOutputStatus);

            if (retVal == 0)
            {
                Console.WriteLine("");
                // The ESRI output is reported as a folder of shape files. Every other format is
                // reported as a single file path.
                if (outputType == OutputType.ESRI)
                    MessageBox.Show(string.Format("Shape files have been successfully created in {0}.", extractor.OutputFolder), inputInfo.Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    MessageBox.Show(string.Format("{0} has been successfully created.", extractor.OutputFilePath), inputInfo.Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                MessageBox.Show(extractor.ErrorMessage, inputInfo.Name, MessageBoxButtons.OK, MessageBoxIcon.Stop);

            this.btnGo.Enabled = true;
        }

        #endregion Event Handlers

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutDlg dlg = new AboutDlg();
            // Shown modally, owned by this form.
            dlg.ShowDialog(this);
        }

        private void rdoBln_CheckedChanged(object sender, EventArgs e)
        {
            // The separator is shown only for BLN. checkGoEnable and btnGo_Click use this
            // visibility to decide whether the separator matters.
            txtBlnSeparator.Visible = rdoBln.Checked;
            lblBlnSeparator.Visible = rdoBln.Checked;
        }

        private void rdoEsri_CheckedChanged(object sender, EventArgs e)
        {
            // Only hides the option. Its checked value is still read at every extraction.
            chkCreateSubFolder.Visible = this.rdoEsri.Checked;
        }

        private void txtBlnSeparator_TextChanged(object sender, EventArgs e)
        {
            // Clearing the separator while BLN is selected disables Extract.
            checkGoEnable();
        }

    }
}
