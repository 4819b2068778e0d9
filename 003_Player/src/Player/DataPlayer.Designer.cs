using System;

namespace Player
{
	public partial class DataPlayer
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.File_menuItem = new System.Windows.Forms.MenuItem();
			this.Open_menuItem = new System.Windows.Forms.MenuItem();
			this.Close_menuItem = new System.Windows.Forms.MenuItem();
			this.Separator1_menuItem = new System.Windows.Forms.MenuItem();
			this.NewPlaylist_menuItem = new System.Windows.Forms.MenuItem();
			this.CurrentPlaylist_menuItem = new System.Windows.Forms.MenuItem();
			this.Separator2_menuItem = new System.Windows.Forms.MenuItem();
			this.Exit_menuItem = new System.Windows.Forms.MenuItem();
			this.View_menuItem = new System.Windows.Forms.MenuItem();
			this.Video_menuItem = new System.Windows.Forms.MenuItem();
			this.OpenDoors_menuItem = new System.Windows.Forms.MenuItem();
			this.FireDoors_menuItem = new System.Windows.Forms.MenuItem();
			this.Help_menuItem = new System.Windows.Forms.MenuItem();
			this.HelpTopics_menuItem = new System.Windows.Forms.MenuItem();
			this.Separator5_menuItem = new System.Windows.Forms.MenuItem();
			this.AboutPlayer_menuItem = new System.Windows.Forms.MenuItem();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelSvdrState = new System.Windows.Forms.Panel();
			this.IMO_panel = new System.Windows.Forms.Panel();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.PlayFrom_Lbl = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.Lattitude_Lbl = new System.Windows.Forms.Label();
			this.Lognitude_Lbl = new System.Windows.Forms.Label();
			this.Speed_Lbl = new System.Windows.Forms.Label();
			this.Heading_Lbl = new System.Windows.Forms.Label();
			this.Depth_Lbl = new System.Windows.Forms.Label();
			this.RudderOrder_Lbl = new System.Windows.Forms.Label();
			this.RudderResponce_Lbl = new System.Windows.Forms.Label();
			this.EngineOrder_Lbl = new System.Windows.Forms.Label();
			this.EngineResponce_Lbl = new System.Windows.Forms.Label();
			this.WindSpeed_Lbl = new System.Windows.Forms.Label();
			this.WindDirection_Lbl = new System.Windows.Forms.Label();
			this.PropelerOrder_Lbl = new System.Windows.Forms.Label();
			this.PropelerPitch_Lbl = new System.Windows.Forms.Label();
			this.ValueLattitude_Lbl = new System.Windows.Forms.Label();
			this.ValueLognitude_Lbl = new System.Windows.Forms.Label();
			this.ValueSpeed_Lbl = new System.Windows.Forms.Label();
			this.ValueHeading_Lbl = new System.Windows.Forms.Label();
			this.ValueDepth_Lbl = new System.Windows.Forms.Label();
			this.ValueRudderOrder_Lbl = new System.Windows.Forms.Label();
			this.ValueRudderResponce_Lbl = new System.Windows.Forms.Label();
			this.ValueEngineOrder_Lbl = new System.Windows.Forms.Label();
			this.ValueEngineResponce_Lbl = new System.Windows.Forms.Label();
			this.ValueWindSpeed_Lbl = new System.Windows.Forms.Label();
			this.ValueWindDirection_Lbl = new System.Windows.Forms.Label();
			this.ValuePropelerOrder_Lbl = new System.Windows.Forms.Label();
			this.ValuePropelerPitch_Lbl = new System.Windows.Forms.Label();
			this.FixedSignals_Lbl = new System.Windows.Forms.Label();
			this.IMOSignals_Lbl = new System.Windows.Forms.Label();
			this.tbFirstDate = new System.Windows.Forms.TextBox();
			this.tbLastDate = new System.Windows.Forms.TextBox();
			this.TimeElapsed_textBox = new System.Windows.Forms.TextBox();
			this.NowPlayingTime_textBox = new System.Windows.Forms.TextBox();
			this.NowPlayingSound_textBox = new System.Windows.Forms.TextBox();
			this.NowPlayingData_textBox = new System.Windows.Forms.TextBox();
			this.NowPlayingNmea_textBox = new System.Windows.Forms.TextBox();
			this.NowPlayingVideo_textBox = new System.Windows.Forms.TextBox();
			this.textMic1 = new System.Windows.Forms.TextBox();
			this.textMic2 = new System.Windows.Forms.TextBox();
			this.textMic3 = new System.Windows.Forms.TextBox();
			this.textMic4 = new System.Windows.Forms.TextBox();
			this.textMic5 = new System.Windows.Forms.TextBox();
			this.textMic6 = new System.Windows.Forms.TextBox();
			this.text24V = new System.Windows.Forms.TextBox();
			this.text220V = new System.Windows.Forms.TextBox();
			this.textVideo = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textAudio = new System.Windows.Forms.TextBox();
			this.textNMEA = new System.Windows.Forms.TextBox();
			this.textBat = new System.Windows.Forms.TextBox();
			this.textPLC = new System.Windows.Forms.TextBox();
			this.dtpFrom = new System.Windows.Forms.DateTimePicker();
			this.dtpTo = new System.Windows.Forms.DateTimePicker();
			this.bPrev = new System.Windows.Forms.Button();
			this.bRev = new System.Windows.Forms.Button();
			this.bPlay = new System.Windows.Forms.Button();
			this.bPause = new System.Windows.Forms.Button();
			this.bStop = new System.Windows.Forms.Button();
			this.bFor = new System.Windows.Forms.Button();
			this.bNext = new System.Windows.Forms.Button();
			this.bMinus = new System.Windows.Forms.Button();
			this.bPlus = new System.Windows.Forms.Button();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.listTextRecordings = new System.Windows.Forms.ListBox();
			this.setupsControl1 = new Setups.SetupsControl();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.ScanTimer = new System.Timers.Timer();
			this.LoadNextBufferTimer = new System.Timers.Timer();
			this.panel5.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelSvdrState.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ScanTimer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LoadNextBufferTimer)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.File_menuItem,
			this.View_menuItem,
			this.Help_menuItem});
			// 
			// File_menuItem
			// 
			this.File_menuItem.Index = 0;
			this.File_menuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.Open_menuItem,
			this.Close_menuItem,
			this.Separator1_menuItem,
			this.NewPlaylist_menuItem,
			this.CurrentPlaylist_menuItem,
			this.Separator2_menuItem,
			this.Exit_menuItem});
			this.File_menuItem.Text = "&File";
			// 
			// Open_menuItem
			// 
			this.Open_menuItem.Index = 0;
			this.Open_menuItem.Text = "&Open...";
			this.Open_menuItem.Click += new System.EventHandler(this.Open_menuItem_Click);
			// 
			// Close_menuItem
			// 
			this.Close_menuItem.Index = 1;
			this.Close_menuItem.Enabled = false;
			this.Close_menuItem.Text = "&Close";
			// 
			// Separator1_menuItem
			// 
			this.Separator1_menuItem.Index = 2;
			this.Separator1_menuItem.Text = "-";
			// 
			// NewPlaylist_menuItem
			// 
			this.NewPlaylist_menuItem.Index = 3;
			this.NewPlaylist_menuItem.Enabled = false;
			this.NewPlaylist_menuItem.Text = "&New Playlist";
			// 
			// CurrentPlaylist_menuItem
			// 
			this.CurrentPlaylist_menuItem.Index = 4;
			this.CurrentPlaylist_menuItem.Enabled = false;
			this.CurrentPlaylist_menuItem.Text = "&Current Playlist";
			// 
			// Separator2_menuItem
			// 
			this.Separator2_menuItem.Index = 5;
			this.Separator2_menuItem.Text = "-";
			// 
			// Exit_menuItem
			// 
			this.Exit_menuItem.Index = 6;
			this.Exit_menuItem.Text = "E&xit";
			this.Exit_menuItem.Click += new System.EventHandler(this.Exit_menuItem_Click);
			// 
			// View_menuItem
			// 
			this.View_menuItem.Index = 1;
			this.View_menuItem.Enabled = false;
			this.View_menuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.Video_menuItem,
			this.OpenDoors_menuItem,
			this.FireDoors_menuItem});
			this.View_menuItem.Text = "&View";
			this.View_menuItem.Select += new System.EventHandler(this.View_menuItem_Select);
			// 
			// Video_menuItem
			// 
			this.Video_menuItem.Index = 0;
			this.Video_menuItem.Text = "&Video";
			this.Video_menuItem.Click += new System.EventHandler(this.Video_menuItem_Click);
			// 
			// OpenDoors_menuItem
			// 
			this.OpenDoors_menuItem.Index = 1;
			this.OpenDoors_menuItem.Text = "&Open doors";
			this.OpenDoors_menuItem.Click += new System.EventHandler(this.OpenDoors_menuItem_Click);
			// 
			// FireDoors_menuItem
			// 
			this.FireDoors_menuItem.Index = 2;
			this.FireDoors_menuItem.Text = "&Fire doors";
			this.FireDoors_menuItem.Click += new System.EventHandler(this.FireDoors_menuItem_Click);
			// 
			// Help_menuItem
			// 
			this.Help_menuItem.Index = 2;
			this.Help_menuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.HelpTopics_menuItem,
			this.Separator5_menuItem,
			this.AboutPlayer_menuItem});
			this.Help_menuItem.Text = "&Help";
			// 
			// HelpTopics_menuItem
			// 
			this.HelpTopics_menuItem.Index = 0;
			this.HelpTopics_menuItem.Enabled = false;
			this.HelpTopics_menuItem.Text = "&Help Topics";
			// 
			// Separator5_menuItem
			// 
			this.Separator5_menuItem.Index = 1;
			this.Separator5_menuItem.Text = "-";
			// 
			// AboutPlayer_menuItem
			// 
			this.AboutPlayer_menuItem.Index = 2;
			this.AboutPlayer_menuItem.Enabled = false;
			this.AboutPlayer_menuItem.Text = "&About Player";
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.menuItem1,
			this.menuItem2});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "Open...";
			this.menuItem1.Click += new System.EventHandler(this.Open_menuItem_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "Exit";
			this.menuItem2.Click += new System.EventHandler(this.Exit_menuItem_Click);
			// 
			// panel5
			// 
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel5.Controls.Add(this.dtpTo);
			this.panel5.Controls.Add(this.label8);
			this.panel5.Controls.Add(this.dtpFrom);
			this.panel5.Controls.Add(this.PlayFrom_Lbl);
			this.panel5.Controls.Add(this.tbLastDate);
			this.panel5.Controls.Add(this.label10);
			this.panel5.Controls.Add(this.tbFirstDate);
			this.panel5.Controls.Add(this.label9);
			this.panel5.Enabled = false;
			this.panel5.Location = new System.Drawing.Point(8, 8);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(380, 108);
			this.panel5.TabIndex = 0;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 10);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(100, 20);
			this.label9.TabIndex = 1;
			this.label9.Text = "First recording";
			// 
			// tbFirstDate
			// 
			this.tbFirstDate.ReadOnly = true;
			this.tbFirstDate.Location = new System.Drawing.Point(112, 8);
			this.tbFirstDate.Name = "tbFirstDate";
			this.tbFirstDate.Size = new System.Drawing.Size(256, 20);
			this.tbFirstDate.TabIndex = 2;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 34);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(100, 20);
			this.label10.TabIndex = 3;
			this.label10.Text = "Last recording";
			// 
			// tbLastDate
			// 
			this.tbLastDate.ReadOnly = true;
			this.tbLastDate.Location = new System.Drawing.Point(112, 32);
			this.tbLastDate.Name = "tbLastDate";
			this.tbLastDate.Size = new System.Drawing.Size(256, 20);
			this.tbLastDate.TabIndex = 4;
			// 
			// PlayFrom_Lbl
			// 
			this.PlayFrom_Lbl.Location = new System.Drawing.Point(8, 58);
			this.PlayFrom_Lbl.Name = "PlayFrom_Lbl";
			this.PlayFrom_Lbl.Size = new System.Drawing.Size(100, 20);
			this.PlayFrom_Lbl.TabIndex = 5;
			this.PlayFrom_Lbl.Text = "Play from";
			// 
			// dtpFrom
			// 
			this.dtpFrom.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpFrom.Location = new System.Drawing.Point(112, 56);
			this.dtpFrom.Name = "dtpFrom";
			this.dtpFrom.Size = new System.Drawing.Size(256, 20);
			this.dtpFrom.TabIndex = 6;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 82);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 20);
			this.label8.TabIndex = 7;
			this.label8.Text = "to";
			// 
			// dtpTo
			// 
			this.dtpTo.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpTo.Location = new System.Drawing.Point(112, 80);
			this.dtpTo.Name = "dtpTo";
			this.dtpTo.Size = new System.Drawing.Size(256, 20);
			this.dtpTo.TabIndex = 8;
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel3.Controls.Add(this.trackBar1);
			this.panel3.Controls.Add(this.bPlus);
			this.panel3.Controls.Add(this.label3);
			this.panel3.Controls.Add(this.bMinus);
			this.panel3.Controls.Add(this.bNext);
			this.panel3.Controls.Add(this.bFor);
			this.panel3.Controls.Add(this.bStop);
			this.panel3.Controls.Add(this.bPause);
			this.panel3.Controls.Add(this.bPlay);
			this.panel3.Controls.Add(this.bRev);
			this.panel3.Controls.Add(this.bPrev);
			this.panel3.Location = new System.Drawing.Point(8, 120);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(380, 96);
			this.panel3.TabIndex = 9;
			// 
			// bPrev
			// 
			this.bPrev.Enabled = false;
			this.bPrev.Location = new System.Drawing.Point(8, 8);
			this.bPrev.Name = "bPrev";
			this.bPrev.Size = new System.Drawing.Size(44, 28);
			this.bPrev.TabIndex = 10;
			this.toolTip1.SetToolTip(this.bPrev, "Previous recording");
			this.bPrev.Text = "|<";
			this.bPrev.Click += new System.EventHandler(this.bPrev_Click);
			// 
			// bRev
			// 
			this.bRev.Enabled = false;
			this.bRev.Location = new System.Drawing.Point(56, 8);
			this.bRev.Name = "bRev";
			this.bRev.Size = new System.Drawing.Size(44, 28);
			this.bRev.TabIndex = 11;
			this.toolTip1.SetToolTip(this.bRev, "Back 10 seconds");
			this.bRev.Text = "<<";
			this.bRev.Click += new System.EventHandler(this.bRev_Click);
			// 
			// bPlay
			// 
			this.bPlay.Enabled = false;
			this.bPlay.Location = new System.Drawing.Point(104, 8);
			this.bPlay.Name = "bPlay";
			this.bPlay.Size = new System.Drawing.Size(44, 28);
			this.bPlay.TabIndex = 12;
			this.toolTip1.SetToolTip(this.bPlay, "Play");
			this.bPlay.Text = "Play";
			this.bPlay.Click += new System.EventHandler(this.bPlay_Click);
			// 
			// bPause
			// 
			this.bPause.Enabled = false;
			this.bPause.Location = new System.Drawing.Point(152, 8);
			this.bPause.Name = "bPause";
			this.bPause.Size = new System.Drawing.Size(44, 28);
			this.bPause.TabIndex = 13;
			this.toolTip1.SetToolTip(this.bPause, "Pause");
			this.bPause.Text = "Pause";
			this.bPause.Click += new System.EventHandler(this.bPause_Click);
			// 
			// bStop
			// 
			this.bStop.Enabled = false;
			this.bStop.Location = new System.Drawing.Point(200, 8);
			this.bStop.Name = "bStop";
			this.bStop.Size = new System.Drawing.Size(44, 28);
			this.bStop.TabIndex = 14;
			this.toolTip1.SetToolTip(this.bStop, "Stop");
			this.bStop.Text = "Stop";
			this.bStop.Click += new System.EventHandler(this.bStop_Click);
			// 
			// bFor
			// 
			this.bFor.Enabled = false;
			this.bFor.Location = new System.Drawing.Point(248, 8);
			this.bFor.Name = "bFor";
			this.bFor.Size = new System.Drawing.Size(44, 28);
			this.bFor.TabIndex = 15;
			this.toolTip1.SetToolTip(this.bFor, "Forward 10 seconds");
			this.bFor.Text = ">>";
			this.bFor.Click += new System.EventHandler(this.bFor_Click);
			// 
			// bNext
			// 
			this.bNext.Enabled = false;
			this.bNext.Location = new System.Drawing.Point(296, 8);
			this.bNext.Name = "bNext";
			this.bNext.Size = new System.Drawing.Size(44, 28);
			this.bNext.TabIndex = 16;
			this.toolTip1.SetToolTip(this.bNext, "Next recording");
			this.bNext.Text = ">|";
			this.bNext.Click += new System.EventHandler(this.bNext_Click);
			// 
			// bMinus
			// 
			this.bMinus.Enabled = false;
			this.bMinus.Location = new System.Drawing.Point(8, 48);
			this.bMinus.Name = "bMinus";
			this.bMinus.Size = new System.Drawing.Size(28, 28);
			this.bMinus.TabIndex = 17;
			this.toolTip1.SetToolTip(this.bMinus, "Slower");
			this.bMinus.Text = "-";
			this.bMinus.Click += new System.EventHandler(this.bMinus_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(40, 52);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 20);
			this.label3.TabIndex = 18;
			this.label3.Text = " x  1";
			// 
			// bPlus
			// 
			this.bPlus.Enabled = false;
			this.bPlus.Location = new System.Drawing.Point(84, 48);
			this.bPlus.Name = "bPlus";
			this.bPlus.Size = new System.Drawing.Size(28, 28);
			this.bPlus.TabIndex = 19;
			this.toolTip1.SetToolTip(this.bPlus, "Faster");
			this.bPlus.Text = "+";
			this.bPlus.Click += new System.EventHandler(this.bPlus_Click);
			// 
			// trackBar1
			// 
			this.trackBar1.Enabled = false;
			this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar1.Location = new System.Drawing.Point(116, 44);
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(256, 45);
			this.trackBar1.TabIndex = 20;
			this.trackBar1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseDown);
			this.trackBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseUp);
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.NowPlayingVideo_textBox);
			this.panel2.Controls.Add(this.label7);
			this.panel2.Controls.Add(this.NowPlayingNmea_textBox);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.NowPlayingData_textBox);
			this.panel2.Controls.Add(this.label6);
			this.panel2.Controls.Add(this.NowPlayingSound_textBox);
			this.panel2.Controls.Add(this.label5);
			this.panel2.Controls.Add(this.NowPlayingTime_textBox);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.TimeElapsed_textBox);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Location = new System.Drawing.Point(8, 220);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(380, 160);
			this.panel2.TabIndex = 21;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 20);
			this.label1.TabIndex = 22;
			this.label1.Text = "Elapsed";
			// 
			// TimeElapsed_textBox
			// 
			this.TimeElapsed_textBox.ReadOnly = true;
			this.TimeElapsed_textBox.Location = new System.Drawing.Point(80, 8);
			this.TimeElapsed_textBox.Name = "TimeElapsed_textBox";
			this.TimeElapsed_textBox.Size = new System.Drawing.Size(290, 20);
			this.TimeElapsed_textBox.TabIndex = 23;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 34);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(68, 20);
			this.label4.TabIndex = 24;
			this.label4.Text = "Time";
			// 
			// NowPlayingTime_textBox
			// 
			this.NowPlayingTime_textBox.ReadOnly = true;
			this.NowPlayingTime_textBox.Location = new System.Drawing.Point(80, 32);
			this.NowPlayingTime_textBox.Name = "NowPlayingTime_textBox";
			this.NowPlayingTime_textBox.Size = new System.Drawing.Size(290, 20);
			this.NowPlayingTime_textBox.TabIndex = 25;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 58);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(68, 20);
			this.label5.TabIndex = 26;
			this.label5.Text = "Sound";
			// 
			// NowPlayingSound_textBox
			// 
			this.NowPlayingSound_textBox.ReadOnly = true;
			this.NowPlayingSound_textBox.Location = new System.Drawing.Point(80, 56);
			this.NowPlayingSound_textBox.Name = "NowPlayingSound_textBox";
			this.NowPlayingSound_textBox.Size = new System.Drawing.Size(290, 20);
			this.NowPlayingSound_textBox.TabIndex = 27;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 82);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(68, 20);
			this.label6.TabIndex = 28;
			this.label6.Text = "Data";
			// 
			// NowPlayingData_textBox
			// 
			this.NowPlayingData_textBox.ReadOnly = true;
			this.NowPlayingData_textBox.Location = new System.Drawing.Point(80, 80);
			this.NowPlayingData_textBox.Name = "NowPlayingData_textBox";
			this.NowPlayingData_textBox.Size = new System.Drawing.Size(290, 20);
			this.NowPlayingData_textBox.TabIndex = 29;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 106);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(68, 20);
			this.label2.TabIndex = 30;
			this.label2.Text = "NMEA";
			// 
			// NowPlayingNmea_textBox
			// 
			this.NowPlayingNmea_textBox.ReadOnly = true;
			this.NowPlayingNmea_textBox.Location = new System.Drawing.Point(80, 104);
			this.NowPlayingNmea_textBox.Name = "NowPlayingNmea_textBox";
			this.NowPlayingNmea_textBox.Size = new System.Drawing.Size(290, 20);
			this.NowPlayingNmea_textBox.TabIndex = 31;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 130);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(68, 20);
			this.label7.TabIndex = 32;
			this.label7.Text = "Radar";
			// 
			// NowPlayingVideo_textBox
			// 
			this.NowPlayingVideo_textBox.ReadOnly = true;
			this.NowPlayingVideo_textBox.Location = new System.Drawing.Point(80, 128);
			this.NowPlayingVideo_textBox.Name = "NowPlayingVideo_textBox";
			this.NowPlayingVideo_textBox.Size = new System.Drawing.Size(290, 20);
			this.NowPlayingVideo_textBox.TabIndex = 33;
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel4.Controls.Add(this.listTextRecordings);
			this.panel4.Location = new System.Drawing.Point(8, 384);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(380, 208);
			this.panel4.TabIndex = 34;
			// 
			// listTextRecordings
			// 
			this.listTextRecordings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listTextRecordings.HorizontalScrollbar = true;
			this.listTextRecordings.Location = new System.Drawing.Point(0, 0);
			this.listTextRecordings.Name = "listTextRecordings";
			this.listTextRecordings.Size = new System.Drawing.Size(376, 204);
			this.listTextRecordings.TabIndex = 35;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.ValuePropelerPitch_Lbl);
			this.panel1.Controls.Add(this.PropelerPitch_Lbl);
			this.panel1.Controls.Add(this.ValuePropelerOrder_Lbl);
			this.panel1.Controls.Add(this.PropelerOrder_Lbl);
			this.panel1.Controls.Add(this.ValueWindDirection_Lbl);
			this.panel1.Controls.Add(this.WindDirection_Lbl);
			this.panel1.Controls.Add(this.ValueWindSpeed_Lbl);
			this.panel1.Controls.Add(this.WindSpeed_Lbl);
			this.panel1.Controls.Add(this.ValueEngineResponce_Lbl);
			this.panel1.Controls.Add(this.EngineResponce_Lbl);
			this.panel1.Controls.Add(this.ValueEngineOrder_Lbl);
			this.panel1.Controls.Add(this.EngineOrder_Lbl);
			this.panel1.Controls.Add(this.ValueRudderResponce_Lbl);
			this.panel1.Controls.Add(this.RudderResponce_Lbl);
			this.panel1.Controls.Add(this.ValueRudderOrder_Lbl);
			this.panel1.Controls.Add(this.RudderOrder_Lbl);
			this.panel1.Controls.Add(this.ValueDepth_Lbl);
			this.panel1.Controls.Add(this.Depth_Lbl);
			this.panel1.Controls.Add(this.ValueHeading_Lbl);
			this.panel1.Controls.Add(this.Heading_Lbl);
			this.panel1.Controls.Add(this.ValueSpeed_Lbl);
			this.panel1.Controls.Add(this.Speed_Lbl);
			this.panel1.Controls.Add(this.ValueLognitude_Lbl);
			this.panel1.Controls.Add(this.Lognitude_Lbl);
			this.panel1.Controls.Add(this.ValueLattitude_Lbl);
			this.panel1.Controls.Add(this.Lattitude_Lbl);
			this.panel1.Location = new System.Drawing.Point(396, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(300, 324);
			this.panel1.TabIndex = 36;
			// 
			// Lattitude_Lbl
			// 
			this.Lattitude_Lbl.Location = new System.Drawing.Point(8, 10);
			this.Lattitude_Lbl.Name = "Lattitude_Lbl";
			this.Lattitude_Lbl.Size = new System.Drawing.Size(130, 20);
			this.Lattitude_Lbl.TabIndex = 37;
			this.Lattitude_Lbl.Text = "Latitude";
			// 
			// ValueLattitude_Lbl
			// 
			this.ValueLattitude_Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueLattitude_Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ValueLattitude_Lbl.Location = new System.Drawing.Point(142, 8);
			this.ValueLattitude_Lbl.Name = "ValueLattitude_Lbl";
			this.ValueLattitude_Lbl.Size = new System.Drawing.Size(146, 20);
			this.ValueLattitude_Lbl.TabIndex = 38;
			// 
			// Lognitude_Lbl
			// 
			this.Lognitude_Lbl.Location = new System.Drawing.Point(8, 34);
			this.Lognitude_Lbl.Name = "Lognitude_Lbl";
			this.Lognitude_Lbl.Size = new System.Drawing.Size(130, 20);
			this.Lognitude_Lbl.TabIndex = 39;
			this.Lognitude_Lbl.Text = "Longitude";
			// 
			// ValueLognitude_Lbl
			// 
			this.ValueLognitude_Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueLognitude_Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ValueLognitude_Lbl.Location = new System.Drawing.Point(142, 32);
			this.ValueLognitude_Lbl.Name = "ValueLognitude_Lbl";
			this.ValueLognitude_Lbl.Size = new System.Drawing.Size(146, 20);
			this.ValueLognitude_Lbl.TabIndex = 40;
			// 
			// Speed_Lbl
			// 
			this.Speed_Lbl.Location = new System.Drawing.Point(8, 58);
			this.Speed_Lbl.Name = "Speed_Lbl";
			this.Speed_Lbl.Size = new System.Drawing.Size(130, 20);
			this.Speed_Lbl.TabIndex = 41;
			this.Speed_Lbl.Text = "Speed";
			// 
			// ValueSpeed_Lbl
			// 
			this.ValueSpeed_Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueSpeed_Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ValueSpeed_Lbl.Location = new System.Drawing.Point(142, 56);
			this.ValueSpeed_Lbl.Name = "ValueSpeed_Lbl";
			this.ValueSpeed_Lbl.Size = new System.Drawing.Size(146, 20);
			this.ValueSpeed_Lbl.TabIndex = 42;
			// 
			// Heading_Lbl
			// 
			this.Heading_Lbl.Location = new System.Drawing.Point(8, 82);
			this.Heading_Lbl.Name = "Heading_Lbl";
			this.Heading_Lbl.Size = new System.Drawing.Size(130, 20);
			this.Heading_Lbl.TabIndex = 43;
			this.Heading_Lbl.Text = "Heading";
			// 
			// ValueHeading_Lbl
			// 
			this.ValueHeading_Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueHeading_Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ValueHeading_Lbl.Location = new System.Drawing.Point(142, 80);
			this.ValueHeading_Lbl.Name = "ValueHeading_Lbl";
			this.ValueHeading_Lbl.Size = new System.Drawing.Size(146, 20);
			this.ValueHeading_Lbl.TabIndex = 44;
			// 
			// Depth_Lbl
			// 
			this.Depth_Lbl.Location = new System.Drawing.Point(8, 106);
			this.Depth_Lbl.Name = "Depth_Lbl";
			this.Depth_Lbl.Size = new System.Drawing.Size(130, 20);
			this.Depth_Lbl.TabIndex = 45;
			this.Depth_Lbl.Text = "Depth";
			// 
			// ValueDepth_Lbl
			// 
			this.ValueDepth_Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueDepth_Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ValueDepth_Lbl.Location = new System.Drawing.Point(142, 104);
			this.ValueDepth_Lbl.Name = "ValueDepth_Lbl";
			this.ValueDepth_Lbl.Size = new System.Drawing.Size(146, 20);
			this.ValueDepth_Lbl.TabIndex = 46;
			// 
			// RudderOrder_Lbl
			// 
			this.RudderOrder_Lbl.Location = new System.Drawing.Point(8, 130);
			this.RudderOrder_Lbl.Name = "RudderOrder_Lbl";
			this.RudderOrder_Lbl.Size = new System.Drawing.Size(130, 20);
			this.RudderOrder_Lbl.TabIndex = 47;
			this.RudderOrder_Lbl.Text = "Rudder order";
			// 
			// ValueRudderOrder_Lbl
			// 
			this.ValueRudderOrder_Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueRudderOrder_Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ValueRudderOrder_Lbl.Location = new System.Drawing.Point(142, 128);
			this.ValueRudderOrder_Lbl.Name = "ValueRudderOrder_Lbl";
			this.ValueRudderOrder_Lbl.Size = new System.Drawing.Size(146, 20);
			this.ValueRudderOrder_Lbl.TabIndex = 48;
			// 
			// RudderResponce_Lbl
			// 
			this.RudderResponce_Lbl.Location = new System.Drawing.Point(8, 154);
			this.RudderResponce_Lbl.Name = "RudderResponce_Lbl";
			this.RudderResponce_Lbl.Size = new System.Drawing.Size(130, 20);
			this.RudderResponce_Lbl.TabIndex = 49;
			this.RudderResponce_Lbl.Text = "Rudder response";
			// 
			// ValueRudderResponce_Lbl
			// 
			this.ValueRudderResponce_Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueRudderResponce_Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ValueRudderResponce_Lbl.Location = new System.Drawing.Point(142, 152);
			this.ValueRudderResponce_Lbl.Name = "ValueRudderResponce_Lbl";
			this.ValueRudderResponce_Lbl.Size = new System.Drawing.Size(146, 20);
			this.ValueRudderResponce_Lbl.TabIndex = 50;
			// 
			// EngineOrder_Lbl
			// 
			this.EngineOrder_Lbl.Location = new System.Drawing.Point(8, 178);
			this.EngineOrder_Lbl.Name = "EngineOrder_Lbl";
			this.EngineOrder_Lbl.Size = new System.Drawing.Size(130, 20);
			this.EngineOrder_Lbl.TabIndex = 51;
			this.EngineOrder_Lbl.Text = "Engine order";
			// 
			// ValueEngineOrder_Lbl
			// 
			this.ValueEngineOrder_Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueEngineOrder_Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ValueEngineOrder_Lbl.Location = new System.Drawing.Point(142, 176);
			this.ValueEngineOrder_Lbl.Name = "ValueEngineOrder_Lbl";
			this.ValueEngineOrder_Lbl.Size = new System.Drawing.Size(146, 20);
			this.ValueEngineOrder_Lbl.TabIndex = 52;
			// 
			// EngineResponce_Lbl
			// 
			this.EngineResponce_Lbl.Location = new System.Drawing.Point(8, 202);
			this.EngineResponce_Lbl.Name = "EngineResponce_Lbl";
			this.EngineResponce_Lbl.Size = new System.Drawing.Size(130, 20);
			this.EngineResponce_Lbl.TabIndex = 53;
			this.EngineResponce_Lbl.Text = "Engine response";
			// 
			// ValueEngineResponce_Lbl
			// 
			this.ValueEngineResponce_Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueEngineResponce_Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ValueEngineResponce_Lbl.Location = new System.Drawing.Point(142, 200);
			this.ValueEngineResponce_Lbl.Name = "ValueEngineResponce_Lbl";
			this.ValueEngineResponce_Lbl.Size = new System.Drawing.Size(146, 20);
			this.ValueEngineResponce_Lbl.TabIndex = 54;
			// 
			// WindSpeed_Lbl
			// 
			this.WindSpeed_Lbl.Location = new System.Drawing.Point(8, 226);
			this.WindSpeed_Lbl.Name = "WindSpeed_Lbl";
			this.WindSpeed_Lbl.Size = new System.Drawing.Size(130, 20);
			this.WindSpeed_Lbl.TabIndex = 55;
			this.WindSpeed_Lbl.Text = "Wind speed";
			// 
			// ValueWindSpeed_Lbl
			// 
			this.ValueWindSpeed_Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueWindSpeed_Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ValueWindSpeed_Lbl.Location = new System.Drawing.Point(142, 224);
			this.ValueWindSpeed_Lbl.Name = "ValueWindSpeed_Lbl";
			this.ValueWindSpeed_Lbl.Size = new System.Drawing.Size(146, 20);
			this.ValueWindSpeed_Lbl.TabIndex = 56;
			// 
			// WindDirection_Lbl
			// 
			this.WindDirection_Lbl.Location = new System.Drawing.Point(8, 250);
			this.WindDirection_Lbl.Name = "WindDirection_Lbl";
			this.WindDirection_Lbl.Size = new System.Drawing.Size(130, 20);
			this.WindDirection_Lbl.TabIndex = 57;
			this.WindDirection_Lbl.Text = "Wind direction";
			// 
			// ValueWindDirection_Lbl
			// 
			this.ValueWindDirection_Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueWindDirection_Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ValueWindDirection_Lbl.Location = new System.Drawing.Point(142, 248);
			this.ValueWindDirection_Lbl.Name = "ValueWindDirection_Lbl";
			this.ValueWindDirection_Lbl.Size = new System.Drawing.Size(146, 20);
			this.ValueWindDirection_Lbl.TabIndex = 58;
			// 
			// PropelerOrder_Lbl
			// 
			this.PropelerOrder_Lbl.Location = new System.Drawing.Point(8, 274);
			this.PropelerOrder_Lbl.Name = "PropelerOrder_Lbl";
			this.PropelerOrder_Lbl.Size = new System.Drawing.Size(130, 20);
			this.PropelerOrder_Lbl.TabIndex = 59;
			this.PropelerOrder_Lbl.Text = "Propeller order";
			// 
			// ValuePropelerOrder_Lbl
			// 
			this.ValuePropelerOrder_Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValuePropelerOrder_Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ValuePropelerOrder_Lbl.Location = new System.Drawing.Point(142, 272);
			this.ValuePropelerOrder_Lbl.Name = "ValuePropelerOrder_Lbl";
			this.ValuePropelerOrder_Lbl.Size = new System.Drawing.Size(146, 20);
			this.ValuePropelerOrder_Lbl.TabIndex = 60;
			// 
			// PropelerPitch_Lbl
			// 
			this.PropelerPitch_Lbl.Location = new System.Drawing.Point(8, 298);
			this.PropelerPitch_Lbl.Name = "PropelerPitch_Lbl";
			this.PropelerPitch_Lbl.Size = new System.Drawing.Size(130, 20);
			this.PropelerPitch_Lbl.TabIndex = 61;
			this.PropelerPitch_Lbl.Text = "Propeller pitch";
			// 
			// ValuePropelerPitch_Lbl
			// 
			this.ValuePropelerPitch_Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValuePropelerPitch_Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ValuePropelerPitch_Lbl.Location = new System.Drawing.Point(142, 296);
			this.ValuePropelerPitch_Lbl.Name = "ValuePropelerPitch_Lbl";
			this.ValuePropelerPitch_Lbl.Size = new System.Drawing.Size(146, 20);
			this.ValuePropelerPitch_Lbl.TabIndex = 62;
			// 
			// FixedSignals_Lbl
			// 
			this.FixedSignals_Lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.FixedSignals_Lbl.Location = new System.Drawing.Point(396, 340);
			this.FixedSignals_Lbl.Name = "FixedSignals_Lbl";
			this.FixedSignals_Lbl.Size = new System.Drawing.Size(300, 20);
			this.FixedSignals_Lbl.TabIndex = 63;
			this.FixedSignals_Lbl.Text = "SVDR STATUS";
			// 
			// panelSvdrState
			// 
			this.panelSvdrState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelSvdrState.Controls.Add(this.textPLC);
			this.panelSvdrState.Controls.Add(this.textBat);
			this.panelSvdrState.Controls.Add(this.textNMEA);
			this.panelSvdrState.Controls.Add(this.textAudio);
			this.panelSvdrState.Controls.Add(this.textBox1);
			this.panelSvdrState.Controls.Add(this.textVideo);
			this.panelSvdrState.Controls.Add(this.text220V);
			this.panelSvdrState.Controls.Add(this.text24V);
			this.panelSvdrState.Controls.Add(this.textMic6);
			this.panelSvdrState.Controls.Add(this.textMic5);
			this.panelSvdrState.Controls.Add(this.textMic4);
			this.panelSvdrState.Controls.Add(this.textMic3);
			this.panelSvdrState.Controls.Add(this.textMic2);
			this.panelSvdrState.Controls.Add(this.textMic1);
			this.panelSvdrState.Location = new System.Drawing.Point(396, 364);
			this.panelSvdrState.Name = "panelSvdrState";
			this.panelSvdrState.Size = new System.Drawing.Size(300, 64);
			this.panelSvdrState.TabIndex = 64;
			// 
			// textMic1
			// 
			this.textMic1.ReadOnly = true;
			this.textMic1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textMic1.Location = new System.Drawing.Point(8, 8);
			this.textMic1.Name = "textMic1";
			this.textMic1.Size = new System.Drawing.Size(38, 20);
			this.textMic1.TabIndex = 65;
			this.textMic1.Text = "Mic1";
			// 
			// textMic2
			// 
			this.textMic2.ReadOnly = true;
			this.textMic2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textMic2.Location = new System.Drawing.Point(49, 8);
			this.textMic2.Name = "textMic2";
			this.textMic2.Size = new System.Drawing.Size(38, 20);
			this.textMic2.TabIndex = 66;
			this.textMic2.Text = "Mic2";
			// 
			// textMic3
			// 
			this.textMic3.ReadOnly = true;
			this.textMic3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textMic3.Location = new System.Drawing.Point(90, 8);
			this.textMic3.Name = "textMic3";
			this.textMic3.Size = new System.Drawing.Size(38, 20);
			this.textMic3.TabIndex = 67;
			this.textMic3.Text = "Mic3";
			// 
			// textMic4
			// 
			this.textMic4.ReadOnly = true;
			this.textMic4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textMic4.Location = new System.Drawing.Point(131, 8);
			this.textMic4.Name = "textMic4";
			this.textMic4.Size = new System.Drawing.Size(38, 20);
			this.textMic4.TabIndex = 68;
			this.textMic4.Text = "Mic4";
			// 
			// textMic5
			// 
			this.textMic5.ReadOnly = true;
			this.textMic5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textMic5.Location = new System.Drawing.Point(172, 8);
			this.textMic5.Name = "textMic5";
			this.textMic5.Size = new System.Drawing.Size(38, 20);
			this.textMic5.TabIndex = 69;
			this.textMic5.Text = "Mic5";
			// 
			// textMic6
			// 
			this.textMic6.ReadOnly = true;
			this.textMic6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textMic6.Location = new System.Drawing.Point(213, 8);
			this.textMic6.Name = "textMic6";
			this.textMic6.Size = new System.Drawing.Size(38, 20);
			this.textMic6.TabIndex = 70;
			this.textMic6.Text = "Mic6";
			// 
			// text24V
			// 
			this.text24V.ReadOnly = true;
			this.text24V.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.text24V.Location = new System.Drawing.Point(254, 8);
			this.text24V.Name = "text24V";
			this.text24V.Size = new System.Drawing.Size(38, 20);
			this.text24V.TabIndex = 71;
			this.text24V.Text = "24V";
			// 
			// text220V
			// 
			this.text220V.ReadOnly = true;
			this.text220V.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.text220V.Location = new System.Drawing.Point(8, 34);
			this.text220V.Name = "text220V";
			this.text220V.Size = new System.Drawing.Size(38, 20);
			this.text220V.TabIndex = 72;
			this.text220V.Text = "220V";
			// 
			// textVideo
			// 
			this.textVideo.ReadOnly = true;
			this.textVideo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textVideo.Location = new System.Drawing.Point(49, 34);
			this.textVideo.Name = "textVideo";
			this.textVideo.Size = new System.Drawing.Size(38, 20);
			this.textVideo.TabIndex = 73;
			this.textVideo.Text = "Video";
			// 
			// textBox1
			// 
			this.textBox1.ReadOnly = true;
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox1.Location = new System.Drawing.Point(90, 34);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(38, 20);
			this.textBox1.TabIndex = 74;
			this.textBox1.Text = "";
			// 
			// textAudio
			// 
			this.textAudio.ReadOnly = true;
			this.textAudio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textAudio.Location = new System.Drawing.Point(131, 34);
			this.textAudio.Name = "textAudio";
			this.textAudio.Size = new System.Drawing.Size(38, 20);
			this.textAudio.TabIndex = 75;
			this.textAudio.Text = "Audio";
			// 
			// textNMEA
			// 
			this.textNMEA.ReadOnly = true;
			this.textNMEA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textNMEA.Location = new System.Drawing.Point(172, 34);
			this.textNMEA.Name = "textNMEA";
			this.textNMEA.Size = new System.Drawing.Size(38, 20);
			this.textNMEA.TabIndex = 76;
			this.textNMEA.Text = "NMEA";
			// 
			// textBat
			// 
			this.textBat.ReadOnly = true;
			this.textBat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBat.Location = new System.Drawing.Point(213, 34);
			this.textBat.Name = "textBat";
			this.textBat.Size = new System.Drawing.Size(38, 20);
			this.textBat.TabIndex = 77;
			this.textBat.Text = "Bat";
			// 
			// textPLC
			// 
			this.textPLC.ReadOnly = true;
			this.textPLC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textPLC.Location = new System.Drawing.Point(254, 34);
			this.textPLC.Name = "textPLC";
			this.textPLC.Size = new System.Drawing.Size(38, 20);
			this.textPLC.TabIndex = 78;
			this.textPLC.Text = "PLC";
			// 
			// setupsControl1
			// 
			this.setupsControl1.Visible = false;
			this.setupsControl1.Location = new System.Drawing.Point(396, 436);
			this.setupsControl1.Name = "setupsControl1";
			this.setupsControl1.Size = new System.Drawing.Size(300, 156);
			this.setupsControl1.TabIndex = 79;
			// 
			// IMOSignals_Lbl
			// 
			this.IMOSignals_Lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.IMOSignals_Lbl.Location = new System.Drawing.Point(704, 8);
			this.IMOSignals_Lbl.Name = "IMOSignals_Lbl";
			this.IMOSignals_Lbl.Size = new System.Drawing.Size(170, 20);
			this.IMOSignals_Lbl.TabIndex = 80;
			this.IMOSignals_Lbl.Text = "IMO SIGNALS";
			// 
			// IMO_panel
			// 
			this.IMO_panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.IMO_panel.Location = new System.Drawing.Point(704, 32);
			this.IMO_panel.Name = "IMO_panel";
			this.IMO_panel.Size = new System.Drawing.Size(370, 365);
			this.IMO_panel.TabIndex = 81;
			// 
			// folderBrowserDialog1
			// 
			this.folderBrowserDialog1.ShowNewFolderButton = false;
			// 
			// ScanTimer
			// 
			this.ScanTimer.Interval = 100;
			this.ScanTimer.SynchronizingObject = this;
			this.ScanTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.ScanTimer_Elapsed);
			// 
			// LoadNextBufferTimer
			// 
			this.LoadNextBufferTimer.Interval = 500;
			this.LoadNextBufferTimer.SynchronizingObject = this;
			this.LoadNextBufferTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.LoadNextBufferTimer_Elapsed);
			// 
			// DataPlayer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1084, 600);
			this.Controls.Add(this.IMO_panel);
			this.Controls.Add(this.IMOSignals_Lbl);
			this.Controls.Add(this.setupsControl1);
			this.Controls.Add(this.panelSvdrState);
			this.Controls.Add(this.FixedSignals_Lbl);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel5);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Menu = this.mainMenu;
			this.Name = "DataPlayer";
			this.Text = "Player";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataPlayer_MouseDown);
			this.panel5.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelSvdrState.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ScanTimer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LoadNextBufferTimer)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
