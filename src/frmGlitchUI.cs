/*
 * A Windows Forms front end that gathers settings for an external glitch.exe, runs it as a child
 * process and plays the wave file it reports. One GlitchSettings object holds the current
 * settings; each slider, mask box and up-down control writes into it on change, and UpdateControls
 * pushes it back onto those controls when a preset is picked. A run builds command-line switches
 * straight from the controls, writes glitch.cfg from a template with the effect values filled in,
 * then starts ProcessCaller and streams its output lines into tbOutput. When the run ends, the
 * last "Saved: " line in that output names the file to play. Presets are read from Presets.bin on
 * Load and written back on close.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace glitchUI
{
	public class frmGlitchUI : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created anew for each run in btnRun_Click and kept so a second click on the same button
		/// can cancel it. It stays null until the first run.
		/// </summary>
		private ProcessCaller _processCaller=null;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.TextBox tbFile;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TrackBar tbrSlices;
		private System.Windows.Forms.CheckBox cbSeparateSlices;
		private System.Windows.Forms.Label lblSlices;
		private System.Windows.Forms.Button btnRun;
		private System.Windows.Forms.TextBox tbOutput;
		private System.Windows.Forms.Button btnPlay;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Label lblWetDry;
		private System.Windows.Forms.TrackBar tbrWetDry;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblfx_reverse;
		private System.Windows.Forms.TrackBar tbrfx_reverse;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblfx_bit_crush;
		private System.Windows.Forms.TrackBar tbrfx_bit_crush;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnStopOrg;
		private System.Windows.Forms.Button btnPlayOrg;
		private System.Windows.Forms.Label lblfx_flanger;
		private System.Windows.Forms.TrackBar tbrfx_flanger;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblfx_time_stretch;
		private System.Windows.Forms.TrackBar tbrfx_time_stretch;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblfx_sub_reverse;
		private System.Windows.Forms.TrackBar tbrfx_sub_reverse;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lblfx_retrigger;
		private System.Windows.Forms.TrackBar tbrfx_retrigger;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lblfx_retrigger_slide;
		private System.Windows.Forms.TrackBar tbrfx_retrigger_slide;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label lblfx_echo;
		private System.Windows.Forms.TrackBar tbrfx_echo;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label lblfx_pitch_down;
		private System.Windows.Forms.TrackBar tbrfx_pitch_down;
		private System.Windows.Forms.Label lblfx_triplet;
		private System.Windows.Forms.TrackBar tbrfx_triplet;
		private System.Windows.Forms.Label lblfx_bit_crush_slide;
		private System.Windows.Forms.TrackBar tbrfx_bit_crush_slide;
		private System.Windows.Forms.Label lblfx_subdivide_retrigger;
		private System.Windows.Forms.TrackBar tbrfx_subdivide_retrigger;
		private System.Windows.Forms.Label lblfx_subdivide;
		private System.Windows.Forms.TrackBar tbrfx_subdivide;
		private System.Windows.Forms.Label lblfx_fucked_pitch;
		private System.Windows.Forms.TrackBar tbrfx_fucked_pitch;
		private System.Windows.Forms.Label lblfx_overdrive;
		private System.Windows.Forms.TrackBar tbrfx_overdrive;
		private System.Windows.Forms.Label lblfx_amplitude_modulation;
		private System.Windows.Forms.TrackBar tbrfx_amplitude_modulation;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label lblfx_fucked_modulation;
		private System.Windows.Forms.TrackBar tbrfx_fucked_modulation;
		private System.Windows.Forms.Button btnAllOff;
		private System.Windows.Forms.Button btnAllOn;
		private System.Windows.Forms.Button btnRandom;
		private System.Windows.Forms.Button btnAbout;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbPatternMask;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox tbEffectPatternMask;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.NumericUpDown nudIterations;
		private System.Windows.Forms.CheckBox cbSeparateIterations;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.NumericUpDown nudProgMul;
		private System.Windows.Forms.CheckBox cbAutoPlay;
		private System.Windows.Forms.ComboBox cmbPresets;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Button btnSavePreset;
		private System.Windows.Forms.Button btnDeletePreset;
		/// <summary>
		/// Text of glitch.cfg.tmpl, read once on Load. RenderConfig substitutes into a copy of it,
		/// so the template stays intact for every later run.
		/// </summary>
		private string _configTemplate=string.Empty;
		/// <summary>
		/// Path taken from the process output by processCompletedOrCanceled. It stays empty until a
		/// run reports "Saved: ", and PlayFile does nothing for an empty path.
		/// </summary>
		private string _lastRenderedFile=string.Empty;
		/// <summary>
		/// Directory of the running executable, set on Load. The template, glitch.cfg, Presets.bin
		/// and glitch.exe paths are all built from it.
		/// </summary>
		private string _appDir=string.Empty;
		/// <summary>
		/// Live settings that the control handlers write into. A selected preset replaces it with a
		/// clone, so later edits never change the stored preset.
		/// </summary>
		private GlitchSettings _glitchSettings=new GlitchSettings();
		/// <summary>
		/// Preset list whose order must match cmbPresets.Items, because the combo's SelectedIndex
		/// is used directly as an index into it. Load replaces it with the deserialized list when
		/// Presets.bin exists.
		/// </summary>
		private GlitchSettingsCollection _glitchSettingsCollection=new GlitchSettingsCollection();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Decides what btnRun does: false starts a run, true cancels one. It is set true just
		/// before the process starts and cleared by the cancel branch or by
		/// processCompletedOrCanceled.
		/// </summary>
		private bool _isRunning=false;

		public frmGlitchUI()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmGlitchUI));
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.tbFile = new System.Windows.Forms.TextBox();
			this.lblFile = new System.Windows.Forms.Label();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.tbrSlices = new System.Windows.Forms.TrackBar();
			this.lblSlices = new System.Windows.Forms.Label();
			this.cbSeparateSlices = new System.Windows.Forms.CheckBox();
			this.btnRun = new System.Windows.Forms.Button();
			this.tbOutput = new System.Windows.Forms.TextBox();
			this.btnPlay = new System.Windows.Forms.Button();
			this.btnStop = new System.Windows.Forms.Button();
			this.lblWetDry = new System.Windows.Forms.Label();
			this.tbrWetDry = new System.Windows.Forms.TrackBar();
			this.label3 = new System.Windows.Forms.Label();
			this.lblfx_reverse = new System.Windows.Forms.Label();
			this.tbrfx_reverse = new System.Windows.Forms.TrackBar();
			this.label4 = new System.Windows.Forms.Label();
			this.lblfx_bit_crush = new System.Windows.Forms.Label();
			this.tbrfx_bit_crush = new System.Windows.Forms.TrackBar();
			this.label5 = new System.Windows.Forms.Label();
			this.btnStopOrg = new System.Windows.Forms.Button();
			this.btnPlayOrg = new System.Windows.Forms.Button();
			this.lblfx_flanger = new System.Windows.Forms.Label();
			this.tbrfx_flanger = new System.Windows.Forms.TrackBar();
			this.label6 = new System.Windows.Forms.Label();
			this.lblfx_time_stretch = new System.Windows.Forms.Label();
			this.tbrfx_time_stretch = new System.Windows.Forms.TrackBar();
			this.label7 = new System.Windows.Forms.Label();
			this.lblfx_sub_reverse = new System.Windows.Forms.Label();
			this.tbrfx_sub_reverse = new System.Windows.Forms.TrackBar();
			this.label8 = new System.Windows.Forms.Label();
			this.lblfx_retrigger = new System.Windows.Forms.Label();
			this.tbrfx_retrigger = new System.Windows.Forms.TrackBar();
			this.label9 = new System.Windows.Forms.Label();
			this.lblfx_retrigger_slide = new System.Windows.Forms.Label();
			this.tbrfx_retrigger_slide = new System.Windows.Forms.TrackBar();
			this.label10 = new System.Windows.Forms.Label();
			this.lblfx_echo = new System.Windows.Forms.Label();
			this.tbrfx_echo = new System.Windows.Forms.TrackBar();
			this.label11 = new System.Windows.Forms.Label();
			this.lblfx_amplitude_modulation = new System.Windows.Forms.Label();
			this.tbrfx_amplitude_modulation = new System.Windows.Forms.TrackBar();
			this.label12 = new System.Windows.Forms.Label();
			this.lblfx_overdrive = new System.Windows.Forms.Label();
			this.tbrfx_overdrive = new System.Windows.Forms.TrackBar();
			this.label14 = new System.Windows.Forms.Label();
			this.lblfx_fucked_pitch = new System.Windows.Forms.Label();
			this.tbrfx_fucked_pitch = new System.Windows.Forms.TrackBar();
			this.label16 = new System.Windows.Forms.Label();
			this.lblfx_subdivide = new System.Windows.Forms.Label();
			this.tbrfx_subdivide = new System.Windows.Forms.TrackBar();
			this.label18 = new System.Windows.Forms.Label();
			this.lblfx_subdivide_retrigger = new System.Windows.Forms.Label();
			this.tbrfx_subdivide_retrigger = new System.Windows.Forms.TrackBar();
			this.label20 = new System.Windows.Forms.Label();
			this.lblfx_bit_crush_slide = new System.Windows.Forms.Label();
			this.tbrfx_bit_crush_slide = new System.Windows.Forms.TrackBar();
			this.label22 = new System.Windows.Forms.Label();
			this.lblfx_triplet = new System.Windows.Forms.Label();
			this.tbrfx_triplet = new System.Windows.Forms.TrackBar();
			this.label24 = new System.Windows.Forms.Label();
			this.lblfx_pitch_down = new System.Windows.Forms.Label();
			this.tbrfx_pitch_down = new System.Windows.Forms.TrackBar();
			this.label26 = new System.Windows.Forms.Label();
			this.lblfx_fucked_modulation = new System.Windows.Forms.Label();
			this.tbrfx_fucked_modulation = new System.Windows.Forms.TrackBar();
			this.label13 = new System.Windows.Forms.Label();
			this.btnAllOff = new System.Windows.Forms.Button();
			this.btnAllOn = new System.Windows.Forms.Button();
			this.btnRandom = new System.Windows.Forms.Button();
			this.btnAbout = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.tbPatternMask = new System.Windows.Forms.TextBox();
			this.tbEffectPatternMask = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.nudIterations = new System.Windows.Forms.NumericUpDown();
			this.cbSeparateIterations = new System.Windows.Forms.CheckBox();
			this.nudProgMul = new System.Windows.Forms.NumericUpDown();
			this.label19 = new System.Windows.Forms.Label();
			this.cbAutoPlay = new System.Windows.Forms.CheckBox();
			this.cmbPresets = new System.Windows.Forms.ComboBox();
			this.label21 = new System.Windows.Forms.Label();
			this.btnSavePreset = new System.Windows.Forms.Button();
			this.btnDeletePreset = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.tbrSlices)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrWetDry)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_reverse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_bit_crush)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_flanger)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_time_stretch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_sub_reverse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_retrigger)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_retrigger_slide)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_echo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_amplitude_modulation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_overdrive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_fucked_pitch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_subdivide)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_subdivide_retrigger)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_bit_crush_slide)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_triplet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_pitch_down)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_fucked_modulation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIterations)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudProgMul)).BeginInit();
			this.SuspendLayout();
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "*.wav";
			this.openFileDialog1.Filter = "Wave Files (*.wav) | *.wav|All Files (*.*)| *.*";
			// 
			// tbFile
			// 
			this.tbFile.Location = new System.Drawing.Point(72, 8);
			this.tbFile.Name = "tbFile";
			this.tbFile.Size = new System.Drawing.Size(416, 20);
			this.tbFile.TabIndex = 0;
			this.tbFile.Text = "";
			// 
			// lblFile
			// 
			this.lblFile.BackColor = System.Drawing.SystemColors.Control;
			this.lblFile.Location = new System.Drawing.Point(8, 8);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(56, 16);
			this.lblFile.TabIndex = 1;
			this.lblFile.Text = "Input File";
			this.lblFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(496, 8);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(56, 23);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "Browse";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.Control;
			this.label1.Location = new System.Drawing.Point(10, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(71, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "Slices/Beats";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbrSlices
			// 
			this.tbrSlices.LargeChange = 1;
			this.tbrSlices.Location = new System.Drawing.Point(24, 96);
			this.tbrSlices.Maximum = 128;
			this.tbrSlices.Minimum = 1;
			this.tbrSlices.Name = "tbrSlices";
			this.tbrSlices.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbrSlices.Size = new System.Drawing.Size(42, 152);
			this.tbrSlices.TabIndex = 4;
			this.tbrSlices.TickFrequency = 8;
			this.tbrSlices.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbrSlices.Value = 16;
			this.tbrSlices.ValueChanged += new System.EventHandler(this.tbrSlices_ValueChanged);
			// 
			// lblSlices
			// 
			this.lblSlices.BackColor = System.Drawing.SystemColors.Control;
			this.lblSlices.Location = new System.Drawing.Point(29, 248);
			this.lblSlices.Name = "lblSlices";
			this.lblSlices.Size = new System.Drawing.Size(32, 16);
			this.lblSlices.TabIndex = 5;
			this.lblSlices.Text = "0";
			this.lblSlices.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// cbSeparateSlices
			// 
			this.cbSeparateSlices.Location = new System.Drawing.Point(432, 472);
			this.cbSeparateSlices.Name = "cbSeparateSlices";
			this.cbSeparateSlices.Size = new System.Drawing.Size(184, 24);
			this.cbSeparateSlices.TabIndex = 6;
			this.cbSeparateSlices.Text = "Enable Saving of Each Slice";
			// 
			// btnRun
			// 
			this.btnRun.Location = new System.Drawing.Point(432, 552);
			this.btnRun.Name = "btnRun";
			this.btnRun.Size = new System.Drawing.Size(72, 23);
			this.btnRun.TabIndex = 8;
			this.btnRun.Text = "Run glitch";
			this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
			// 
			// tbOutput
			// 
			this.tbOutput.BackColor = System.Drawing.Color.Black;
			this.tbOutput.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tbOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbOutput.ForeColor = System.Drawing.Color.Silver;
			this.tbOutput.Location = new System.Drawing.Point(0, 583);
			this.tbOutput.MaxLength = 32000;
			this.tbOutput.Multiline = true;
			this.tbOutput.Name = "tbOutput";
			this.tbOutput.ReadOnly = true;
			this.tbOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbOutput.Size = new System.Drawing.Size(690, 160);
			this.tbOutput.TabIndex = 9;
			this.tbOutput.Text = "";
			this.tbOutput.WordWrap = false;
			// 
			// btnPlay
			// 
			this.btnPlay.Location = new System.Drawing.Point(512, 552);
			this.btnPlay.Name = "btnPlay";
			this.btnPlay.Size = new System.Drawing.Size(48, 23);
			this.btnPlay.TabIndex = 10;
			this.btnPlay.Text = "Play";
			this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
			// 
			// btnStop
			// 
			this.btnStop.Location = new System.Drawing.Point(568, 552);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(48, 23);
			this.btnStop.TabIndex = 11;
			this.btnStop.Text = "Stop";
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// lblWetDry
			// 
			this.lblWetDry.BackColor = System.Drawing.SystemColors.Control;
			this.lblWetDry.Location = new System.Drawing.Point(93, 248);
			this.lblWetDry.Name = "lblWetDry";
			this.lblWetDry.Size = new System.Drawing.Size(32, 16);
			this.lblWetDry.TabIndex = 14;
			this.lblWetDry.Text = "0";
			this.lblWetDry.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbrWetDry
			// 
			this.tbrWetDry.LargeChange = 1;
			this.tbrWetDry.Location = new System.Drawing.Point(88, 96);
			this.tbrWetDry.Maximum = 100;
			this.tbrWetDry.Minimum = 1;
			this.tbrWetDry.Name = "tbrWetDry";
			this.tbrWetDry.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbrWetDry.Size = new System.Drawing.Size(42, 152);
			this.tbrWetDry.TabIndex = 13;
			this.tbrWetDry.TickFrequency = 5;
			this.tbrWetDry.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbrWetDry.Value = 100;
			this.tbrWetDry.ValueChanged += new System.EventHandler(this.tbrWetDry_ValueChanged);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.SystemColors.Control;
			this.label3.Location = new System.Drawing.Point(78, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(63, 16);
			this.label3.TabIndex = 12;
			this.label3.Text = "Wet/Dry";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblfx_reverse
			// 
			this.lblfx_reverse.BackColor = System.Drawing.SystemColors.Control;
			this.lblfx_reverse.Location = new System.Drawing.Point(157, 248);
			this.lblfx_reverse.Name = "lblfx_reverse";
			this.lblfx_reverse.Size = new System.Drawing.Size(32, 16);
			this.lblfx_reverse.TabIndex = 17;
			this.lblfx_reverse.Text = "0";
			this.lblfx_reverse.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbrfx_reverse
			// 
			this.tbrfx_reverse.LargeChange = 1;
			this.tbrfx_reverse.Location = new System.Drawing.Point(152, 96);
			this.tbrfx_reverse.Maximum = 100;
			this.tbrfx_reverse.Name = "tbrfx_reverse";
			this.tbrfx_reverse.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbrfx_reverse.Size = new System.Drawing.Size(42, 152);
			this.tbrfx_reverse.TabIndex = 16;
			this.tbrfx_reverse.TickFrequency = 5;
			this.tbrfx_reverse.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbrfx_reverse.Value = 100;
			this.tbrfx_reverse.ValueChanged += new System.EventHandler(this.tbrfx_reverse_ValueChanged);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.SystemColors.Control;
			this.label4.Location = new System.Drawing.Point(137, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 16);
			this.label4.TabIndex = 15;
			this.label4.Text = "Reverse";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblfx_bit_crush
			// 
			this.lblfx_bit_crush.BackColor = System.Drawing.SystemColors.Control;
			this.lblfx_bit_crush.Location = new System.Drawing.Point(221, 248);
			this.lblfx_bit_crush.Name = "lblfx_bit_crush";
			this.lblfx_bit_crush.Size = new System.Drawing.Size(32, 16);
			this.lblfx_bit_crush.TabIndex = 20;
			this.lblfx_bit_crush.Text = "0";
			this.lblfx_bit_crush.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbrfx_bit_crush
			// 
			this.tbrfx_bit_crush.LargeChange = 1;
			this.tbrfx_bit_crush.Location = new System.Drawing.Point(216, 96);
			this.tbrfx_bit_crush.Maximum = 100;
			this.tbrfx_bit_crush.Name = "tbrfx_bit_crush";
			this.tbrfx_bit_crush.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbrfx_bit_crush.Size = new System.Drawing.Size(42, 152);
			this.tbrfx_bit_crush.TabIndex = 19;
			this.tbrfx_bit_crush.TickFrequency = 5;
			this.tbrfx_bit_crush.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbrfx_bit_crush.Value = 100;
			this.tbrfx_bit_crush.ValueChanged += new System.EventHandler(this.tbrfx_bit_crush_ValueChanged);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.SystemColors.Control;
			this.label5.Location = new System.Drawing.Point(201, 80);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 16);
			this.label5.TabIndex = 18;
			this.label5.Text = "Bit Crush";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnStopOrg
			// 
			this.btnStopOrg.Location = new System.Drawing.Point(624, 8);
			this.btnStopOrg.Name = "btnStopOrg";
			this.btnStopOrg.Size = new System.Drawing.Size(56, 23);
			this.btnStopOrg.TabIndex = 22;
			this.btnStopOrg.Text = "Stop";
			this.btnStopOrg.Click += new System.EventHandler(this.btnStopOrg_Click);
			// 
			// btnPlayOrg
			// 
			this.btnPlayOrg.Location = new System.Drawing.Point(560, 8);
			this.btnPlayOrg.Name = "btnPlayOrg";
			this.btnPlayOrg.Size = new System.Drawing.Size(56, 23);
			this.btnPlayOrg.TabIndex = 21;
			this.btnPlayOrg.Text = "Play";
			this.btnPlayOrg.Click += new System.EventHandler(this.btnPlayOrg_Click);
			// 
			// lblfx_flanger
			// 
			this.lblfx_flanger.BackColor = System.Drawing.SystemColors.Control;
			this.lblfx_flanger.Location = new System.Drawing.Point(285, 248);
			this.lblfx_flanger.Name = "lblfx_flanger";
			this.lblfx_flanger.Size = new System.Drawing.Size(32, 16);
			this.lblfx_flanger.TabIndex = 25;
			this.lblfx_flanger.Text = "0";
			this.lblfx_flanger.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbrfx_flanger
			// 
			this.tbrfx_flanger.LargeChange = 1;
			this.tbrfx_flanger.Location = new System.Drawing.Point(280, 96);
			this.tbrfx_flanger.Maximum = 100;
			this.tbrfx_flanger.Name = "tbrfx_flanger";
			this.tbrfx_flanger.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbrfx_flanger.Size = new System.Drawing.Size(42, 152);
			this.tbrfx_flanger.TabIndex = 24;
			this.tbrfx_flanger.TickFrequency = 5;
			this.tbrfx_flanger.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbrfx_flanger.Value = 100;
			this.tbrfx_flanger.ValueChanged += new System.EventHandler(this.tbrfx_flanger_ValueChanged);
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.SystemColors.Control;
			this.label6.Location = new System.Drawing.Point(265, 80);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 16);
			this.label6.TabIndex = 23;
			this.label6.Text = "Flanger";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblfx_time_stretch
			// 
			this.lblfx_time_stretch.BackColor = System.Drawing.SystemColors.Control;
			this.lblfx_time_stretch.Location = new System.Drawing.Point(349, 248);
			this.lblfx_time_stretch.Name = "lblfx_time_stretch";
			this.lblfx_time_stretch.Size = new System.Drawing.Size(32, 16);
			this.lblfx_time_stretch.TabIndex = 28;
			this.lblfx_time_stretch.Text = "0";
			this.lblfx_time_stretch.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbrfx_time_stretch
			// 
			this.tbrfx_time_stretch.LargeChange = 1;
			this.tbrfx_time_stretch.Location = new System.Drawing.Point(344, 96);
			this.tbrfx_time_stretch.Maximum = 100;
			this.tbrfx_time_stretch.Name = "tbrfx_time_stretch";
			this.tbrfx_time_stretch.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbrfx_time_stretch.Size = new System.Drawing.Size(42, 152);
			this.tbrfx_time_stretch.TabIndex = 27;
			this.tbrfx_time_stretch.TickFrequency = 5;
			this.tbrfx_time_stretch.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbrfx_time_stretch.Value = 100;
			this.tbrfx_time_stretch.ValueChanged += new System.EventHandler(this.tbrfx_time_stretch_ValueChanged);
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.SystemColors.Control;
			this.label7.Location = new System.Drawing.Point(334, 72);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(63, 24);
			this.label7.TabIndex = 26;
			this.label7.Text = "Time Stretch";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblfx_sub_reverse
			// 
			this.lblfx_sub_reverse.BackColor = System.Drawing.SystemColors.Control;
			this.lblfx_sub_reverse.Location = new System.Drawing.Point(413, 248);
			this.lblfx_sub_reverse.Name = "lblfx_sub_reverse";
			this.lblfx_sub_reverse.Size = new System.Drawing.Size(32, 16);
			this.lblfx_sub_reverse.TabIndex = 31;
			this.lblfx_sub_reverse.Text = "0";
			this.lblfx_sub_reverse.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbrfx_sub_reverse
			// 
			this.tbrfx_sub_reverse.LargeChange = 1;
			this.tbrfx_sub_reverse.Location = new System.Drawing.Point(408, 96);
			this.tbrfx_sub_reverse.Maximum = 100;
			this.tbrfx_sub_reverse.Name = "tbrfx_sub_reverse";
			this.tbrfx_sub_reverse.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbrfx_sub_reverse.Size = new System.Drawing.Size(42, 152);
			this.tbrfx_sub_reverse.TabIndex = 30;
			this.tbrfx_sub_reverse.TickFrequency = 5;
			this.tbrfx_sub_reverse.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbrfx_sub_reverse.Value = 100;
			this.tbrfx_sub_reverse.ValueChanged += new System.EventHandler(this.tbrfx_sub_reverse_ValueChanged);
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.SystemColors.Control;
			this.label8.Location = new System.Drawing.Point(393, 80);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(71, 16);
			this.label8.TabIndex = 29;
			this.label8.Text = "Sub Reverse";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblfx_retrigger
			// 
			this.lblfx_retrigger.BackColor = System.Drawing.SystemColors.Control;
			this.lblfx_retrigger.Location = new System.Drawing.Point(477, 248);
			this.lblfx_retrigger.Name = "lblfx_retrigger";
			this.lblfx_retrigger.Size = new System.Drawing.Size(32, 16);
			this.lblfx_retrigger.TabIndex = 34;
			this.lblfx_retrigger.Text = "0";
			this.lblfx_retrigger.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbrfx_retrigger
			// 
			this.tbrfx_retrigger.LargeChange = 1;
			this.tbrfx_retrigger.Location = new System.Drawing.Point(472, 96);
			this.tbrfx_retrigger.Maximum = 100;
			this.tbrfx_retrigger.Name = "tbrfx_retrigger";
			this.tbrfx_retrigger.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbrfx_retrigger.Size = new System.Drawing.Size(42, 152);
			this.tbrfx_retrigger.TabIndex = 33;
			this.tbrfx_retrigger.TickFrequency = 5;
			this.tbrfx_retrigger.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbrfx_retrigger.Value = 100;
			this.tbrfx_retrigger.ValueChanged += new System.EventHandler(this.tbrfx_retrigger_ValueChanged);
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.SystemColors.Control;
			this.label9.Location = new System.Drawing.Point(461, 80);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(64, 16);
			this.label9.TabIndex = 32;
			this.label9.Text = "Retrigger";
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblfx_retrigger_slide
			// 
			this.lblfx_retrigger_slide.BackColor = System.Drawing.SystemColors.Control;
			this.lblfx_retrigger_slide.Location = new System.Drawing.Point(541, 248);
			this.lblfx_retrigger_slide.Name = "lblfx_retrigger_slide";
			this.lblfx_retrigger_slide.Size = new System.Drawing.Size(32, 16);
			this.lblfx_retrigger_slide.TabIndex = 37;
			this.lblfx_retrigger_slide.Text = "0";
			this.lblfx_retrigger_slide.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbrfx_retrigger_slide
			// 
			this.tbrfx_retrigger_slide.LargeChange = 1;
			this.tbrfx_retrigger_slide.Location = new System.Drawing.Point(536, 96);
			this.tbrfx_retrigger_slide.Maximum = 100;
			this.tbrfx_retrigger_slide.Name = "tbrfx_retrigger_slide";
			this.tbrfx_retrigger_slide.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbrfx_retrigger_slide.Size = new System.Drawing.Size(42, 152);
			this.tbrfx_retrigger_slide.TabIndex = 36;
			this.tbrfx_retrigger_slide.TickFrequency = 5;
			this.tbrfx_retrigger_slide.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbrfx_retrigger_slide.Value = 100;
			this.tbrfx_retrigger_slide.ValueChanged += new System.EventHandler(this.tbrfx_retrigger_slide_ValueChanged);
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.SystemColors.Control;
			this.label10.Location = new System.Drawing.Point(518, 80);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(79, 16);
			this.label10.TabIndex = 35;
			this.label10.Text = "Retrigger Slide";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblfx_echo
			// 
			this.lblfx_echo.BackColor = System.Drawing.SystemColors.Control;
			this.lblfx_echo.Location = new System.Drawing.Point(605, 248);
			this.lblfx_echo.Name = "lblfx_echo";
			this.lblfx_echo.Size = new System.Drawing.Size(32, 16);
			this.lblfx_echo.TabIndex = 40;
			this.lblfx_echo.Text = "0";
			this.lblfx_echo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbrfx_echo
			// 
			this.tbrfx_echo.LargeChange = 1;
			this.tbrfx_echo.Location = new System.Drawing.Point(600, 96);
			this.tbrfx_echo.Maximum = 100;
			this.tbrfx_echo.Name = "tbrfx_echo";
			this.tbrfx_echo.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbrfx_echo.Size = new System.Drawing.Size(42, 152);
			this.tbrfx_echo.TabIndex = 39;
			this.tbrfx_echo.TickFrequency = 5;
			this.tbrfx_echo.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbrfx_echo.Value = 100;
			this.tbrfx_echo.ValueChanged += new System.EventHandler(this.tbrfx_echo_ValueChanged);
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.SystemColors.Control;
			this.label11.Location = new System.Drawing.Point(601, 80);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(40, 16);
			this.label11.TabIndex = 38;
			this.label11.Text = "Echo";
			this.label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblfx_amplitude_modulation
			// 
			this.lblfx_amplitude_modulation.BackColor = System.Drawing.SystemColors.Control;
			this.lblfx_amplitude_modulation.Location = new System.Drawing.Point(541, 448);
			this.lblfx_amplitude_modulation.Name = "lblfx_amplitude_modulation";
			this.lblfx_amplitude_modulation.Size = new System.Drawing.Size(32, 16);
			this.lblfx_amplitude_modulation.TabIndex = 64;
			this.lblfx_amplitude_modulation.Text = "0";
			this.lblfx_amplitude_modulation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbrfx_amplitude_modulation
			// 
			this.tbrfx_amplitude_modulation.LargeChange = 1;
			this.tbrfx_amplitude_modulation.Location = new System.Drawing.Point(536, 296);
			this.tbrfx_amplitude_modulation.Maximum = 100;
			this.tbrfx_amplitude_modulation.Name = "tbrfx_amplitude_modulation";
			this.tbrfx_amplitude_modulation.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbrfx_amplitude_modulation.Size = new System.Drawing.Size(42, 152);
			this.tbrfx_amplitude_modulation.TabIndex = 63;
			this.tbrfx_amplitude_modulation.TickFrequency = 5;
			this.tbrfx_amplitude_modulation.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbrfx_amplitude_modulation.Value = 100;
			this.tbrfx_amplitude_modulation.ValueChanged += new System.EventHandler(this.tbrfx_amplitude_modulation_ValueChanged);
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.SystemColors.Control;
			this.label12.Location = new System.Drawing.Point(526, 272);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(63, 24);
			this.label12.TabIndex = 62;
			this.label12.Text = "Amplitude Modulation";
			this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblfx_overdrive
			// 
			this.lblfx_overdrive.BackColor = System.Drawing.SystemColors.Control;
			this.lblfx_overdrive.Location = new System.Drawing.Point(477, 448);
			this.lblfx_overdrive.Name = "lblfx_overdrive";
			this.lblfx_overdrive.Size = new System.Drawing.Size(32, 16);
			this.lblfx_overdrive.TabIndex = 61;
			this.lblfx_overdrive.Text = "0";
			this.lblfx_overdrive.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbrfx_overdrive
			// 
			this.tbrfx_overdrive.LargeChange = 1;
			this.tbrfx_overdrive.Location = new System.Drawing.Point(472, 296);
			this.tbrfx_overdrive.Maximum = 100;
			this.tbrfx_overdrive.Name = "tbrfx_overdrive";
			this.tbrfx_overdrive.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbrfx_overdrive.Size = new System.Drawing.Size(42, 152);
			this.tbrfx_overdrive.TabIndex = 60;
			this.tbrfx_overdrive.TickFrequency = 5;
			this.tbrfx_overdrive.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbrfx_overdrive.Value = 100;
			this.tbrfx_overdrive.ValueChanged += new System.EventHandler(this.tbrfx_overdrive_ValueChanged);
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.SystemColors.Control;
			this.label14.Location = new System.Drawing.Point(465, 280);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(56, 16);
			this.label14.TabIndex = 59;
			this.label14.Text = "Overdrive";
			this.label14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblfx_fucked_pitch
			// 
			this.lblfx_fucked_pitch.BackColor = System.Drawing.SystemColors.Control;
			this.lblfx_fucked_pitch.Location = new System.Drawing.Point(413, 448);
			this.lblfx_fucked_pitch.Name = "lblfx_fucked_pitch";
			this.lblfx_fucked_pitch.Size = new System.Drawing.Size(32, 16);
			this.lblfx_fucked_pitch.TabIndex = 58;
			this.lblfx_fucked_pitch.Text = "0";
			this.lblfx_fucked_pitch.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbrfx_fucked_pitch
			// 
			this.tbrfx_fucked_pitch.LargeChange = 1;
			this.tbrfx_fucked_pitch.Location = new System.Drawing.Point(408, 296);
			this.tbrfx_fucked_pitch.Maximum = 100;
			this.tbrfx_fucked_pitch.Name = "tbrfx_fucked_pitch";
			this.tbrfx_fucked_pitch.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbrfx_fucked_pitch.Size = new System.Drawing.Size(42, 152);
			this.tbrfx_fucked_pitch.TabIndex = 57;
			this.tbrfx_fucked_pitch.TickFrequency = 5;
			this.tbrfx_fucked_pitch.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbrfx_fucked_pitch.Value = 100;
			this.tbrfx_fucked_pitch.ValueChanged += new System.EventHandler(this.tbrfx_fucked_pitch_ValueChanged);
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.SystemColors.Control;
			this.label16.Location = new System.Drawing.Point(397, 272);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(64, 24);
			this.label16.TabIndex = 56;
			this.label16.Text = "@#$%*! Pitch";
			this.label16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblfx_subdivide
			// 
			this.lblfx_subdivide.BackColor = System.Drawing.SystemColors.Control;
			this.lblfx_subdivide.Location = new System.Drawing.Point(349, 448);
			this.lblfx_subdivide.Name = "lblfx_subdivide";
			this.lblfx_subdivide.Size = new System.Drawing.Size(32, 16);
			this.lblfx_subdivide.TabIndex = 55;
			this.lblfx_subdivide.Text = "0";
			this.lblfx_subdivide.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbrfx_subdivide
			// 
			this.tbrfx_subdivide.LargeChange = 1;
			this.tbrfx_subdivide.Location = new System.Drawing.Point(344, 296);
			this.tbrfx_subdivide.Maximum = 100;
			this.tbrfx_subdivide.Name = "tbrfx_subdivide";
			this.tbrfx_subdivide.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbrfx_subdivide.Size = new System.Drawing.Size(42, 152);
			this.tbrfx_subdivide.TabIndex = 54;
			this.tbrfx_subdivide.TickFrequency = 5;
			this.tbrfx_subdivide.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbrfx_subdivide.Value = 100;
			this.tbrfx_subdivide.ValueChanged += new System.EventHandler(this.tbrfx_subdivide_ValueChanged);
			// 
			// label18
			// 
			this.label18.BackColor = System.Drawing.SystemColors.Control;
			this.label18.Location = new System.Drawing.Point(330, 280);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(71, 16);
			this.label18.TabIndex = 53;
			this.label18.Text = "Subdivide";
			this.label18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblfx_subdivide_retrigger
			// 
			this.lblfx_subdivide_retrigger.BackColor = System.Drawing.SystemColors.Control;
			this.lblfx_subdivide_retrigger.Location = new System.Drawing.Point(285, 448);
			this.lblfx_subdivide_retrigger.Name = "lblfx_subdivide_retrigger";
			this.lblfx_subdivide_retrigger.Size = new System.Drawing.Size(32, 16);
			this.lblfx_subdivide_retrigger.TabIndex = 52;
			this.lblfx_subdivide_retrigger.Text = "0";
			this.lblfx_subdivide_retrigger.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbrfx_subdivide_retrigger
			// 
			this.tbrfx_subdivide_retrigger.LargeChange = 1;
			this.tbrfx_subdivide_retrigger.Location = new System.Drawing.Point(280, 296);
			this.tbrfx_subdivide_retrigger.Maximum = 100;
			this.tbrfx_subdivide_retrigger.Name = "tbrfx_subdivide_retrigger";
			this.tbrfx_subdivide_retrigger.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbrfx_subdivide_retrigger.Size = new System.Drawing.Size(42, 152);
			this.tbrfx_subdivide_retrigger.TabIndex = 51;
			this.tbrfx_subdivide_retrigger.TickFrequency = 5;
			this.tbrfx_subdivide_retrigger.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbrfx_subdivide_retrigger.Value = 100;
			this.tbrfx_subdivide_retrigger.ValueChanged += new System.EventHandler(this.tbrfx_subdivide_retrigger_ValueChanged);
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.SystemColors.Control;
			this.label20.Location = new System.Drawing.Point(269, 272);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(64, 24);
			this.label20.TabIndex = 50;
			this.label20.Text = "Subdivide Retrigger";
			this.label20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblfx_bit_crush_slide
			// 
			this.lblfx_bit_crush_slide.BackColor = System.Drawing.SystemColors.Control;
			this.lblfx_bit_crush_slide.Location = new System.Drawing.Point(221, 448);
			this.lblfx_bit_crush_slide.Name = "lblfx_bit_crush_slide";
			this.lblfx_bit_crush_slide.Size = new System.Drawing.Size(32, 16);
			this.lblfx_bit_crush_slide.TabIndex = 49;
			this.lblfx_bit_crush_slide.Text = "0";
			this.lblfx_bit_crush_slide.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbrfx_bit_crush_slide
			// 
			this.tbrfx_bit_crush_slide.LargeChange = 1;
			this.tbrfx_bit_crush_slide.Location = new System.Drawing.Point(216, 296);
			this.tbrfx_bit_crush_slide.Maximum = 100;
			this.tbrfx_bit_crush_slide.Name = "tbrfx_bit_crush_slide";
			this.tbrfx_bit_crush_slide.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbrfx_bit_crush_slide.Size = new System.Drawing.Size(42, 152);
			this.tbrfx_bit_crush_slide.TabIndex = 48;
			this.tbrfx_bit_crush_slide.TickFrequency = 5;
			this.tbrfx_bit_crush_slide.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbrfx_bit_crush_slide.Value = 100;
			this.tbrfx_bit_crush_slide.ValueChanged += new System.EventHandler(this.tbrfx_bit_crush_slide_ValueChanged);
			// 
			// label22
			// 
			this.label22.BackColor = System.Drawing.SystemColors.Control;
			this.label22.Location = new System.Drawing.Point(204, 272);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(67, 24);
			this.label22.TabIndex = 47;
			this.label22.Text = "Bit Crush Slide";
			this.label22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblfx_triplet
			// 
			this.lblfx_triplet.BackColor = System.Drawing.SystemColors.Control;
			this.lblfx_triplet.Location = new System.Drawing.Point(157, 448);
			this.lblfx_triplet.Name = "lblfx_triplet";
			this.lblfx_triplet.Size = new System.Drawing.Size(32, 16);
			this.lblfx_triplet.TabIndex = 46;
			this.lblfx_triplet.Text = "0";
			this.lblfx_triplet.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbrfx_triplet
			// 
			this.tbrfx_triplet.LargeChange = 1;
			this.tbrfx_triplet.Location = new System.Drawing.Point(152, 296);
			this.tbrfx_triplet.Maximum = 100;
			this.tbrfx_triplet.Name = "tbrfx_triplet";
			this.tbrfx_triplet.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbrfx_triplet.Size = new System.Drawing.Size(42, 152);
			this.tbrfx_triplet.TabIndex = 45;
			this.tbrfx_triplet.TickFrequency = 5;
			this.tbrfx_triplet.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbrfx_triplet.Value = 100;
			this.tbrfx_triplet.ValueChanged += new System.EventHandler(this.tbrfx_triplet_ValueChanged);
			// 
			// label24
			// 
			this.label24.BackColor = System.Drawing.SystemColors.Control;
			this.label24.Location = new System.Drawing.Point(153, 280);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(40, 16);
			this.label24.TabIndex = 44;
			this.label24.Text = "Triplet";
			this.label24.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblfx_pitch_down
			// 
			this.lblfx_pitch_down.BackColor = System.Drawing.SystemColors.Control;
			this.lblfx_pitch_down.Location = new System.Drawing.Point(93, 448);
			this.lblfx_pitch_down.Name = "lblfx_pitch_down";
			this.lblfx_pitch_down.Size = new System.Drawing.Size(32, 16);
			this.lblfx_pitch_down.TabIndex = 43;
			this.lblfx_pitch_down.Text = "0";
			this.lblfx_pitch_down.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbrfx_pitch_down
			// 
			this.tbrfx_pitch_down.LargeChange = 1;
			this.tbrfx_pitch_down.Location = new System.Drawing.Point(88, 296);
			this.tbrfx_pitch_down.Maximum = 100;
			this.tbrfx_pitch_down.Name = "tbrfx_pitch_down";
			this.tbrfx_pitch_down.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbrfx_pitch_down.Size = new System.Drawing.Size(42, 152);
			this.tbrfx_pitch_down.TabIndex = 42;
			this.tbrfx_pitch_down.TickFrequency = 5;
			this.tbrfx_pitch_down.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbrfx_pitch_down.Value = 100;
			this.tbrfx_pitch_down.ValueChanged += new System.EventHandler(this.tbrfx_pitch_down_ValueChanged);
			// 
			// label26
			// 
			this.label26.BackColor = System.Drawing.SystemColors.Control;
			this.label26.Location = new System.Drawing.Point(77, 280);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(64, 16);
			this.label26.TabIndex = 41;
			this.label26.Text = "Pitch Down";
			this.label26.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblfx_fucked_modulation
			// 
			this.lblfx_fucked_modulation.BackColor = System.Drawing.SystemColors.Control;
			this.lblfx_fucked_modulation.Location = new System.Drawing.Point(605, 448);
			this.lblfx_fucked_modulation.Name = "lblfx_fucked_modulation";
			this.lblfx_fucked_modulation.Size = new System.Drawing.Size(32, 16);
			this.lblfx_fucked_modulation.TabIndex = 67;
			this.lblfx_fucked_modulation.Text = "0";
			this.lblfx_fucked_modulation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbrfx_fucked_modulation
			// 
			this.tbrfx_fucked_modulation.LargeChange = 1;
			this.tbrfx_fucked_modulation.Location = new System.Drawing.Point(600, 296);
			this.tbrfx_fucked_modulation.Maximum = 100;
			this.tbrfx_fucked_modulation.Name = "tbrfx_fucked_modulation";
			this.tbrfx_fucked_modulation.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbrfx_fucked_modulation.Size = new System.Drawing.Size(42, 152);
			this.tbrfx_fucked_modulation.TabIndex = 66;
			this.tbrfx_fucked_modulation.TickFrequency = 5;
			this.tbrfx_fucked_modulation.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbrfx_fucked_modulation.Value = 100;
			this.tbrfx_fucked_modulation.ValueChanged += new System.EventHandler(this.tbrfx_fucked_modulation_ValueChanged);
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.SystemColors.Control;
			this.label13.Location = new System.Drawing.Point(590, 272);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(63, 24);
			this.label13.TabIndex = 65;
			this.label13.Text = "@#$%*! Modulation";
			this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnAllOff
			// 
			this.btnAllOff.Location = new System.Drawing.Point(16, 304);
			this.btnAllOff.Name = "btnAllOff";
			this.btnAllOff.Size = new System.Drawing.Size(48, 19);
			this.btnAllOff.TabIndex = 68;
			this.btnAllOff.Text = "All Off";
			this.btnAllOff.Click += new System.EventHandler(this.btnAllOff_Click);
			// 
			// btnAllOn
			// 
			this.btnAllOn.Location = new System.Drawing.Point(16, 280);
			this.btnAllOn.Name = "btnAllOn";
			this.btnAllOn.Size = new System.Drawing.Size(48, 19);
			this.btnAllOn.TabIndex = 69;
			this.btnAllOn.Text = "All On";
			this.btnAllOn.Click += new System.EventHandler(this.btnAllOn_Click);
			// 
			// btnRandom
			// 
			this.btnRandom.Location = new System.Drawing.Point(16, 328);
			this.btnRandom.Name = "btnRandom";
			this.btnRandom.Size = new System.Drawing.Size(48, 19);
			this.btnRandom.TabIndex = 70;
			this.btnRandom.Text = "Rnd";
			this.btnRandom.Click += new System.EventHandler(this.btnRandom_Click);
			// 
			// btnAbout
			// 
			this.btnAbout.Location = new System.Drawing.Point(624, 552);
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.Size = new System.Drawing.Size(56, 24);
			this.btnAbout.TabIndex = 71;
			this.btnAbout.Text = "About";
			this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 472);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(144, 16);
			this.label2.TabIndex = 72;
			this.label2.Text = "Shuffle Pattern Mask (0..1)";
			// 
			// tbPatternMask
			// 
			this.tbPatternMask.Location = new System.Drawing.Point(192, 472);
			this.tbPatternMask.Name = "tbPatternMask";
			this.tbPatternMask.Size = new System.Drawing.Size(184, 20);
			this.tbPatternMask.TabIndex = 73;
			this.tbPatternMask.Text = "";
			this.tbPatternMask.TextChanged += new System.EventHandler(this.tbPatternMask_TextChanged);
			// 
			// tbEffectPatternMask
			// 
			this.tbEffectPatternMask.Location = new System.Drawing.Point(192, 496);
			this.tbEffectPatternMask.Name = "tbEffectPatternMask";
			this.tbEffectPatternMask.Size = new System.Drawing.Size(184, 20);
			this.tbEffectPatternMask.TabIndex = 75;
			this.tbEffectPatternMask.Text = "";
			this.tbEffectPatternMask.TextChanged += new System.EventHandler(this.tbEffectPatternMask_TextChanged);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(8, 496);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(144, 16);
			this.label15.TabIndex = 74;
			this.label15.Text = "Effect Pattern Mask (0..9)";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(8, 520);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(176, 16);
			this.label17.TabIndex = 76;
			this.label17.Text = "Number of Iterations";
			// 
			// nudIterations
			// 
			this.nudIterations.Location = new System.Drawing.Point(192, 520);
			this.nudIterations.Minimum = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			this.nudIterations.Name = "nudIterations";
			this.nudIterations.Size = new System.Drawing.Size(56, 20);
			this.nudIterations.TabIndex = 77;
			this.nudIterations.Value = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			this.nudIterations.ValueChanged += new System.EventHandler(this.nudIterations_ValueChanged);
			// 
			// cbSeparateIterations
			// 
			this.cbSeparateIterations.Location = new System.Drawing.Point(432, 496);
			this.cbSeparateIterations.Name = "cbSeparateIterations";
			this.cbSeparateIterations.Size = new System.Drawing.Size(184, 24);
			this.cbSeparateIterations.TabIndex = 78;
			this.cbSeparateIterations.Text = "Enable Saving of Each Iteration";
			// 
			// nudProgMul
			// 
			this.nudProgMul.Location = new System.Drawing.Point(192, 544);
			this.nudProgMul.Maximum = new System.Decimal(new int[] {
																	   9,
																	   0,
																	   0,
																	   0});
			this.nudProgMul.Minimum = new System.Decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
			this.nudProgMul.Name = "nudProgMul";
			this.nudProgMul.Size = new System.Drawing.Size(56, 20);
			this.nudProgMul.TabIndex = 80;
			this.nudProgMul.Value = new System.Decimal(new int[] {
																	 1,
																	 0,
																	 0,
																	 0});
			this.nudProgMul.ValueChanged += new System.EventHandler(this.nudProgMul_ValueChanged);
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(8, 544);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(178, 16);
			this.label19.TabIndex = 79;
			this.label19.Text = "Super Crazy Progressive Multiplier";
			// 
			// cbAutoPlay
			// 
			this.cbAutoPlay.Checked = true;
			this.cbAutoPlay.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbAutoPlay.Location = new System.Drawing.Point(432, 520);
			this.cbAutoPlay.Name = "cbAutoPlay";
			this.cbAutoPlay.Size = new System.Drawing.Size(176, 24);
			this.cbAutoPlay.TabIndex = 81;
			this.cbAutoPlay.Text = "Play When Finished";
			// 
			// cmbPresets
			// 
			this.cmbPresets.Location = new System.Drawing.Point(72, 40);
			this.cmbPresets.Name = "cmbPresets";
			this.cmbPresets.Size = new System.Drawing.Size(416, 21);
			this.cmbPresets.TabIndex = 82;
			this.cmbPresets.SelectedIndexChanged += new System.EventHandler(this.cmbPresets_SelectedIndexChanged);
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(24, 40);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(48, 16);
			this.label21.TabIndex = 83;
			this.label21.Text = "Presets";
			// 
			// btnSavePreset
			// 
			this.btnSavePreset.Location = new System.Drawing.Point(496, 40);
			this.btnSavePreset.Name = "btnSavePreset";
			this.btnSavePreset.Size = new System.Drawing.Size(56, 23);
			this.btnSavePreset.TabIndex = 84;
			this.btnSavePreset.Text = "Save";
			this.btnSavePreset.Click += new System.EventHandler(this.btnSavePreset_Click);
			// 
			// btnDeletePreset
			// 
			this.btnDeletePreset.Location = new System.Drawing.Point(560, 40);
			this.btnDeletePreset.Name = "btnDeletePreset";
			this.btnDeletePreset.Size = new System.Drawing.Size(56, 23);
			this.btnDeletePreset.TabIndex = 85;
			this.btnDeletePreset.Text = "Delete";
			this.btnDeletePreset.Click += new System.EventHandler(this.btnDeletePreset_Click);
			// 
			// frmGlitchUI
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(690, 743);
			this.Controls.Add(this.btnDeletePreset);
			this.Controls.Add(this.btnSavePreset);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.cmbPresets);
			this.Controls.Add(this.cbAutoPlay);
			this.Controls.Add(this.nudProgMul);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.cbSeparateIterations);
			this.Controls.Add(this.nudIterations);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.tbEffectPatternMask);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.tbPatternMask);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnAbout);
			this.Controls.Add(this.btnRandom);
			this.Controls.Add(this.btnAllOn);
			this.Controls.Add(this.btnAllOff);
			this.Controls.Add(this.lblfx_fucked_modulation);
			this.Controls.Add(this.tbrfx_fucked_modulation);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.lblfx_amplitude_modulation);
			this.Controls.Add(this.tbrfx_amplitude_modulation);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.lblfx_overdrive);
			this.Controls.Add(this.tbrfx_overdrive);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.lblfx_fucked_pitch);
			this.Controls.Add(this.tbrfx_fucked_pitch);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.lblfx_subdivide);
			this.Controls.Add(this.tbrfx_subdivide);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.lblfx_subdivide_retrigger);
			this.Controls.Add(this.tbrfx_subdivide_retrigger);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.lblfx_bit_crush_slide);
			this.Controls.Add(this.tbrfx_bit_crush_slide);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.lblfx_triplet);
			this.Controls.Add(this.tbrfx_triplet);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.lblfx_pitch_down);
			this.Controls.Add(this.tbrfx_pitch_down);
			this.Controls.Add(this.label26);
			this.Controls.Add(this.lblfx_echo);
			this.Controls.Add(this.tbrfx_echo);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.lblfx_retrigger_slide);
			this.Controls.Add(this.tbrfx_retrigger_slide);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.lblfx_retrigger);
			this.Controls.Add(this.tbrfx_retrigger);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.lblfx_sub_reverse);
			this.Controls.Add(this.tbrfx_sub_reverse);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.lblfx_time_stretch);
			this.Controls.Add(this.tbrfx_time_stretch);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lblfx_flanger);
			this.Controls.Add(this.tbrfx_flanger);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.btnStopOrg);
			this.Controls.Add(this.btnPlayOrg);
			this.Controls.Add(this.lblfx_bit_crush);
			this.Controls.Add(this.tbrfx_bit_crush);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.lblfx_reverse);
			this.Controls.Add(this.tbrfx_reverse);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblWetDry);
			this.Controls.Add(this.tbrWetDry);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.btnPlay);
			this.Controls.Add(this.tbOutput);
			this.Controls.Add(this.tbFile);
			this.Controls.Add(this.btnRun);
			this.Controls.Add(this.cbSeparateSlices);
			this.Controls.Add(this.lblSlices);
			this.Controls.Add(this.tbrSlices);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.lblFile);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmGlitchUI";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "glitchUI";
			this.Load += new System.EventHandler(this.frmGlitchUI_Load);
			this.Closed += new System.EventHandler(this.frmGlitchUI_Closed);
			((System.ComponentModel.ISupportInitialize)(this.tbrSlices)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrWetDry)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_reverse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_bit_crush)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_flanger)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_time_stretch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_sub_reverse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_retrigger)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_retrigger_slide)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_echo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_amplitude_modulation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_overdrive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_fucked_pitch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_subdivide)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_subdivide_retrigger)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_bit_crush_slide)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_triplet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_pitch_down)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrfx_fucked_modulation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIterations)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudProgMul)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Application.Run blocks until the form closes, so frmGlitchUI_Closed has saved the
			// presets before Main returns.
			Application.Run(new frmGlitchUI());
		}

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			// Only a confirmed dialog copies the file name; Cancel leaves tbFile unchanged.
			if(this.openFileDialog1.ShowDialog()==DialogResult.OK)
				this.tbFile.Text=this.openFileDialog1.FileName;
		}

		private void tbrSlices_ValueChanged(object sender, System.EventArgs e)
		{
			// The slider's designer range is 1..128. The -n switch reads tbrSlices.Value directly,
			// and SlicesBeats is kept here for presets.
			this._glitchSettings.SlicesBeats=this.tbrSlices.Value; 
			this.lblSlices.Text=tbrSlices.Value.ToString();		
		}

		/// <summary>
		/// Start and cancel share one button, chosen by _isRunning. The button is disabled for the
		/// length of the handler and re-enabled at the end of either branch.
		/// </summary>
		private void btnRun_Click(object sender, System.EventArgs e)
		{
			this.btnRun.Enabled=false;
			
			if(!_isRunning)
			{
				//prepare command line

				StringBuilder args=new StringBuilder(" ");
				// The path is wrapped in quotes so a path with spaces stays one argument. With
				// defaults the full string is ` "C:\in.wav" -n16 -v100 -i1 -z1`: each value
				// follows its switch letter with no space, and the mask switches are absent.
				args.Append("\""+this.tbFile.Text+"\"");
			
			
				if(this.cbSeparateSlices.Checked)
					args.Append(" -y");
				if(this.cbSeparateIterations.Checked)
					args.Append(" -x");
				
				args.Append(" -n");
				args.Append(tbrSlices.Value.ToString());

				args.Append(" -v");
				args.Append(tbrWetDry.Value.ToString());

				// An empty mask box adds no -s or -e switch at all. Otherwise its text is appended
				// exactly as typed.
				if(tbPatternMask.Text.Length>0)
				{
					args.Append(" -s");
					args.Append(tbPatternMask.Text);
				}
				if(tbEffectPatternMask.Text.Length>0)
				{
					args.Append(" -e");
					args.Append(tbEffectPatternMask.Text);
				}
					
				args.Append(" -i");
				args.Append(nudIterations.Value.ToString());

				args.Append(" -z");
				args.Append(nudProgMul.Value.ToString());

				//prepare GUI
				this.Cursor=System.Windows.Forms.Cursors.AppStarting;
				// The caption changes to Cancel, so the next click takes the else branch while the
				// process runs.
				this.btnRun.Text="Cancel";
				this.tbOutput.Text=string.Empty;
				_isRunning=true;

				//prepare glitch config file
				RenderConfig();
				
				//run the process
				_processCaller = new ProcessCaller(this);
				// glitch.exe is looked for beside this executable. WorkingDirectory is the same
				// folder RenderConfig has just written glitch.cfg into, and RenderConfig runs
				// first so the file holds the current effect values when the process starts.
				_processCaller.FileName = _appDir+"\\glitch.exe";
				_processCaller.Arguments = args.ToString();
				// Stdout and stderr go to the same handler, so their lines are interleaved in
				// tbOutput in arrival order.
				_processCaller.StdErrReceived += new DataReceivedHandler(writeStreamInfo);
				_processCaller.StdOutReceived += new DataReceivedHandler(writeStreamInfo);
				// Completion and cancellation share one handler, which resets the UI and looks for
				// the output file name.
				_processCaller.Completed += new EventHandler(processCompletedOrCanceled);
				_processCaller.Cancelled +=new EventHandler(processCompletedOrCanceled);
				
				
				_processCaller.WorkingDirectory =_appDir;
				// The command line is echoed as the first output line. It becomes part of the text
				// that processCompletedOrCanceled later searches.
				this.tbOutput.Text=_processCaller.FileName+" "+_processCaller.Arguments+Environment.NewLine;
				_processCaller.Start();
			}
			else
			{
				// Blocks until the process is cancelled, then resets the running flag, cursor and
				// caption directly.
				_processCaller.CancelAndWait();
				_isRunning=false;

				this.Cursor=System.Windows.Forms.Cursors.Default;
				this.btnRun.Text="Run glitch";
			}
			
			this.btnRun.Enabled=true;
		}

		/// <summary>
		/// Order matters. Labels are set first, then UpdateControls pushes the default settings
		/// onto the controls. UpdateLabels runs after, because sliders that already hold their
		/// value raise no ValueChanged. glitch.cfg.tmpl must exist beside the executable, since
		/// opening it with FileMode.Open throws otherwise and the presets are never loaded.
		/// </summary>
		private void frmGlitchUI_Load(object sender, System.EventArgs e)
		{
			//slices
			this.lblSlices.Text=tbrSlices.Value.ToString();
			//wetdry
			this.lblWetDry.Text=tbrWetDry.Value.ToString();
			
			UpdateControls();
			UpdateLabels();

			_appDir = Path.GetDirectoryName(Application.ExecutablePath);
			_configTemplate=LoadStringFromFile(_appDir+"\\glitch.cfg.tmpl");

			// Without Presets.bin the empty collection from the field initializer stays. The cast
			// throws if the file holds some other serialized type.
			if(File.Exists(_appDir+"\\Presets.bin"))
			{
				using(Stream stream=File.Open(_appDir+"\\Presets.bin",FileMode.Open))
				{
					System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf=new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					_glitchSettingsCollection=(GlitchSettingsCollection)bf.Deserialize(stream);
				}
			}
			
			// Items are added in collection order. That keeps combo index i naming collection
			// entry i, which selection and delete both rely on.
			for(int i=0;i<_glitchSettingsCollection.Count;i++)
				this.cmbPresets.Items.Add(_glitchSettingsCollection[i].Name);
		}

		/// <summary>
		/// Refreshes all 17 effect labels from their sliders. The designer sets these labels to "0"
		/// and attaches each handler only after setting Value to 100, so they would otherwise show
		/// a stale number.
		/// </summary>
		private void UpdateLabels()
		{
			this.lblfx_reverse.Text=tbrfx_reverse.Value.ToString();
			this.lblfx_bit_crush.Text=tbrfx_bit_crush.Value.ToString();
			this.lblfx_flanger.Text=tbrfx_flanger.Value.ToString();		
			this.lblfx_time_stretch.Text=tbrfx_time_stretch.Value.ToString();		
			this.lblfx_sub_reverse.Text=tbrfx_sub_reverse.Value.ToString();		
			this.lblfx_retrigger.Text=tbrfx_retrigger.Value.ToString();		
			this.lblfx_retrigger_slide.Text=tbrfx_retrigger_slide.Value.ToString();		
			this.lblfx_echo.Text=tbrfx_echo.Value.ToString();		
			this.lblfx_pitch_down.Text=tbrfx_pitch_down.Value.ToString();		
			this.lblfx_triplet.Text=tbrfx_triplet.Value.ToString();		
			this.lblfx_bit_crush_slide.Text=tbrfx_bit_crush_slide.Value.ToString();	
			this.lblfx_subdivide_retrigger.Text=tbrfx_subdivide_retrigger.Value.ToString();
			this.lblfx_subdivide.Text=tbrfx_subdivide.Value.ToString();				
			this.lblfx_fucked_pitch.Text=tbrfx_fucked_pitch.Value.ToString();			
			this.lblfx_overdrive.Text=tbrfx_overdrive.Value.ToString();				
			this.lblfx_amplitude_modulation.Text=tbrfx_amplitude_modulation.Value.ToString();		
			this.lblfx_fucked_modulation.Text=tbrfx_fucked_modulation.Value.ToString();				
		}

		/// <summary>
		/// Reads the whole file into one string. Used only for the config template.
		/// </summary>
		private string LoadStringFromFile(string path)
		{
			Stream		stream = new FileStream(path, FileMode.Open, FileAccess.Read);
			// The template is read as UTF-8, the encoding StreamWriter writes the config in, so its
			// characters reach the config unchanged.
			StreamReader	reader = new StreamReader(stream, System.Text.Encoding.UTF8);

			string		text;

			text = reader.ReadToEnd();
			stream.Close();
			
			return text;
		}

		/// <summary>
		/// FileMode.Create truncates an existing file, so each render fully replaces glitch.cfg.
		/// Closing the writer flushes its buffered text before the stream is closed.
		/// </summary>
		private void SaveStringToFile(string path,string stringToSave)
		{
			Stream		stream = new FileStream(path, FileMode.Create, FileAccess.Write);
			StreamWriter		writer = new StreamWriter(stream);
			writer.Write(stringToSave);
			writer.Close();
			stream.Close();
		}

		/// <summary>
		/// Called once per output line from either stream. When the box passes 30000 characters it
		/// is cleared before appending, which also drops the echoed command line and any earlier
		/// "Saved: " lines.
		/// </summary>
		private void writeStreamInfo(object sender, DataReceivedEventArgs e)
		{
			//clear when too long
			if (this.tbOutput.Text.Length>30000)
				this.tbOutput.Text=String.Empty;

			tbOutput.AppendText(e.Text + System.Environment.NewLine);			
		}

		/// <summary>
		/// Resets the UI first, then takes the output path from the last "Saved: " line in
		/// tbOutput. If autoplay is checked, it plays that file.
		/// </summary>
		private void processCompletedOrCanceled(object sender, EventArgs e)
		{
			_isRunning=false;
			this.Cursor=System.Windows.Forms.Cursors.Default;
			this.btnRun.Text="Run glitch";
			
			//get filename -- find last "Saved: "
			int i=tbOutput.Text.IndexOf("Saved: ");
			int lastFound=0;
			// Each pass records the current hit and searches again from one character later. On
			// exit lastFound holds the start of the last occurrence, or 0 if there was none.
			while (i!=-1)
			{
				lastFound=i;
				i=tbOutput.Text.IndexOf("Saved: ",i+1);
			}
			// For output "Saved: a.wav\r\n...Saved: b.wav\r\n", i lands on the second match and
			// end on its line break. The substring "Saved: b.wav" minus the prefix gives "b.wav".
			// With no match, _lastRenderedFile keeps its previous value, and autoplay plays that
			// earlier file.
			if((i=tbOutput.Text.IndexOf("Saved: ",lastFound))!=-1)
			{
				int end=tbOutput.Text.IndexOf(Environment.NewLine,i);
				
				// Every line written by writeStreamInfo ends with NewLine, so a matched line
				// normally has an end.
				if(end!=-1)
					_lastRenderedFile=tbOutput.Text.Substring(i,end-i).Replace("Saved: ",string.Empty);
			}

			if(this.cbAutoPlay.Checked)
				PlayFile(_lastRenderedFile);
		}

		/// <summary>
		/// Shared by the original-file and rendered-file Play buttons. An empty path or a file that
		/// does not exist plays nothing and raises no message.
		/// </summary>
		private void PlayFile(string filePath)
		{
			if(filePath.Length>0)
			{
				if(System.IO.File.Exists(filePath))
					SoundPlayer.PlaySoundAPI(filePath);
			}
		}

		/// <summary>
		/// Both Stop buttons call this same method.
		/// </summary>
		private void StopPlayBack()
		{
			SoundPlayer.StopSoundAPI();
		}

		private void btnPlay_Click(object sender, System.EventArgs e)
		{
			PlayFile(_lastRenderedFile);
		}

		private void btnStop_Click(object sender, System.EventArgs e)
		{
			StopPlayBack();
		}

		/// <summary>
		/// Copies the template and replaces every occurrence of each of the 17 effect tags with
		/// that effect's value from _glitchSettings, not from the sliders. For example, with
		/// fx_echo at 40, each echo tag becomes "40". A tag missing from the template is simply not
		/// replaced. Slices, wet/dry, masks and counts are not written here; they travel on the
		/// command line.
		/// </summary>
		private void RenderConfig()
		{
			StringBuilder sb=new StringBuilder(_configTemplate);
			sb.Replace(GlitchSettings.GetGlitchConfigTag(GlitchSettings.GlitchConfigTags.fx_amplitude_modulation.ToString()),_glitchSettings.fx_amplitude_modulation.ToString());
			sb.Replace(GlitchSettings.GetGlitchConfigTag(GlitchSettings.GlitchConfigTags.fx_bit_crush.ToString()),_glitchSettings.fx_bit_crush.ToString());
			sb.Replace(GlitchSettings.GetGlitchConfigTag(GlitchSettings.GlitchConfigTags.fx_bit_crush_slide.ToString()),_glitchSettings.fx_bit_crush_slide.ToString());
			sb.Replace(GlitchSettings.GetGlitchConfigTag(GlitchSettings.GlitchConfigTags.fx_echo.ToString()),_glitchSettings.fx_echo.ToString());
			sb.Replace(GlitchSettings.GetGlitchConfigTag(GlitchSettings.GlitchConfigTags.fx_flanger.ToString()),_glitchSettings.fx_flanger.ToString());
			sb.Replace(GlitchSettings.GetGlitchConfigTag(GlitchSettings.GlitchConfigTags.fx_fucked_modulation.ToString()),_glitchSettings.fx_fucked_modulation.ToString());
			sb.Replace(GlitchSettings.GetGlitchConfigTag(GlitchSettings.GlitchConfigTags.fx_fucked_pitch.ToString()),_glitchSettings.fx_fucked_pitch.ToString());
			sb.Replace(GlitchSettings.GetGlitchConfigTag(GlitchSettings.GlitchConfigTags.fx_overdrive.ToString()),_glitchSettings.fx_overdrive.ToString());
			sb.Replace(GlitchSettings.GetGlitchConfigTag(GlitchSettings.GlitchConfigTags.fx_pitch_down.ToString()),_glitchSettings.fx_pitch_down.ToString());
			sb.Replace(GlitchSettings.GetGlitchConfigTag(GlitchSettings.GlitchConfigTags.fx_retrigger.ToString()),_glitchSettings.fx_retrigger.ToString());
			sb.Replace(GlitchSettings.GetGlitchConfigTag(GlitchSettings.GlitchConfigTags.fx_retrigger_slide.ToString()),_glitchSettings.fx_retrigger_slide.ToString());
			sb.Replace(GlitchSettings.GetGlitchConfigTag(GlitchSettings.GlitchConfigTags.fx_reverse.ToString()),_glitchSettings.fx_reverse.ToString());
			sb.Replace(GlitchSettings.GetGlitchConfigTag(GlitchSettings.GlitchConfigTags.fx_sub_reverse.ToString()),_glitchSettings.fx_sub_reverse.ToString());
			sb.Replace(GlitchSettings.GetGlitchConfigTag(GlitchSettings.GlitchConfigTags.fx_subdivide.ToString()),_glitchSettings.fx_subdivide.ToString());
			sb.Replace(GlitchSettings.GetGlitchConfigTag(GlitchSettings.GlitchConfigTags.fx_subdivide_retrigger.ToString()),_glitchSettings.fx_subdivide_retrigger.ToString());
			sb.Replace(GlitchSettings.GetGlitchConfigTag(GlitchSettings.GlitchConfigTags.fx_time_stretch.ToString()),_glitchSettings.fx_time_stretch.ToString());
			sb.Replace(GlitchSettings.GetGlitchConfigTag(GlitchSettings.GlitchConfigTags.fx_triplet.ToString()),_glitchSettings.fx_triplet.ToString());
			SaveStringToFile(_appDir+"\\glitch.cfg",sb.ToString());
		}

		private void tbrWetDry_ValueChanged(object sender, System.EventArgs e)
		{
			// Designer range is 1..100, so 0 never reaches WetDry from this slider.
			this._glitchSettings.WetDry=tbrWetDry.Value; 
			this.lblWetDry.Text=tbrWetDry.Value.ToString();		
		}

		/// <summary>
		/// This and the following sixteen effect handlers follow the same pattern. Each copies its
		/// slider value (0..100) into the label and the matching _glitchSettings field, so
		/// RenderConfig and preset saving see the current value.
		/// </summary>
		private void tbrfx_reverse_ValueChanged(object sender, System.EventArgs e)
		{
			this.lblfx_reverse.Text=this.tbrfx_reverse.Value.ToString();
			this._glitchSettings.fx_reverse=this.tbrfx_reverse.Value;
		}

		private void tbrfx_bit_crush_ValueChanged(object sender, System.EventArgs e)
		{
			this.lblfx_bit_crush.Text=this.tbrfx_bit_crush.Value.ToString();
			this._glitchSettings.fx_bit_crush=this.tbrfx_bit_crush.Value;
		}

		private void btnPlayOrg_Click(object sender, System.EventArgs e)
		{
			// Plays whatever path is in the input box, so the source can be heard before a run.
			PlayFile(tbFile.Text);
		}

		private void btnStopOrg_Click(object sender, System.EventArgs e)
		{
			StopPlayBack();
		}

		private void tbrfx_flanger_ValueChanged(object sender, System.EventArgs e)
		{
			this.lblfx_flanger.Text=this.tbrfx_flanger.Value.ToString();
		this._glitchSettings.fx_flanger=this.tbrfx_flanger.Value;}

		private void tbrfx_time_stretch_ValueChanged(object sender, System.EventArgs e)
		{
			this.lblfx_time_stretch.Text=this.tbrfx_time_stretch.Value.ToString();
			this._glitchSettings.fx_time_stretch=this.tbrfx_time_stretch.Value;		
		}

		private void tbrfx_sub_reverse_ValueChanged(object sender, System.EventArgs e)
		{
			this.lblfx_sub_reverse.Text=this.tbrfx_sub_reverse.Value.ToString();	
			this._glitchSettings.fx_sub_reverse=this.tbrfx_sub_reverse.Value;	
		}

		private void tbrfx_retrigger_ValueChanged(object sender, System.EventArgs e)
		{
			this.lblfx_retrigger.Text=this.tbrfx_retrigger.Value.ToString();
			this._glitchSettings.fx_retrigger=this.tbrfx_retrigger.Value;
		}

		private void tbrfx_retrigger_slide_ValueChanged(object sender, System.EventArgs e)
		{
			this.lblfx_retrigger_slide.Text=this.tbrfx_retrigger_slide.Value.ToString();
			this._glitchSettings.fx_retrigger_slide=this.tbrfx_retrigger_slide.Value;
		}

		private void tbrfx_echo_ValueChanged(object sender, System.EventArgs e)
		{
			this.lblfx_echo.Text=this.tbrfx_echo.Value.ToString();		
			this._glitchSettings.fx_echo=this.tbrfx_echo.Value;
		}

		private void tbrfx_pitch_down_ValueChanged(object sender, System.EventArgs e)
		{
			this.lblfx_pitch_down.Text=this.tbrfx_pitch_down.Value.ToString();
			this._glitchSettings.fx_pitch_down=this.tbrfx_pitch_down.Value;
		}

		private void tbrfx_triplet_ValueChanged(object sender, System.EventArgs e)
		{
			this.lblfx_triplet.Text=this.tbrfx_triplet.Value.ToString();
			this._glitchSettings.fx_triplet=this.tbrfx_triplet.Value;
		}

		private void tbrfx_bit_crush_slide_ValueChanged(object sender, System.EventArgs e)
		{
			this.lblfx_bit_crush_slide.Text=this.tbrfx_bit_crush_slide.Value.ToString();		
			this._glitchSettings.fx_bit_crush_slide=this.tbrfx_bit_crush_slide.Value;
		}

		private void tbrfx_subdivide_retrigger_ValueChanged(object sender, System.EventArgs e)
		{
			this.lblfx_subdivide_retrigger.Text=this.tbrfx_subdivide_retrigger.Value.ToString();		
			this._glitchSettings.fx_subdivide_retrigger=this.tbrfx_subdivide_retrigger.Value;
		}

		private void tbrfx_subdivide_ValueChanged(object sender, System.EventArgs e)
		{
			this.lblfx_subdivide.Text=this.tbrfx_subdivide.Value.ToString();				
			this._glitchSettings.fx_subdivide=this.tbrfx_subdivide.Value;
		}

		private void tbrfx_fucked_pitch_ValueChanged(object sender, System.EventArgs e)
		{
			this.lblfx_fucked_pitch.Text=this.tbrfx_fucked_pitch.Value.ToString();			
			this._glitchSettings.fx_fucked_pitch=this.tbrfx_fucked_pitch.Value;
		}

		private void tbrfx_overdrive_ValueChanged(object sender, System.EventArgs e)
		{
			this.lblfx_overdrive.Text=this.tbrfx_overdrive.Value.ToString();	
			this._glitchSettings.fx_overdrive=this.tbrfx_overdrive.Value;			
		}

		private void tbrfx_amplitude_modulation_ValueChanged(object sender, System.EventArgs e)
		{
			this.lblfx_amplitude_modulation.Text=this.tbrfx_amplitude_modulation.Value.ToString();
			this._glitchSettings.fx_amplitude_modulation=this.tbrfx_amplitude_modulation.Value;
		}

		private void tbrfx_fucked_modulation_ValueChanged(object sender, System.EventArgs e)
		{
			this.lblfx_fucked_modulation.Text=this.tbrfx_fucked_modulation.Value.ToString();	
			this._glitchSettings.fx_fucked_modulation=this.tbrfx_fucked_modulation.Value;
		}

		/// <summary>
		/// Each assignment raises the slider's ValueChanged, which updates its label and setting. A
		/// slider already at 0 raises nothing, but its label and setting already agree.
		/// </summary>
		private void btnAllOff_Click(object sender, System.EventArgs e)
		{
			this.tbrfx_reverse.Value=0;
			this.tbrfx_bit_crush.Value=0;
			this.tbrfx_flanger.Value=0;
			this.tbrfx_time_stretch.Value=0;
			this.tbrfx_sub_reverse.Value=0;
			this.tbrfx_retrigger.Value=0;
			this.tbrfx_retrigger_slide.Value=0;
			this.tbrfx_echo.Value=0;
			this.tbrfx_pitch_down.Value=0;
			this.tbrfx_triplet.Value=0;
			this.tbrfx_bit_crush_slide.Value=0;
			this.tbrfx_subdivide_retrigger.Value=0;
			this.tbrfx_subdivide.Value=0;
			this.tbrfx_fucked_pitch.Value=0;
			this.tbrfx_overdrive.Value=0;
			this.tbrfx_amplitude_modulation.Value=0;
			this.tbrfx_fucked_modulation.Value=0;		
		}

		/// <summary>
		/// Sets each effect to the slider maximum, 100, with the same handler chain as All Off.
		/// </summary>
		private void btnAllOn_Click(object sender, System.EventArgs e)
		{
			this.tbrfx_reverse.Value=100;
			this.tbrfx_bit_crush.Value=100;
			this.tbrfx_flanger.Value=100;
			this.tbrfx_time_stretch.Value=100;
			this.tbrfx_sub_reverse.Value=100;
			this.tbrfx_retrigger.Value=100;
			this.tbrfx_retrigger_slide.Value=100;
			this.tbrfx_echo.Value=100;
			this.tbrfx_pitch_down.Value=100;
			this.tbrfx_triplet.Value=100;
			this.tbrfx_bit_crush_slide.Value=100;
			this.tbrfx_subdivide_retrigger.Value=100;
			this.tbrfx_subdivide.Value=100;
			this.tbrfx_fucked_pitch.Value=100;
			this.tbrfx_overdrive.Value=100;
			this.tbrfx_amplitude_modulation.Value=100;
			this.tbrfx_fucked_modulation.Value=100;
		}

		private void btnRandom_Click(object sender, System.EventArgs e)
		{
			// The seed is the tick count cast to int. Next(1,100) excludes its upper bound, so
			// each effect gets 1..99 and never 0 or 100.
			System.Random rnd=new Random((int)DateTime.Now.Ticks);
			this.tbrfx_reverse.Value=rnd.Next(1,100);
			this.tbrfx_bit_crush.Value=rnd.Next(1,100);
			this.tbrfx_flanger.Value=rnd.Next(1,100);
			this.tbrfx_time_stretch.Value=rnd.Next(1,100);
			this.tbrfx_sub_reverse.Value=rnd.Next(1,100);
			this.tbrfx_retrigger.Value=rnd.Next(1,100);
			this.tbrfx_retrigger_slide.Value=rnd.Next(1,100);
			this.tbrfx_echo.Value=rnd.Next(1,100);
			this.tbrfx_pitch_down.Value=rnd.Next(1,100);
			this.tbrfx_triplet.Value=rnd.Next(1,100);
			this.tbrfx_bit_crush_slide.Value=rnd.Next(1,100);
			this.tbrfx_subdivide_retrigger.Value=rnd.Next(1,100);
			this.tbrfx_subdivide.Value=rnd.Next(1,100);
			this.tbrfx_fucked_pitch.Value=rnd.Next(1,100);
			this.tbrfx_overdrive.Value=rnd.Next(1,100);
			this.tbrfx_amplitude_modulation.Value=rnd.Next(1,100);
			this.tbrfx_fucked_modulation.Value=rnd.Next(1,100);
			// The ValueChanged handlers have already updated the labels; this refreshes them once
			// more.
			UpdateLabels();
		}

		private void btnAbout_Click(object sender, System.EventArgs e)
		{
			// Shown modally, so the main form waits until it closes.
			About about=new About();
			about.ShowDialog();
		}

		/// <summary>
		/// The combo's typed text is the preset name; empty text saves nothing. A new name is
		/// appended to the combo and the collection together, keeping their indexes aligned. An
		/// existing name overwrites that entry. A clone is stored so later edits do not alter it.
		/// Presets reach disk only when the form closes.
		/// </summary>
		private void btnSavePreset_Click(object sender, System.EventArgs e)
		{
			if(this.cmbPresets.Text.Length>0)
			{
				int index=this._glitchSettingsCollection.FindByName(this.cmbPresets.Text);
				this._glitchSettings.Name=this.cmbPresets.Text;
				if(index==-1)
				{
					this.cmbPresets.Items.Add(this.cmbPresets.Text);
					this._glitchSettingsCollection.Add(this._glitchSettings.Clone());
				}
				else
					this._glitchSettingsCollection[index]=this._glitchSettings.Clone();
			}		
		}

		private void cmbPresets_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Guards against no selection and against an index the collection does not have.
			if(this.cmbPresets.SelectedIndex<0 || this.cmbPresets.SelectedIndex>=this._glitchSettingsCollection.Count)
				return;
			// A clone is loaded, so editing the controls afterwards leaves the stored preset
			// unchanged.
			this._glitchSettings=this._glitchSettingsCollection[this.cmbPresets.SelectedIndex].Clone();
			UpdateControls();
		}

		private void btnDeletePreset_Click(object sender, System.EventArgs e)
		{
			// Both removals read SelectedIndex before the combo item is removed, so they remove
			// the same position and keep the two lists aligned.
			if(cmbPresets.SelectedIndex>=0 && cmbPresets.SelectedIndex<_glitchSettingsCollection.Count)
			{
				this._glitchSettingsCollection.RemoveAt(this.cmbPresets.SelectedIndex);
				this.cmbPresets.Items.RemoveAt(this.cmbPresets.SelectedIndex);
			}
		}

		/// <summary>
		/// Pushes every stored value onto its control. Each assignment may raise that control's
		/// change handler, which writes the same value back. Values must fit the designer ranges
		/// (slices 1..128, wet/dry 1..100, effects 0..100, iterations from 1, multiplier 1..9), or
		/// the control's Value setter throws.
		/// </summary>
		private void UpdateControls()
		{
			//fx
			tbrfx_reverse.Value=this._glitchSettings.fx_reverse;
			tbrfx_bit_crush.Value=this._glitchSettings.fx_bit_crush;
			tbrfx_flanger.Value=this._glitchSettings.fx_flanger;
			tbrfx_time_stretch.Value=this._glitchSettings.fx_time_stretch;
			tbrfx_sub_reverse.Value=this._glitchSettings.fx_sub_reverse;
			tbrfx_retrigger.Value=this._glitchSettings.fx_retrigger;
			tbrfx_retrigger_slide.Value=this._glitchSettings.fx_retrigger_slide;
			tbrfx_echo.Value=this._glitchSettings.fx_echo;
			tbrfx_pitch_down.Value=this._glitchSettings.fx_pitch_down;
			tbrfx_triplet.Value=this._glitchSettings.fx_triplet;
			tbrfx_bit_crush_slide.Value=this._glitchSettings.fx_bit_crush_slide;
			tbrfx_subdivide_retrigger.Value=this._glitchSettings.fx_subdivide_retrigger;
			tbrfx_subdivide.Value=this._glitchSettings.fx_subdivide;
			tbrfx_fucked_pitch.Value=this._glitchSettings.fx_fucked_pitch;
			tbrfx_overdrive.Value=this._glitchSettings.fx_overdrive;
			tbrfx_amplitude_modulation.Value=this._glitchSettings.fx_amplitude_modulation;
			tbrfx_fucked_modulation.Value=this._glitchSettings.fx_fucked_modulation;
			//slices
			this.tbrSlices.Value=this._glitchSettings.SlicesBeats;
			//wetdry
			this.tbrWetDry.Value=this._glitchSettings.WetDry;
			//shufflemask
			this.tbPatternMask.Text=this._glitchSettings.ShufflePatternMask;
			//effectmask
			this.tbEffectPatternMask.Text=this._glitchSettings.EffectPatternMask;
			//number of iterations
			this.nudIterations.Value=this._glitchSettings.NumberOfIterations;
			this.nudProgMul.Value=this._glitchSettings.SuperCrazyProgressiveMultiplier;
		}

		/// <summary>
		/// Serializes the whole preset collection, even an empty one, into Presets.bin beside the
		/// executable. FileMode.Create replaces any existing file.
		/// </summary>
		private void frmGlitchUI_Closed(object sender, System.EventArgs e)
		{
			//save serialized presets
			Stream stream = File.Open(_appDir+"\\Presets.bin", FileMode.Create);
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			bFormatter.Serialize(stream, _glitchSettingsCollection);
			stream.Close();

		}

		private void tbPatternMask_TextChanged(object sender, System.EventArgs e)
		{
			// Stored on every keystroke exactly as typed, with no check of the characters.
			_glitchSettings.ShufflePatternMask=this.tbPatternMask.Text;
		}

		private void tbEffectPatternMask_TextChanged(object sender, System.EventArgs e)
		{
			// Stored on every keystroke exactly as typed; RenderConfig never uses it, it only goes
			// on the command line and into presets.
			_glitchSettings.EffectPatternMask=this.tbEffectPatternMask.Text;
		}

		private void nudIterations_ValueChanged(object sender, System.EventArgs e)
		{
			// NumericUpDown holds a decimal, so it is converted to int for the settings field.
			this._glitchSettings.NumberOfIterations=System.Convert.ToInt32(nudIterations.Value);
		}

		private void nudProgMul_ValueChanged(object sender, System.EventArgs e)
		{
			// The designer limits this control to 1..9, so the stored multiplier stays in that
			// range.
			this._glitchSettings.SuperCrazyProgressiveMultiplier=System.Convert.ToInt32(nudProgMul.Value);	
		}
	}
}
