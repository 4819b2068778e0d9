/*
 * Drives the DataPlayer window end to end against the sample recording folder. OpenFolder opens
 * the main window and answers its folder dialog by clicking OK from a WinForms timer. Play sets
 * the time range and starts playback. The tests then read private fields and call handlers through
 * Reflect, pumping the message loop with Until so form timers keep firing. Timing checks bound
 * play time and sound position between stopwatch readings taken around each call, since playback
 * keeps moving between reads. ShipState, Open and Module are also tested on their own, for record
 * round trips, folder choice, and position and hex formatting.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Player;
using PrivoTec;
using System.Drawing;
using Buffer = Microsoft.DirectX.DirectSound.Buffer;
using Xunit;

public class PlayerTests
{
	/// <summary>
	/// Climbs four folders up from the test output folder to reach the sample recordings; the
	/// timings described at SampleShown come from these files.
	/// </summary>
	static readonly string Sample = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../003_Player/sample"));

	/// <summary>
	/// Polls done every 10 ms while pumping Windows messages, so timers and handlers on this thread
	/// keep running. It returns done's value read once more at the end, so a condition that turns
	/// true at the deadline still counts. Until(() =&gt; false, n) serves as an n ms wait that
	/// keeps the UI alive.
	/// </summary>
	static bool Until(Func<bool> done, int milliseconds)
	{
		Stopwatch clock = Stopwatch.StartNew();
		while (!done() && clock.ElapsedMilliseconds < milliseconds)
		{
			Application.DoEvents();
			Thread.Sleep(10);
		}
		return done();
	}

	/// <summary>
	/// Searches the control tree depth first for the first Button whose Text matches exactly, and
	/// returns null when none does.
	/// </summary>
	static Button FindButton(Control parent, string text)
	{
		foreach (Control c in parent.Controls)
		{
			Button b = c as Button;
			if (b != null && b.Text == text)
				return b;
			Button inner = FindButton(c, text);
			if (inner != null)
				return inner;
		}
		return null;
	}

	/// <summary>
	/// The main window as Main makes it, with File > Open answered by choosing the folder.
	/// </summary>
	static DataPlayer OpenFolder(string folder)
	{
		DataPlayer player = new DataPlayer();
		player.Show();
		// Setting the dialog's path before the menu handler shows it means that clicking OK
		// returns this folder.
		Reflect.Get<FolderBrowserDialog>(player, "folderBrowserDialog1").SelectedPath = folder;
		// The folder dialog is modal and blocks Open_menuItem_Click until it closes, so a timer
		// pumped by the dialog's own message loop has to press OK on it. On each tick it looks for
		// any open form other than the player that has an OK button.
		System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer();
		answer.Interval = 200;
		answer.Tick += delegate
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
				if (f != player && FindButton(f, "OK") != null)
				{
					// Stopping the timer before the click keeps a later tick from pressing OK on
					// some other window.
					answer.Stop();
					FindButton(f, "OK").PerformClick();
				}
		};
		answer.Start();
		Reflect.Click(player, "Open_menuItem_Click");
		// Also stops the timer if the handler returned without showing a dialog.
		answer.Stop();
		return player;
	}

	static string Text(DataPlayer player, string name)
	{
		return Reflect.Get<Control>(player, name).Text;
	}

	[Fact]
	public void OpenShowsTheFirstAndLastRecordingTimes()
	{
		// The sample's first and last records are 13 s apart, and opening also moves the To picker
		// to the last time.
		DataPlayer player = OpenFolder(Sample);
		Assert.Equal("2026-12-14 10:00:00", Text(player, "tbFirstDate"));
		Assert.Equal("2026-12-14 10:00:13", Text(player, "tbLastDate"));
		Assert.Equal(new DateTime(2026, 12, 14, 10, 0, 13), Reflect.Get<DateTimePicker>(player, "dtpTo").Value);
		Assert.True(Reflect.Get<Button>(player, "bPlay").Enabled);
		player.Close();

		// A fresh empty folder leaves the first-date box empty and Play disabled.
		DataPlayer empty = OpenFolder(Reflect.NewWorkFolder());
		Assert.Equal("", Text(empty, "tbFirstDate"));
		Assert.False(Reflect.Get<Button>(empty, "bPlay").Enabled);
		empty.Close();
	}

	static T Field<T>(DataPlayer player, string name)
	{
		return Reflect.Get<T>(player, name);
	}

	/// <summary>
	/// Plays the range until the scan has positioned everything at its start.
	/// </summary>
	static DataPlayer Play(string folder, DateTime from, DateTime to)
	{
		DataPlayer player = OpenFolder(folder);
		Field<DateTimePicker>(player, "dtpFrom").Value = from;
		Field<DateTimePicker>(player, "dtpTo").Value = to;
		Reflect.Click(player, "bPlay_Click");
		// The play time box stays empty until the first scan has run, so waiting up to 10 s for
		// text marks that play has begun.
		Assert.True(Until(() => Text(player, "NowPlayingTime_textBox") != "", 10000));
		return player;
	}

	/// <summary>
	/// Checks that the Player shows what the sample recorded for the second of the time it shows,
	/// which holds however far the play clock has run, and returns that second. The sample has a
	/// ship-state record a second (12.3 kn at 10:00:00, 0.1 kn more each second) and radar images
	/// from 10:00:00 and 10:00:06.
	/// </summary>
	static int SampleShown(DataPlayer player)
	{
		// Example: if the shown second is 7, the speed must read 13.0 to three decimal places and
		// the image must be the one from second 6.
		int second = DateTime.Parse(Text(player, "NowPlayingTime_textBox")).Second;
		Assert.Equal(12.3 + 0.1 * second, double.Parse(Text(player, "ValueSpeed_Lbl")), 3);
		Assert.Equal(second < 6 ? "R20261214100000.png" : "R20261214100006.png", Text(player, "NowPlayingVideo_textBox"));
		return second;
	}

	/// <summary>
	/// Runs a scan and pauses at once, so that the play time and the sound position are read
	/// together; returns the seconds between the two, by which the sound may run ahead.
	/// </summary>
	static double ScanAndPause(DataPlayer player)
	{
		// Timed from before the scan, so the returned span covers both the scan and the pause.
		Stopwatch clock = Stopwatch.StartNew();
		Reflect.Call(player, "ScanTimer_Elapsed", null, null);
		Reflect.Click(player, "bPause_Click");
		return clock.Elapsed.TotalSeconds;
	}

	static DateTime At(int second)
	{
		return new DateTime(2026, 12, 14, 10, 0, second);
	}

	static bool Red(DataPlayer player, int group, int index)
	{
		// ImoOpeningFire is a grid of labels indexed by group and position; a signal counts as set
		// when its label is red.
		return Field<Label[,]>(player, "ImoOpeningFire")[group, index].BackColor == Color.Red;
	}

	static void Finish(DataPlayer player)
	{
		Reflect.Click(player, "bStop_Click");
		player.Close();
	}

	[Fact]
	public void RecordsWrittenByShipStateAreReadBack()
	{
		// A fresh work folder keeps these files apart from the sample.
		string dir = Reflect.NewWorkFolder() + "/";
		ShipState recorder = new ShipState();
		// With SaveMode 0 each record goes to both prefixed paths. The b file's length is checked
		// and the a file is read back.
		recorder.SaveMode = 0;
		recorder.CreateFiles(dir + "a", dir + "b");
		for (int i = 0; i < 2; i++)
		{
			recorder.Datetime = At(i);
			// SVDR is 1 and then 2, so reading back 2 shows that the second record was the last
			// one read.
			recorder.SVDR = 1 << i;
			// SetIndexed at index 13 returns 0, and the last value it took, 11, comes back as
			// PropelerPitch. At index 14 it returns -1.
			Assert.Equal(0, recorder.SetIndexed(10 + i, 13));
			// Signal 255 is set only in the second record.
			recorder.FireDoors.Signal[255] = i == 1;
			recorder.WriteRecord();
		}
		Assert.Equal(-1, recorder.SetIndexed(1, 14));
		// Two records make the file exactly twice RecordSize long, so records have a fixed size
		// and the file has no header.
		Assert.Equal(2 * ShipState.RecordSize, new FileInfo(dir + "b" + recorder.ShortFileName).Length);

		ShipState player = new ShipState();
		player.OpenFile(dir + "a" + recorder.ShortFileName);
		Assert.True(player.ReadRecord());
		Assert.True(player.ReadRecord());
		Assert.Equal(At(1), player.Datetime);
		Assert.Equal(2, player.SVDR);
		Assert.Equal(11f, player.PropelerPitch);
		Assert.True(player.FireDoors.Signal[255]);
		// A third read returns false at the end of the file.
		Assert.False(player.ReadRecord());
		player.CloseFile();

		// A new pair of files closes the last one.
		string first = dir + "a" + recorder.ShortFileName;
		recorder.CreateFiles(dir + "c", dir + "d");
		// Opening the first file with FileShare.None succeeds only if the recorder released it
		// when CreateFiles made the new pair.
		new FileStream(first, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
	}

	[Fact]
	public void OpenDialogReturnsTheSelectedFolderOnlyThroughOpen()
	{
		string dir = Reflect.NewWorkFolder();
		// The subfolder is there to check that the tree lists the selected folder's children.
		Directory.CreateDirectory(Path.Combine(dir, "voyage"));
		Open dialog = new Open();
		dialog.Show();
		TreeView tree = Reflect.Get<TreeView>(dialog, "treeView");
		TreeNode node = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "/");
		// Walks down from the root node "/" one path segment at a time, selecting each node before
		// searching its children.
		foreach (string part in dir.Trim('/').Split('/'))
		{
			tree.SelectedNode = node;
			node = node.Nodes.Cast<TreeNode>().First(n => n.Text == part);
		}
		tree.SelectedNode = node;
		Assert.Equal("voyage", node.Nodes[0].Text);
		Reflect.Click(dialog, "Open_button_Click");
		// Open_button_Click hands back the selected node's path as Directory.
		Assert.Equal(dir, dialog.Directory);

		// Closing without pressing Open leaves Directory null, even with a node selected.
		Open cancelled = new Open();
		Reflect.Get<TreeView>(cancelled, "treeView").SelectedNode = Reflect.Get<TreeView>(cancelled, "treeView").Nodes[0];
		cancelled.Close();
		Assert.Null(cancelled.Directory);
	}

	[Fact]
	public void DisplayHelpersFormatPositionsAndParseNmeaAndHex()
	{
		// Positions are held in minutes: 3135.5 is 52*60 + 15.5 and prints as N52°15.500'.
		// Negative latitudes print as south.
		Assert.Equal("N52\u00b015.500'", Module.LatitudeToString(3135.5f));
		Assert.Equal("S00\u00b030.250'", Module.LatitudeToString(-30.25f));
		// Longitude signs run the other way: -270.02 is E004°30.020', and 7205 (120*60 + 5) is
		// W120°05.000'.
		Assert.Equal("E004\u00b030.020'", Module.LongitudeToString(-270.02f));
		Assert.Equal("W120\u00b005.000'", Module.LongitudeToString(7205f));
		// NMEA degree-minute text converts back to minutes: "5215.5" gives 3135.5, and "00430.25"
		// gives 270.25.
		Assert.Equal(3135.5f, Module.NMEAToLatitude("5215.5"));
		Assert.Equal(270.25f, Module.NMEAToLongitude("00430.25"));
		// HexToByte takes one or two hex digits in either case and gives 0 for bad digits or for
		// more than two. HexToInt also accepts a 0x prefix.
		Assert.Equal(31, Module.HexToByte("1f"));
		Assert.Equal(10, Module.HexToByte("A"));
		Assert.Equal(0, Module.HexToByte("zz"));
		Assert.Equal(0, Module.HexToByte("123"));
		Assert.Equal(0x1234, Module.HexToInt("1234"));
		Assert.Equal(0x12345, Module.HexToInt("0x12345"));
	}

	[Fact]
	public void SoundStreamHeaderIsTheRecordingsPcmFormat()
	{
		DataPlayer player = OpenFolder(Sample);
		Reflect.Call(player, "OpenCodec");
		// Decoding the first recording from its start must give the same bytes as the sample .wav
		// file, header included.
		Reflect.Call(player, "DecompressData", 1, 0);
		byte[] stream = Field<MemoryStream>(player, "MemStream1").ToArray();
		Assert.Equal(File.ReadAllBytes(Path.Combine(Sample, "S20261214100000.wav")), stream);
		player.Close();
	}

	[Fact]
	public void PlaysSoundStateSignalsNmeaAndImagesInTimeAndStopsAtTheEnd()
	{
		DataPlayer player = Play(Sample, At(0), At(13));
		// Indexed by CurrentSoundNum, which is 0 or 1 for the sample, to keep the file name shown
		// for each recording.
		string[] sounds = new string[2];
		int secondSoundPosition = 0;
		double secondSoundFrom = -1, secondSoundTo = -1;
		// Cleared if any poll finds the label at group 0, index 5 disagreeing with whether the
		// shown time has reached second 4.
		bool imoSetOnTime = true;
		Assert.True(Until(delegate
		{
			int soundNum = Field<int>(player, "CurrentSoundNum");
			sounds[soundNum] = Text(player, "NowPlayingSound_textBox");
			double time = Field<double>(player, "timeElapsed");
			// The reads stop before 12.5 s, so the second recording's end at 13 s is never
			// reached.
			if (soundNum == 1 && time < 12.5)
			{
				// The second recording started at or before the first play time it is seen at,
				// and its position is read after the play time shown; before 12.5 s its end at
				// 13 s is not reached.
				if (secondSoundFrom < 0)
					secondSoundFrom = time;
				secondSoundTo = time;
				secondSoundPosition = Field<Buffer>(player, "ap_Buffer").PlayPosition;
			}
			DateTime shown = DateTime.Parse(Text(player, "NowPlayingTime_textBox"));
			imoSetOnTime &= Red(player, 0, 5) == (shown >= At(4));
			// Play is over once Play is enabled again; 30 s leaves room for the 13 s range plus
			// start-up.
			return Field<Button>(player, "bPlay").Enabled;
		}, 30000));
		Assert.True(imoSetOnTime);
		Assert.Equal(new[] { "S20261214100000.wav", "S20261214100008.wav" }, sounds);
		// At x1 the buffer moves 16000 bytes a second (8000 samples of two bytes each, since x8
		// gives 64000 samples and 128000 bytes). The second sound's position must therefore cover
		// at least the play time seen since it first appeared.
		Assert.True(secondSoundPosition >= (secondSoundTo - secondSoundFrom) * 16000);
		int second = SampleShown(player);
		// Latitude minutes grow by 0.01 a second from 15.50. For example, second 3 shows
		// N52°15.530'.
		Assert.Equal("N52\u00b015." + (50 + second) + "0'", Text(player, "ValueLattitude_Lbl"));
		Assert.Equal(second >= 6, Red(player, 2, 3));
		Assert.Equal(second >= 2 && second <= 8, Red(player, 1, 12));
		// text220V and textMic3 show red while a signal is active and light green otherwise.
		Assert.Equal(second >= 10 ? Color.Red : Color.LightGreen, Field<TextBox>(player, "text220V").BackColor);
		Assert.Equal(second >= 3 && second <= 8 ? Color.Red : Color.LightGreen, Field<TextBox>(player, "textMic3").BackColor);
		ListBox nmea = Field<ListBox>(player, "listTextRecordings");
		Assert.StartsWith("$GPRMC,100000,", (string)nmea.Items[0]);
		// The NMEA list gains two lines a second, so item 2*second is the first line from the
		// shown second.
		Assert.StartsWith("$GPRMC,1000" + second.ToString("00") + ",", (string)nmea.Items[2 * second]);
		Assert.NotNull(Field<PicPlayer>(player, "PicViewer").pictureBox.Image);
		player.Close();
	}

	[Fact]
	public void PauseFreezesTimeAndSoundAndResumeGoesOnFromThere()
	{
		DataPlayer player = Play(Sample, At(0), At(13));
		Until(() => Field<double>(player, "timeElapsed") >= 1, 3000);
		// Pausing right after a scan fixes the elapsed time and sound position at a single
		// reading; pausing is how far the sound may be ahead.
		double pausing = ScanAndPause(player);
		double paused = Field<double>(player, "timeElapsed");
		int position = Field<Buffer>(player, "ap_Buffer").PlayPosition;
		// For 1.5 s of pumped messages neither the time nor the buffer position may move.
		Until(() => false, 1500);
		Assert.Equal(paused, Field<double>(player, "timeElapsed"));
		Assert.Equal(position, Field<Buffer>(player, "ap_Buffer").PlayPosition);
		Stopwatch clock = Stopwatch.StartNew();
		Reflect.Click(player, "bPause_Click");
		double resuming = clock.Elapsed.TotalSeconds;
		Until(() => false, 1000);
		// Time and sound go on from where they were paused by the time since the resume: at least
		// from its end until now, at most from before it until after the scan.
		double from = clock.Elapsed.TotalSeconds - resuming;
		int moved = Field<Buffer>(player, "ap_Buffer").PlayPosition - position;
		Reflect.Call(player, "ScanTimer_Elapsed", null, null);
		double to = clock.Elapsed.TotalSeconds;
		// The upper bound for time also allows pausing, the span over which the paused reading was
		// taken; 10 ms covers timer slack.
		Assert.InRange(Field<double>(player, "timeElapsed") - paused, from - 0.01, to + pausing + 0.01);
		// Dividing by 16000 turns buffer bytes into seconds at x1.
		Assert.InRange(moved / 16000.0, from - 0.01, to + 0.01);
		Finish(player);
	}

	[Fact]
	public void StopEndsPlayAndPlayStartsAgain()
	{
		DataPlayer player = Play(Sample, At(0), At(13));
		// Stops after at least 1 s of play; the shown time must then hold still for 500 ms.
		Until(() => Field<double>(player, "timeElapsed") >= 1, 3000);
		Reflect.Click(player, "bStop_Click");
		Assert.True(Field<Button>(player, "bPlay").Enabled);
		Assert.False(Field<Button>(player, "bStop").Enabled);
		string shown = Text(player, "NowPlayingTime_textBox");
		Until(() => false, 500);
		Assert.Equal(shown, Text(player, "NowPlayingTime_textBox"));
		Stopwatch clock = Stopwatch.StartNew();
		Reflect.Click(player, "bPlay_Click");
		Assert.True(Until(() => Text(player, "NowPlayingTime_textBox") != "", 10000));
		// Play starts again from the range start, so the first shown time lies between second 0
		// and the time taken to reach it.
		Assert.InRange(DateTime.Parse(Text(player, "NowPlayingTime_textBox")), At(0), At(0).AddSeconds(clock.Elapsed.TotalSeconds));
		Finish(player);
	}

	[Fact]
	public void RangeStartingInsideARecordingPlaysFromThere()
	{
		DataPlayer player = Play(Sample, At(9), At(13));
		// The range starts at second 9, inside the recording named for second 8, so the scan has
		// already chosen sound 1.
		Assert.Equal(1, Field<int>(player, "CurrentSoundNum"));
		double ahead = ScanAndPause(player);
		// timeElapsed counts from second 9 while the recording began at second 8, which puts play
		// one second further into it. For example, 2.4 s elapsed means 3.4 s in, or 54400 bytes.
		double intoRecording = 1 + Field<double>(player, "timeElapsed");
		// The sound may be up to half a second behind, or ahead by the scan-and-pause span.
		Assert.InRange(Field<Buffer>(player, "ap_Buffer").PlayPosition / 16000.0 - intoRecording, -0.5, ahead + 0.01);
		Assert.InRange(SampleShown(player), 9, 13);
		// The NMEA list starts at the range start, not at the recording's start.
		Assert.StartsWith("$GPRMC,100009,", (string)Field<ListBox>(player, "listTextRecordings").Items[0]);
		Finish(player);
	}

	[Fact]
	public void NmeaAndDataFilesAreFollowedFromTheOnesAtTheSoundsStart()
	{
		string dir = Reflect.NewWorkFolder();
		File.Copy(Path.Combine(Sample, "S20261214100000.wav"), Path.Combine(dir, "S20261214100000.wav"));
		// The file named two seconds before the sound must not be read; the list holds only $FIRST
		// and $SECOND.
		File.WriteAllText(Path.Combine(dir, "N20261214095958.txt"), "20261214095958 $OLD\n");
		File.WriteAllText(Path.Combine(dir, "N20261214100000.txt"), "20261214100000 $FIRST\n");
		File.WriteAllText(Path.Combine(dir, "N20261214100001.txt"), "20261214100001 $SECOND\n");
		ShipState recorder = new ShipState();
		recorder.SaveMode = 1;
		for (int i = 0; i < 2; i++)
		{
			// Each pass makes a new file in the folder for one record, then renames it to the
			// V-prefixed name for its second.
			recorder.CreateFiles(dir + "/", dir + "/");
			recorder.Datetime = At(i);
			recorder.Speed = 20 + i;
			recorder.WriteRecord();
			File.Move(Path.Combine(dir, recorder.ShortFileName), Path.Combine(dir, "V2026121410000" + i + ".dat"));
		}
		DataPlayer player = Play(dir, At(0), At(3));
		// Speed 21 exists only in the second data file, so seeing it shows that play moved on to
		// that file.
		Assert.True(Until(() => Text(player, "ValueSpeed_Lbl") == "21", 10000));
		Assert.Equal("V20261214100001.dat", Text(player, "NowPlayingData_textBox"));
		Assert.Equal(new object[] { "$FIRST", "$SECOND" }, Field<ListBox>(player, "listTextRecordings").Items.Cast<object>().ToArray());
		Finish(player);
	}

	/// <summary>
	/// Clicks a transport button and waits until LoadNextBufferTimer has re-enabled the
	/// navigation and the scan has run again.
	/// </summary>
	static void Press(DataPlayer player, string handler)
	{
		Reflect.Click(player, handler);
		// Both conditions are needed, because the jump is done only when the buttons are back and
		// timeJump is cleared.
		Assert.True(Until(() => Field<Button>(player, "bRev").Enabled && !Field<bool>(player, "timeJump"), 10000));
	}

	[Fact]
	public void SpeedGoesToX8AndBackToX1DuringPlay()
	{
		DataPlayer player = Play(Sample, At(0), At(13));
		// Waits for the speed buttons to be enabled after play begins.
		Until(() => Field<Button>(player, "bPlus").Enabled, 2000);
		foreach (string speed in new[] { " x  2", " x  4", " x  8" })
		{
			Press(player, "bPlus_Click");
			Assert.Equal(speed, Text(player, "label3"));
		}
		// At x8 the sample rate is eight times 8000, and the buffer moves 128000 bytes a second.
		Assert.Equal(64000, Field<int>(player, "SampleRate"));
		Assert.Equal(128000, Reflect.Get<int>(Field<Buffer>(player, "ap_Buffer"), "bytesPerSecond"));
		Assert.Equal(125, Field<int>(player, "timeDivider"));
		foreach (string speed in new[] { " x  4", " x  2", " x  1" })
		{
			Press(player, "bMinus_Click");
			Assert.Equal(speed, Text(player, "label3"));
		}
		Assert.Equal(8000, Field<int>(player, "SampleRate"));
		Finish(player);
	}

	[Fact]
	public void SeekAndJumpsShowTheDataOfTheNewTime()
	{
		DataPlayer player = Play(Sample, At(0), At(13));
		TrackBar track = Field<TrackBar>(player, "trackBar1");
		Stopwatch clock = Stopwatch.StartNew();
		// Calls the mouse handlers around the value change as a drag would, so the release jumps
		// to second 6.
		Reflect.Call(player, "trackBar1_MouseDown", track, null);
		track.Value = 6;
		Reflect.Call(player, "trackBar1_MouseUp", track, null);
		Assert.True(Until(() => !Field<bool>(player, "timeJump"), 10000));
		// The shown second must be at least 6 and at most 6 plus the time since the seek.
		Assert.InRange(SampleShown(player), 6, 6 + clock.Elapsed.TotalSeconds);

		clock.Restart();
		Press(player, "bRev_Click");
		// After Rev the shown second lies between 0 and the seconds since the restart, and the
		// NMEA list starts over from second 0.
		Assert.InRange(SampleShown(player), 0, clock.Elapsed.TotalSeconds);
		Assert.StartsWith("$GPRMC,100000,", (string)Field<ListBox>(player, "listTextRecordings").Items[0]);

		Press(player, "bFor_Click");
		// The clock is not restarted, so this bound also covers the Rev before it; Forward reaches
		// at least second 10, inside the second recording.
		Assert.InRange(SampleShown(player), 10, 10 + clock.Elapsed.TotalSeconds);
		Assert.Equal(1, Field<int>(player, "CurrentSoundNum"));
		Finish(player);
	}

	[Fact]
	public void PrevOnTheFirstRecordingGoesToItsStartAndNextOnTheLastStays()
	{
		DataPlayer player = Play(Sample, At(0), At(13));
		// Prev after 2 s in the first recording goes back to that recording's start.
		Until(() => Field<double>(player, "timeElapsed") >= 2, 3000);
		Stopwatch clock = Stopwatch.StartNew();
		Press(player, "bPrev_Click");
		Assert.InRange(Field<double>(player, "timeElapsed"), 0, clock.Elapsed.TotalSeconds);
		clock.Restart();
		// Next jumps to the second recording, which begins 8 s into the range.
		Press(player, "bNext_Click");
		Assert.InRange(Field<double>(player, "timeElapsed"), 8, 8 + clock.Elapsed.TotalSeconds);
		Assert.Equal(1, Field<int>(player, "CurrentSoundNum"));
		// Next on the last recording starts no jump: timeJump stays false and Next stays enabled.
		Reflect.Click(player, "bNext_Click");
		Assert.False(Field<bool>(player, "timeJump"));
		Assert.True(Field<Button>(player, "bNext").Enabled);
		Finish(player);
	}

	[Fact]
	public void ViewShowsClosedWindowsAgainAndExitCloses()
	{
		DataPlayer player = Play(Sample, At(0), At(13));
		Reflect.Click(player, "bStop_Click");
		MenuItem view = Field<MenuItem>(player, "View_menuItem");
		// Each pair names a child window field and the View item that shows that window again.
		string[][] windows = { new[] { "PicViewer", "Video_menuItem" }, new[] { "OpenDoorSignals", "OpenDoors_menuItem" }, new[] { "FireDoorSignals", "FireDoors_menuItem" } };
		foreach (string[] w in windows)
		{
			Form window = Field<Form>(player, w[0]);
			MenuItem item = Field<MenuItem>(player, w[1]);
			window.Close();
			Assert.False(window.Visible);
			// Selecting the View menu enables an item only while its window is hidden.
			Reflect.Call(player, "View_menuItem_Select", view, EventArgs.Empty);
			Assert.True(item.Enabled);
			Reflect.Click(player, w[1] + "_Click");
			Assert.True(window.Visible);
			Reflect.Call(player, "View_menuItem_Select", view, EventArgs.Empty);
			Assert.False(item.Enabled);
		}
		// Exit disposes the main window.
		Reflect.Click(player, "Exit_menuItem_Click");
		Assert.True(player.IsDisposed);
	}
}
