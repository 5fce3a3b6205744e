namespace CvxExtractorGui
{
	partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBoxBounding = new System.Windows.Forms.GroupBox();
			this.txtEastLongitude = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtWestLongitude = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtLowerLatitude = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtUpperLatitude = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBoxVectors = new System.Windows.Forms.GroupBox();
			this.chkUTX = new System.Windows.Forms.CheckBox();
			this.chkHPX = new System.Windows.Forms.CheckBox();
			this.chkHGX = new System.Windows.Forms.CheckBox();
			this.chkEXX = new System.Windows.Forms.CheckBox();
			this.chkPKX = new System.Windows.Forms.CheckBox();
			this.chkRDX = new System.Windows.Forms.CheckBox();
			this.chkFWX = new System.Windows.Forms.CheckBox();
			this.chkSTX = new System.Windows.Forms.CheckBox();
			this.chkFLX = new System.Windows.Forms.CheckBox();
			this.chkAllFilter = new System.Windows.Forms.CheckBox();
			this.chkHLX = new System.Windows.Forms.CheckBox();
			this.chkRRX = new System.Windows.Forms.CheckBox();
			this.btnBrowseInput = new System.Windows.Forms.Button();
			this.txtInputBgl = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkCreateSubFolder = new System.Windows.Forms.CheckBox();
			this.txtBlnSeparator = new System.Windows.Forms.TextBox();
			this.lblBlnSeparator = new System.Windows.Forms.Label();
			this.btnBrowseOutputPath = new System.Windows.Forms.Button();
			this.txtOutputPath = new System.Windows.Forms.TextBox();
			this.lblOutput = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.rdoBln = new System.Windows.Forms.RadioButton();
			this.rdoKmz = new System.Windows.Forms.RadioButton();
			this.rdoXml = new System.Windows.Forms.RadioButton();
			this.rdoKlm = new System.Windows.Forms.RadioButton();
			this.rdoEsri = new System.Windows.Forms.RadioButton();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.btnGo = new System.Windows.Forms.Button();
			this.lbStatus = new System.Windows.Forms.ListBox();
			this.rdoOsm = new System.Windows.Forms.RadioButton();
			this.chkNoFilter = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.menuStrip1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBoxBounding.SuspendLayout();
			this.groupBoxVectors.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileMenu,
			this.aboutToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1095, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileMenu
			// 
			this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openFileMenuItem,
			this.toolStripSeparator1,
			this.exitMenuItem});
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Size = new System.Drawing.Size(66, 20);
			this.fileMenu.Text = "BGL Files";
			// 
			// openFileMenuItem
			// 
			this.openFileMenuItem.Name = "openFileMenuItem";
			this.openFileMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
			this.openFileMenuItem.Size = new System.Drawing.Size(155, 22);
			this.openFileMenuItem.Text = "Open...";
			this.openFileMenuItem.Click += new System.EventHandler(this.openFileMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(152, 6);
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.Name = "exitMenuItem";
			this.exitMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X;
			this.exitMenuItem.Size = new System.Drawing.Size(155, 22);
			this.exitMenuItem.Text = "Exit";
			this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupBoxBounding);
			this.groupBox1.Controls.Add(this.groupBoxVectors);
			this.groupBox1.Controls.Add(this.btnBrowseInput);
			this.groupBox1.Controls.Add(this.txtInputBgl);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(12, 27);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(495, 364);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Input";
			// 
			// groupBoxBounding
			// 
			this.groupBoxBounding.Controls.Add(this.txtEastLongitude);
			this.groupBoxBounding.Controls.Add(this.label4);
			this.groupBoxBounding.Controls.Add(this.txtWestLongitude);
			this.groupBoxBounding.Controls.Add(this.label5);
			this.groupBoxBounding.Controls.Add(this.txtLowerLatitude);
			this.groupBoxBounding.Controls.Add(this.label3);
			this.groupBoxBounding.Controls.Add(this.txtUpperLatitude);
			this.groupBoxBounding.Controls.Add(this.label2);
			this.groupBoxBounding.Location = new System.Drawing.Point(22, 229);
			this.groupBoxBounding.Name = "groupBoxBounding";
			this.groupBoxBounding.Size = new System.Drawing.Size(448, 123);
			this.groupBoxBounding.TabIndex = 4;
			this.groupBoxBounding.TabStop = false;
			this.groupBoxBounding.Text = "&Bounding Box (Decimal values)";
			// 
			// txtEastLongitude
			// 
			this.txtEastLongitude.Location = new System.Drawing.Point(337, 56);
			this.txtEastLongitude.Name = "txtEastLongitude";
			this.txtEastLongitude.Size = new System.Drawing.Size(100, 20);
			this.txtEastLongitude.TabIndex = 5;
			this.txtEastLongitude.Text = "180.0";
			this.txtEastLongitude.TextChanged += new System.EventHandler(this.LongitudeChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(255, 59);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(81, 13);
			this.label4.TabIndex = 4;
			this.label4.Text = "East Longitude:";
			// 
			// txtWestLongitude
			// 
			this.txtWestLongitude.Location = new System.Drawing.Point(99, 56);
			this.txtWestLongitude.Name = "txtWestLongitude";
			this.txtWestLongitude.Size = new System.Drawing.Size(100, 20);
			this.txtWestLongitude.TabIndex = 3;
			this.txtWestLongitude.Text = "-180.0";
			this.txtWestLongitude.TextChanged += new System.EventHandler(this.LongitudeChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(13, 59);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(85, 13);
			this.label5.TabIndex = 2;
			this.label5.Text = "West Longitude:";
			// 
			// txtLowerLatitude
			// 
			this.txtLowerLatitude.Location = new System.Drawing.Point(206, 87);
			this.txtLowerLatitude.Name = "txtLowerLatitude";
			this.txtLowerLatitude.Size = new System.Drawing.Size(100, 20);
			this.txtLowerLatitude.TabIndex = 7;
			this.txtLowerLatitude.Text = "-90.0";
			this.txtLowerLatitude.TextChanged += new System.EventHandler(this.LatitudeChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(120, 90);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(79, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "South Latitude:";
			// 
			// txtUpperLatitude
			// 
			this.txtUpperLatitude.Location = new System.Drawing.Point(206, 24);
			this.txtUpperLatitude.Name = "txtUpperLatitude";
			this.txtUpperLatitude.Size = new System.Drawing.Size(100, 20);
			this.txtUpperLatitude.TabIndex = 1;
			this.txtUpperLatitude.Text = "90.0";
			this.txtUpperLatitude.TextChanged += new System.EventHandler(this.LatitudeChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(120, 27);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "North Latitude:";
			// 
			// groupBoxVectors
			// 
			this.groupBoxVectors.Controls.Add(this.groupBox4);
			this.groupBoxVectors.Controls.Add(this.chkUTX);
			this.groupBoxVectors.Controls.Add(this.chkHPX);
			this.groupBoxVectors.Controls.Add(this.chkHGX);
			this.groupBoxVectors.Controls.Add(this.chkEXX);
			this.groupBoxVectors.Controls.Add(this.chkPKX);
			this.groupBoxVectors.Controls.Add(this.chkRDX);
			this.groupBoxVectors.Controls.Add(this.chkFWX);
			this.groupBoxVectors.Controls.Add(this.chkSTX);
			this.groupBoxVectors.Controls.Add(this.chkFLX);
			this.groupBoxVectors.Controls.Add(this.chkHLX);
			this.groupBoxVectors.Controls.Add(this.chkRRX);
			this.groupBoxVectors.Location = new System.Drawing.Point(22, 63);
			this.groupBoxVectors.Name = "groupBoxVectors";
			this.groupBoxVectors.Size = new System.Drawing.Size(448, 154);
			this.groupBoxVectors.TabIndex = 3;
			this.groupBoxVectors.TabStop = false;
			this.groupBoxVectors.Text = "&Vectors to extract";
			// 
			// chkUTX
			// 
			this.chkUTX.AutoSize = true;
			this.chkUTX.Location = new System.Drawing.Point(283, 121);
			this.chkUTX.Name = "chkUTX";
			this.chkUTX.Size = new System.Drawing.Size(90, 17);
			this.chkUTX.TabIndex = 11;
			this.chkUTX.Text = "Utilities (UTX)";
			this.chkUTX.UseVisualStyleBackColor = true;
			this.chkUTX.CheckedChanged += new System.EventHandler(this.chkUTX_CheckedChanged);
			// 
			// chkHPX
			// 
			this.chkHPX.AutoSize = true;
			this.chkHPX.Location = new System.Drawing.Point(146, 90);
			this.chkHPX.Name = "chkHPX";
			this.chkHPX.Size = new System.Drawing.Size(128, 17);
			this.chkHPX.TabIndex = 6;
			this.chkHPX.Text = "HydroPolygons (HPX)";
			this.chkHPX.UseVisualStyleBackColor = true;
			this.chkHPX.CheckedChanged += new System.EventHandler(this.chkHPX_CheckedChanged);
			// 
			// chkHGX
			// 
			this.chkHGX.AutoSize = true;
			this.chkHGX.Location = new System.Drawing.Point(283, 28);
			this.chkHGX.Name = "chkHGX";
			this.chkHGX.Size = new System.Drawing.Size(154, 17);
			this.chkHGX.TabIndex = 8;
			this.chkHGX.Text = "GPS HydroPolygons (HGX)";
			this.chkHGX.UseVisualStyleBackColor = true;
			this.chkHGX.CheckedChanged += new System.EventHandler(this.chkHGX_CheckedChanged);
			// 
			// chkEXX
			// 
			this.chkEXX.AutoSize = true;
			this.chkEXX.Location = new System.Drawing.Point(283, 90);
			this.chkEXX.Name = "chkEXX";
			this.chkEXX.Size = new System.Drawing.Size(106, 17);
			this.chkEXX.TabIndex = 10;
			this.chkEXX.Text = "Exclusions (EXX)";
			this.chkEXX.UseVisualStyleBackColor = true;
			this.chkEXX.CheckedChanged += new System.EventHandler(this.chkEXX_CheckedChanged);
			// 
			// chkPKX
			// 
			this.chkPKX.AutoSize = true;
			this.chkPKX.Location = new System.Drawing.Point(18, 59);
			this.chkPKX.Name = "chkPKX";
			this.chkPKX.Size = new System.Drawing.Size(83, 17);
			this.chkPKX.TabIndex = 1;
			this.chkPKX.Text = "Parks (PKX)";
			this.chkPKX.UseVisualStyleBackColor = true;
			this.chkPKX.CheckedChanged += new System.EventHandler(this.chkPKX_CheckedChanged);
			// 
			// chkRDX
			// 
			this.chkRDX.AutoSize = true;
			this.chkRDX.Location = new System.Drawing.Point(18, 121);
			this.chkRDX.Name = "chkRDX";
			this.chkRDX.Size = new System.Drawing.Size(89, 17);
			this.chkRDX.TabIndex = 3;
			this.chkRDX.Text = "Roads (RDX)";
			this.chkRDX.UseVisualStyleBackColor = true;
			this.chkRDX.CheckedChanged += new System.EventHandler(this.chkRDX_CheckedChanged);
			// 
			// chkFWX
			// 
			this.chkFWX.AutoSize = true;
			this.chkFWX.Location = new System.Drawing.Point(146, 28);
			this.chkFWX.Name = "chkFWX";
			this.chkFWX.Size = new System.Drawing.Size(104, 17);
			this.chkFWX.TabIndex = 4;
			this.chkFWX.Text = "Freeways (FWX)";
			this.chkFWX.UseVisualStyleBackColor = true;
			this.chkFWX.CheckedChanged += new System.EventHandler(this.chkFWX_CheckedChanged);
			// 
			// chkSTX
			// 
			this.chkSTX.AutoSize = true;
			this.chkSTX.Location = new System.Drawing.Point(146, 121);
			this.chkSTX.Name = "chkSTX";
			this.chkSTX.Size = new System.Drawing.Size(94, 17);
			this.chkSTX.TabIndex = 7;
			this.chkSTX.Text = "Streams (STX)";
			this.chkSTX.UseVisualStyleBackColor = true;
			this.chkSTX.CheckedChanged += new System.EventHandler(this.chkSTX_CheckedChanged);
			// 
			// chkFLX
			// 
			this.chkFLX.AutoSize = true;
			this.chkFLX.Location = new System.Drawing.Point(18, 90);
			this.chkFLX.Name = "chkFLX";
			this.chkFLX.Size = new System.Drawing.Size(120, 17);
			this.chkFLX.TabIndex = 2;
			this.chkFLX.Text = "AirportBounds (FLX)";
			this.chkFLX.UseVisualStyleBackColor = true;
			this.chkFLX.CheckedChanged += new System.EventHandler(this.chkFLX_CheckedChanged);
			// 
			// chkAllFilter
			// 
			this.chkAllFilter.AutoSize = true;
			this.chkAllFilter.Checked = true;
			this.chkAllFilter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAllFilter.Location = new System.Drawing.Point(6, 11);
			this.chkAllFilter.Name = "chkAllFilter";
			this.chkAllFilter.Size = new System.Drawing.Size(37, 17);
			this.chkAllFilter.TabIndex = 0;
			this.chkAllFilter.Text = "All";
			this.chkAllFilter.UseVisualStyleBackColor = true;
			this.chkAllFilter.CheckedChanged += new System.EventHandler(this.chkAllFilter_CheckedChanged);
			// 
			// chkHLX
			// 
			this.chkHLX.AutoSize = true;
			this.chkHLX.Location = new System.Drawing.Point(283, 59);
			this.chkHLX.Name = "chkHLX";
			this.chkHLX.Size = new System.Drawing.Size(109, 17);
			this.chkHLX.TabIndex = 9;
			this.chkHLX.Text = "ShoreLines (HLX)";
			this.chkHLX.UseVisualStyleBackColor = true;
			this.chkHLX.CheckedChanged += new System.EventHandler(this.chkHLX_CheckedChanged);
			// 
			// chkRRX
			// 
			this.chkRRX.AutoSize = true;
			this.chkRRX.Location = new System.Drawing.Point(146, 59);
			this.chkRRX.Name = "chkRRX";
			this.chkRRX.Size = new System.Drawing.Size(100, 17);
			this.chkRRX.TabIndex = 5;
			this.chkRRX.Text = "Railways (RRX)";
			this.chkRRX.UseVisualStyleBackColor = true;
			this.chkRRX.CheckedChanged += new System.EventHandler(this.chkRRX_CheckedChanged);
			// 
			// btnBrowseInput
			// 
			this.btnBrowseInput.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBrowseInput.Location = new System.Drawing.Point(439, 22);
			this.btnBrowseInput.Name = "btnBrowseInput";
			this.btnBrowseInput.Size = new System.Drawing.Size(41, 23);
			this.btnBrowseInput.TabIndex = 2;
			this.btnBrowseInput.Text = "...";
			this.btnBrowseInput.UseVisualStyleBackColor = true;
			this.btnBrowseInput.Click += new System.EventHandler(this.btnBrowseInput_Click);
			// 
			// txtInputBgl
			// 
			this.txtInputBgl.Location = new System.Drawing.Point(99, 24);
			this.txtInputBgl.Name = "txtInputBgl";
			this.txtInputBgl.Size = new System.Drawing.Size(334, 20);
			this.txtInputBgl.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(77, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "&Input BGL File:";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.chkCreateSubFolder);
			this.groupBox2.Controls.Add(this.txtBlnSeparator);
			this.groupBox2.Controls.Add(this.lblBlnSeparator);
			this.groupBox2.Controls.Add(this.btnBrowseOutputPath);
			this.groupBox2.Controls.Add(this.txtOutputPath);
			this.groupBox2.Controls.Add(this.lblOutput);
			this.groupBox2.Controls.Add(this.groupBox3);
			this.groupBox2.Location = new System.Drawing.Point(526, 28);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(556, 169);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Output";
			// 
			// chkCreateSubFolder
			// 
			this.chkCreateSubFolder.AutoSize = true;
			this.chkCreateSubFolder.Location = new System.Drawing.Point(381, 89);
			this.chkCreateSubFolder.Name = "chkCreateSubFolder";
			this.chkCreateSubFolder.Size = new System.Drawing.Size(108, 17);
			this.chkCreateSubFolder.TabIndex = 6;
			this.chkCreateSubFolder.Text = "Create SubFolder";
			this.chkCreateSubFolder.UseVisualStyleBackColor = true;
			// 
			// txtBlnSeparator
			// 
			this.txtBlnSeparator.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBlnSeparator.Location = new System.Drawing.Point(461, 88);
			this.txtBlnSeparator.MaxLength = 1;
			this.txtBlnSeparator.Name = "txtBlnSeparator";
			this.txtBlnSeparator.Size = new System.Drawing.Size(18, 20);
			this.txtBlnSeparator.TabIndex = 5;
			this.txtBlnSeparator.Text = ",";
			this.txtBlnSeparator.Visible = false;
			this.txtBlnSeparator.TextChanged += new System.EventHandler(this.txtBlnSeparator_TextChanged);
			// 
			// lblBlnSeparator
			// 
			this.lblBlnSeparator.AutoSize = true;
			this.lblBlnSeparator.Location = new System.Drawing.Point(378, 91);
			this.lblBlnSeparator.Name = "lblBlnSeparator";
			this.lblBlnSeparator.Size = new System.Drawing.Size(80, 13);
			this.lblBlnSeparator.TabIndex = 4;
			this.lblBlnSeparator.Text = "BLN Separator:";
			this.lblBlnSeparator.Visible = false;
			// 
			// btnBrowseOutputPath
			// 
			this.btnBrowseOutputPath.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBrowseOutputPath.Location = new System.Drawing.Point(447, 18);
			this.btnBrowseOutputPath.Name = "btnBrowseOutputPath";
			this.btnBrowseOutputPath.Size = new System.Drawing.Size(41, 23);
			this.btnBrowseOutputPath.TabIndex = 2;
			this.btnBrowseOutputPath.Text = "...";
			this.btnBrowseOutputPath.UseVisualStyleBackColor = true;
			this.btnBrowseOutputPath.Click += new System.EventHandler(this.btnBrowseOutputPath_Click);
			// 
			// txtOutputPath
			// 
			this.txtOutputPath.Location = new System.Drawing.Point(92, 20);
			this.txtOutputPath.Name = "txtOutputPath";
			this.txtOutputPath.Size = new System.Drawing.Size(336, 20);
			this.txtOutputPath.TabIndex = 1;
			// 
			// lblOutput
			// 
			this.lblOutput.AutoSize = true;
			this.lblOutput.Location = new System.Drawing.Point(15, 23);
			this.lblOutput.Name = "lblOutput";
			this.lblOutput.Size = new System.Drawing.Size(74, 13);
			this.lblOutput.TabIndex = 0;
			this.lblOutput.Text = "Output Folder:";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.rdoOsm);
			this.groupBox3.Controls.Add(this.rdoBln);
			this.groupBox3.Controls.Add(this.rdoKmz);
			this.groupBox3.Controls.Add(this.rdoXml);
			this.groupBox3.Controls.Add(this.rdoKlm);
			this.groupBox3.Controls.Add(this.rdoEsri);
			this.groupBox3.Location = new System.Drawing.Point(18, 62);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(354, 94);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Output Format";
			// 
			// rdoBln
			// 
			this.rdoBln.AutoSize = true;
			this.rdoBln.Location = new System.Drawing.Point(215, 28);
			this.rdoBln.Name = "rdoBln";
			this.rdoBln.Size = new System.Drawing.Size(46, 17);
			this.rdoBln.TabIndex = 4;
			this.rdoBln.Text = "BLN";
			this.rdoBln.UseVisualStyleBackColor = true;
			this.rdoBln.CheckedChanged += new System.EventHandler(this.rdoBln_CheckedChanged);
			// 
			// rdoKmz
			// 
			this.rdoKmz.AutoSize = true;
			this.rdoKmz.Location = new System.Drawing.Point(133, 61);
			this.rdoKmz.Name = "rdoKmz";
			this.rdoKmz.Size = new System.Drawing.Size(48, 17);
			this.rdoKmz.TabIndex = 3;
			this.rdoKmz.Text = "KMZ";
			this.rdoKmz.UseVisualStyleBackColor = true;
			// 
			// rdoXml
			// 
			this.rdoXml.AutoSize = true;
			this.rdoXml.Location = new System.Drawing.Point(18, 61);
			this.rdoXml.Name = "rdoXml";
			this.rdoXml.Size = new System.Drawing.Size(47, 17);
			this.rdoXml.TabIndex = 1;
			this.rdoXml.Text = "XML";
			this.rdoXml.UseVisualStyleBackColor = true;
			// 
			// rdoKlm
			// 
			this.rdoKlm.AutoSize = true;
			this.rdoKlm.Location = new System.Drawing.Point(134, 28);
			this.rdoKlm.Name = "rdoKlm";
			this.rdoKlm.Size = new System.Drawing.Size(47, 17);
			this.rdoKlm.TabIndex = 2;
			this.rdoKlm.Text = "KLM";
			this.rdoKlm.UseVisualStyleBackColor = true;
			// 
			// rdoEsri
			// 
			this.rdoEsri.AutoSize = true;
			this.rdoEsri.Checked = true;
			this.rdoEsri.Location = new System.Drawing.Point(18, 28);
			this.rdoEsri.Name = "rdoEsri";
			this.rdoEsri.Size = new System.Drawing.Size(89, 17);
			this.rdoEsri.TabIndex = 0;
			this.rdoEsri.TabStop = true;
			this.rdoEsri.Text = "ESRI Shapes";
			this.rdoEsri.UseVisualStyleBackColor = true;
			this.rdoEsri.CheckedChanged += new System.EventHandler(this.rdoEsri_CheckedChanged);
			// 
			// btnGo
			// 
			this.btnGo.Enabled = false;
			this.btnGo.Location = new System.Drawing.Point(764, 206);
			this.btnGo.Name = "btnGo";
			this.btnGo.Size = new System.Drawing.Size(75, 23);
			this.btnGo.TabIndex = 3;
			this.btnGo.Text = "Extract";
			this.btnGo.UseVisualStyleBackColor = true;
			this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
			// 
			// lbStatus
			// 
			this.lbStatus.BackColor = System.Drawing.SystemColors.Info;
			this.lbStatus.FormattingEnabled = true;
			this.lbStatus.HorizontalScrollbar = true;
			this.lbStatus.Location = new System.Drawing.Point(526, 241);
			this.lbStatus.Name = "lbStatus";
			this.lbStatus.Size = new System.Drawing.Size(556, 147);
			this.lbStatus.TabIndex = 4;
			// 
			// rdoOsm
			// 
			this.rdoOsm.AutoSize = true;
			this.rdoOsm.Location = new System.Drawing.Point(215, 61);
			this.rdoOsm.Name = "rdoOsm";
			this.rdoOsm.Size = new System.Drawing.Size(49, 17);
			this.rdoOsm.TabIndex = 5;
			this.rdoOsm.Text = "OSM";
			this.rdoOsm.UseVisualStyleBackColor = true;
			// 
			// chkNoFilter
			// 
			this.chkNoFilter.AutoSize = true;
			this.chkNoFilter.Location = new System.Drawing.Point(45, 11);
			this.chkNoFilter.Name = "chkNoFilter";
			this.chkNoFilter.Size = new System.Drawing.Size(52, 17);
			this.chkNoFilter.TabIndex = 12;
			this.chkNoFilter.Text = "None";
			this.chkNoFilter.UseVisualStyleBackColor = true;
			this.chkNoFilter.CheckedChanged += new System.EventHandler(this.chkNoFilter_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.BackColor = System.Drawing.SystemColors.ControlLight;
			this.groupBox4.Controls.Add(this.chkAllFilter);
			this.groupBox4.Controls.Add(this.chkNoFilter);
			this.groupBox4.Location = new System.Drawing.Point(17, 18);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(103, 33);
			this.groupBox4.TabIndex = 13;
			this.groupBox4.TabStop = false;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1095, 406);
			this.Controls.Add(this.lbStatus);
			this.Controls.Add(this.btnGo);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MainForm";
			this.Text = "Cvx Extractor";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBoxBounding.ResumeLayout(false);
			this.groupBoxBounding.PerformLayout();
			this.groupBoxVectors.ResumeLayout(false);
			this.groupBoxVectors.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileMenu;
		private System.Windows.Forms.ToolStripMenuItem openFileMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBoxBounding;
		private System.Windows.Forms.TextBox txtEastLongitude;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtWestLongitude;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtLowerLatitude;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtUpperLatitude;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBoxVectors;
		private System.Windows.Forms.CheckBox chkUTX;
		private System.Windows.Forms.CheckBox chkHPX;
		private System.Windows.Forms.CheckBox chkHGX;
		private System.Windows.Forms.CheckBox chkEXX;
		private System.Windows.Forms.CheckBox chkPKX;
		private System.Windows.Forms.CheckBox chkRDX;
		private System.Windows.Forms.CheckBox chkFWX;
		private System.Windows.Forms.CheckBox chkSTX;
		private System.Windows.Forms.CheckBox chkFLX;
		private System.Windows.Forms.CheckBox chkAllFilter;
		private System.Windows.Forms.CheckBox chkHLX;
		private System.Windows.Forms.CheckBox chkRRX;
		private System.Windows.Forms.Button btnBrowseInput;
		private System.Windows.Forms.TextBox txtInputBgl;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnBrowseOutputPath;
		private System.Windows.Forms.TextBox txtOutputPath;
		private System.Windows.Forms.Label lblOutput;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton rdoBln;
		private System.Windows.Forms.RadioButton rdoKmz;
		private System.Windows.Forms.RadioButton rdoXml;
		private System.Windows.Forms.RadioButton rdoKlm;
		private System.Windows.Forms.RadioButton rdoEsri;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.Button btnGo;
		private System.Windows.Forms.ListBox lbStatus;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.TextBox txtBlnSeparator;
		private System.Windows.Forms.Label lblBlnSeparator;
		private System.Windows.Forms.CheckBox chkCreateSubFolder;
		private System.Windows.Forms.RadioButton rdoOsm;
		private System.Windows.Forms.CheckBox chkNoFilter;
		private System.Windows.Forms.GroupBox groupBox4;
	}
}
