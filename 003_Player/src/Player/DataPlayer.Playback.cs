using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.DirectX.DirectSound;
using PrivoTec;
using Buffer = Microsoft.DirectX.DirectSound.Buffer;

namespace Player
{
	public partial class DataPlayer
	{
		/// <summary>
		/// The recordings' sample rate; SampleRate doubles from it for the faster speeds.
		/// </summary>
		private const int BaseSampleRate = 8000;
		private const int SignalsPerRow = 16;
		private const int SignalSize = 22;

		/// <summary>
		/// True while the sound buffer of the current recording waits for its time to come.
		/// </summary>
		bool soundWaiting;

		public DataPlayer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Ship = new ShipState();
			OpenDoorSignals = new OpenDoor();
			FireDoorSignals = new FireDoor();

			SampleRate = BaseSampleRate;
			Bits = 16;
			Channels = 1;
			timeDivider = 1000;
			StreamInUse = 1;

			ap_Device = new Device();
			ap_Device.SetCooperativeLevel(this, CooperativeLevel.Priority);

			ImoOpeningFire = new Label[3, MaxSignals];
			Panel[] panels = { IMO_panel, OpenDoorSignals.Opening_panel, FireDoorSignals.FireDoor_panel };
			for (int group = 0; group < 3; group++)
			{
				panels[group].SuspendLayout();
				for (int i = 0; i < MaxSignals; i++)
				{
					Label signal = new Label();
					signal.Font = new Font("Microsoft Sans Serif", 6.75F);
					signal.Location = new Point(2 + (i % SignalsPerRow) * SignalSize, 2 + (i / SignalsPerRow) * SignalSize);
					signal.Size = new Size(SignalSize - 1, SignalSize - 1);
					signal.Text = Convert.ToString(i);
					signal.TextAlign = ContentAlignment.MiddleCenter;
					ImoOpeningFire[group, i] = signal;
					panels[group].Controls.Add(signal);
				}
				panels[group].ResumeLayout(false);
			}

			OpenDoorSignals.Show();
			FireDoorSignals.Show();
		}

		/// <summary>
		/// The time a recording file starts at: the stamp after its first letter.
		/// </summary>
		private static DateTime FileTime(FileInfo file)
		{
			return DateTime.ParseExact(file.Name.Substring(1, 14), "yyyyMMddHHmmss", null);
		}

		/// <summary>
		/// The last of the files (ordered by time) that starts at or before the time, or the
		/// first if all start later.
		/// </summary>
		private static int FileAt(FileInfo[] files, DateTime time)
		{
			int index = 0;
			while (index + 1 < files.Length && FileTime(files[index + 1]) <= time)
				index++;
			return index;
		}

		/// <summary>
		/// The wave data of a sound recording: the data chunk of its RIFF file.
		/// </summary>
		private byte[] ReadWaveData(int fileNum)
		{
			WaveFile = new FileStream(soundFiles[fileNum].FullName, FileMode.Open, FileAccess.Read);
			Reader = new BinaryReader(WaveFile);
			try
			{
				Reader.ReadBytes(12);
				while (WaveFile.Position + 8 <= WaveFile.Length)
				{
					string chunk = new string(Reader.ReadChars(4));
					int size = Reader.ReadInt32();
					if (chunk == "data")
						return Reader.ReadBytes(size);
					WaveFile.Position += size;
				}
				return new byte[0];
			}
			finally
			{
				Reader.Close();
			}
		}

		/// <summary>
		/// Lists the folder's recordings in time order and shows the first and last recording
		/// times; the range pickers are set to them. With no sound recording Play stays disabled.
		/// </summary>
		private void LoadFiles()
		{
			foreach (FileInfo[] files in new FileInfo[][] { soundFiles, videoFiles, nmeaFiles, dataFiles })
				Array.Sort(files, delegate(FileInfo a, FileInfo b) { return string.CompareOrdinal(a.Name, b.Name); });

			bPlay.Enabled = soundFiles.Length > 0;
			if (soundFiles.Length == 0)
			{
				tbFirstDate.Text = "";
				tbLastDate.Text = "";
				return;
			}

			DateTime first = FileTime(soundFiles[0]);
			int last = soundFiles.Length - 1;
			DateTime end = FileTime(soundFiles[last]).AddSeconds(ReadWaveData(last).Length / (double)(BaseSampleRate * Channels * Bits / 8));
			tbFirstDate.Text = first.ToString(dtpFrom.CustomFormat);
			tbLastDate.Text = end.ToString(dtpFrom.CustomFormat);
			dtpFrom.Value = first;
			dtpTo.Value = end;
		}

		/// <summary>
		/// Fills the four wave formats: PCM, Channels and Bits; the source and destination at the
		/// recordings' rate, the new pair at SampleRate, the rate of the current speed.
		/// </summary>
		unsafe private void OpenCodec()
		{
			if (pwfxSrc == null)
			{
				pwfxSrc = (tWAVEFORMATEX*)Marshal.AllocHGlobal(sizeof(tWAVEFORMATEX));
				pwfxDst = (tWAVEFORMATEX*)Marshal.AllocHGlobal(sizeof(tWAVEFORMATEX));
				newpwfxSrc = (tWAVEFORMATEX*)Marshal.AllocHGlobal(sizeof(tWAVEFORMATEX));
				newpwfxDst = (tWAVEFORMATEX*)Marshal.AllocHGlobal(sizeof(tWAVEFORMATEX));
			}
			tWAVEFORMATEX*[] formats = { pwfxSrc, pwfxDst, newpwfxSrc, newpwfxDst };
			for (int i = 0; i < formats.Length; i++)
			{
				int rate = i < 2 ? BaseSampleRate : SampleRate;
				formats[i]->wFormatTag = 1;
				formats[i]->nChannels = (ushort)Channels;
				formats[i]->nSamplesPerSec = (uint)rate;
				formats[i]->wBitsPerSample = (ushort)Bits;
				formats[i]->nBlockAlign = (ushort)(Channels * Bits / 8);
				formats[i]->nAvgBytesPerSec = (uint)(rate * Channels * Bits / 8);
				formats[i]->cbSize = 0;
			}
		}

		/// <summary>
		/// Reads a sound recording into MemStream1 or MemStream2. The recordings are PCM, so the
		/// samples pass through unchanged.
		/// </summary>
		private void DecompressData(int stream, int fileNum)
		{
			byte[] samples = ReadWaveData(fileNum);
			if (stream == 2)
				WriteDataToStream2(samples);
			else
				WriteDataToStream1(samples);
		}

		private void ClosePlayer(int stream)
		{
			Buffer buffer = stream == 2 ? ap_Buffer2 : ap_Buffer1;
			if (buffer != null)
				buffer.Dispose();
			if (stream == 2)
				ap_Buffer2 = null;
			else
				ap_Buffer1 = null;
		}

		/// <summary>
		/// Ends playback: timers, sound and NMEA file closed; Play can start again.
		/// </summary>
		private void Stop()
		{
			ScanTimer.Enabled = false;
			LoadNextBufferTimer.Enabled = false;
			paused = false;
			stopped = true;
			ClosePlayer(1);
			ClosePlayer(2);
			Ship.CloseFile();
			if (nmeaStream != null)
				nmeaStream.Close();
			nmeaStream = null;

			bPlay.Enabled = true;
			bStop.Enabled = false;
			bPause.Enabled = false;
			bRev.Enabled = false;
			bFor.Enabled = false;
			bPrev.Enabled = false;
			bNext.Enabled = false;
			bPlus.Enabled = false;
			bMinus.Enabled = false;
			trackBar1.Enabled = false;
			panel5.Enabled = true;
		}

		/// <summary>
		/// Loads the sound recording for the current time and starts it at the place of that
		/// time within it.
		/// </summary>
		private void PositionSound()
		{
			CurrentSoundNum = FileAt(soundFiles, currentDateTime);
			SoundDateTime = FileTime(soundFiles[CurrentSoundNum]);
			int blockAlign = Channels * Bits / 8;
			double seconds = Math.Max(0, (currentDateTime - SoundDateTime).TotalSeconds);
			ClosePlayer(1);
			ClosePlayer(2);
			StreamInUse = 1;
			OpenPlayer(1, (int)(seconds * BaseSampleRate) * blockAlign);
			soundWaiting = currentDateTime < SoundDateTime;
		}

		/// <summary>
		/// Opens a V file and keeps its first record as the one to show next.
		/// </summary>
		private void OpenDataFile(int fileNum)
		{
			CurrentDataNum = fileNum;
			Ship.CloseFile();
			Ship.OpenFile(dataFiles[fileNum].FullName);
			NowPlayingData_textBox.Text = dataFiles[fileNum].Name;
			ShipStateBit = false;
		}

		private void OpenNmeaFile(int fileNum)
		{
			CurrentNmeaNum = fileNum;
			if (nmeaStream != null)
				nmeaStream.Close();
			nmeaStream = new StreamReader(nmeaFiles[fileNum].FullName);
			NowPlayingNmea_textBox.Text = nmeaFiles[fileNum].Name;
			NmeaStateBit = false;
		}

		/// <summary>
		/// Applies the ship-state records up to the current time, in order, following the V files.
		/// </summary>
		private void ShowShipState()
		{
			while (dataFiles.Length > 0)
			{
				if (!ShipStateBit)
				{
					if (!Ship.ReadRecord())
					{
						if (CurrentDataNum + 1 >= dataFiles.Length)
							return;
						OpenDataFile(CurrentDataNum + 1);
						continue;
					}
					ShipStateBit = true;
				}
				if (Ship.Datetime > currentDateTime)
					return;
				ShipStateBit = false;
				ShowRecord();
			}
		}

		private void ShowRecord()
		{
			ValueLattitude_Lbl.Text = Module.LatitudeToString(Ship.Lattitude);
			ValueLognitude_Lbl.Text = Module.LongitudeToString(Ship.Lognitude);
			Label[] values = { ValueSpeed_Lbl, ValueHeading_Lbl, ValueDepth_Lbl, ValueRudderOrder_Lbl, ValueRudderResponce_Lbl, ValueEngineOrder_Lbl, ValueEngineResponce_Lbl, ValueWindSpeed_Lbl, ValueWindDirection_Lbl, ValuePropelerOrder_Lbl, ValuePropelerPitch_Lbl };
			float[] floats = { Ship.Speed, Ship.Heading, Ship.Depth, Ship.RudderOrder, Ship.RudderResponce, Ship.EngineOrder, Ship.EngineResponce, Ship.WindSpeed, Ship.WindDirection, Ship.PropelerOrder, Ship.PropelerPitch };
			for (int i = 0; i < values.Length; i++)
				values[i].Text = Convert.ToString(floats[i]);

			// SVDR bits 0 to 12: a set bit is a fault of that unit.
			TextBox[] svdr = { textMic1, textMic2, textMic3, textMic4, textMic5, textMic6, text24V, text220V, textVideo, textAudio, textNMEA, textBat, textPLC };
			for (int bit = 0; bit < svdr.Length; bit++)
				svdr[bit].BackColor = (Ship.SVDR & (1 << bit)) != 0 ? Color.Red : Color.LightGreen;

			AlarmGroup[] groups = { Ship.IMOAlarms, Ship.HullOpenings, Ship.FireDoors };
			for (int group = 0; group < groups.Length; group++)
				for (int i = 0; i < MaxSignals; i++)
				{
					Color color = groups[group].Signal[i] ? Color.Red : SystemColors.Control;
					if (ImoOpeningFire[group, i].BackColor != color)
						ImoOpeningFire[group, i].BackColor = color;
				}
		}

		/// <summary>
		/// Lists the NMEA lines up to the given time, following the N files; with show false they
		/// are passed over.
		/// </summary>
		private void ShowNmea(DateTime upTo, bool show)
		{
			while (nmeaStream != null)
			{
				if (!NmeaStateBit)
				{
					string line = nmeaStream.ReadLine();
					if (line == null)
					{
						if (CurrentNmeaNum + 1 >= nmeaFiles.Length)
							return;
						OpenNmeaFile(CurrentNmeaNum + 1);
						continue;
					}
					if (line.Length < 15)
						continue;
					nmeaRecDatetime = DateTime.ParseExact(line.Substring(0, 14), "yyyyMMddHHmmss", null);
					nmeaString = line.Substring(15);
					NmeaStateBit = true;
				}
				if (nmeaRecDatetime > upTo)
					return;
				NmeaStateBit = false;
				if (show)
				{
					listTextRecordings.Items.Add(nmeaString);
					listTextRecordings.TopIndex = listTextRecordings.Items.Count - 1;
				}
			}
		}

		/// <summary>
		/// Shows in the Video window the radar image whose time has come last.
		/// </summary>
		private void ShowVideo()
		{
			if (videoFiles.Length == 0)
				return;
			int fileNum = FileAt(videoFiles, currentDateTime);
			if (fileNum != CurrentVideoNum)
			{
				CurrentVideoNum = fileNum;
				videoOutOfdate = true;
			}
			if (videoOutOfdate && FileTime(videoFiles[CurrentVideoNum]) <= currentDateTime)
			{
				videoOutOfdate = false;
				Image old = PicViewer.pictureBox.Image;
				PicViewer.pictureBox.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(videoFiles[CurrentVideoNum].FullName)));
				PicViewer.pictureBox.Visible = true;
				PicViewer.Text = "Radar Image - " + videoFiles[CurrentVideoNum].Name;
				NowPlayingVideo_textBox.Text = videoFiles[CurrentVideoNum].Name;
				if (old != null)
					old.Dispose();
			}
		}

		/// <summary>
		/// Re-positions sound, ship state, NMEA and image at the current time: at the start of
		/// play (Play has chosen the NMEA file) and after a jump.
		/// </summary>
		private void PositionAll()
		{
			PositionSound();
			if (dataFiles.Length > 0)
			{
				// Counts the records up to the time, then reads them again so that the last of
				// them is the one shown.
				int fileNum = FileAt(dataFiles, currentDateTime);
				int records = 0;
				OpenDataFile(fileNum);
				while (Ship.ReadRecord() && Ship.Datetime <= currentDateTime)
					records++;
				OpenDataFile(fileNum);
				for (int i = 0; i < records; i++)
					Ship.ReadRecord();
				if (records > 0)
					ShowRecord();
			}
			if (timeJump)
			{
				listTextRecordings.Items.Clear();
				if (nmeaFiles.Length > 0)
					OpenNmeaFile(FileAt(nmeaFiles, currentDateTime));
			}
			else if (CurrentNmeaNum < nmeaFiles.Length)
			{
				OpenNmeaFile(CurrentNmeaNum);
			}
			// Lines from the time play is positioned at on are listed as their time comes.
			ShowNmea(initialDateTime.AddSeconds(timeElapsedOffset).AddTicks(-1), false);
			videoOutOfdate = true;
			trackBar1.Maximum = Math.Max(1, (int)(finalDateTime - initialDateTime).TotalSeconds);
		}

		/// <summary>
		/// Each tick moves the play time on and brings sound, ship state, NMEA and image to it.
		/// </summary>
		private void ScanTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			if (scanTimerBusy || paused || stopped)
				return;
			scanTimerBusy = true;
			try
			{
				timeElapsed = timeElapsedOffset + (double)(Module.GetTickCount() - dwStart) / timeDivider;
				currentDateTime = initialDateTime.AddSeconds(timeElapsed);
				if (currentDateTime > finalDateTime)
				{
					finishedPlaying();
					return;
				}

				if (startingNow || timeJump)
				{
					PositionAll();
					startingNow = false;
					timeJump = false;
				}
				else if (CurrentSoundNum + 1 < soundFiles.Length && FileTime(soundFiles[CurrentSoundNum + 1]) <= currentDateTime)
				{
					// The next recording's time has come: it plays on the other stream.
					ap_Buffer.Stop();
					CurrentSoundNum++;
					SoundDateTime = FileTime(soundFiles[CurrentSoundNum]);
					StreamInUse = (byte)(StreamInUse == 1 ? 2 : 1);
					OpenPlayer(StreamInUse, 0);
					soundWaiting = false;
				}
				else if (soundWaiting && currentDateTime >= SoundDateTime)
				{
					ap_Buffer.Play(0, BufferPlayFlags.Default);
					soundWaiting = false;
				}

				ShowShipState();
				ShowNmea(currentDateTime, true);
				ShowVideo();

				TimeElapsed_textBox.Text = TimeSpan.FromSeconds((int)timeElapsed).ToString();
				NowPlayingTime_textBox.Text = currentDateTime.ToString(dtpFrom.CustomFormat);
				NowPlayingSound_textBox.Text = soundFiles[CurrentSoundNum].Name;
				if (!doNotUpdateTrackbar)
					trackBar1.Value = Math.Min((int)timeElapsed, trackBar1.Maximum);
			}
			finally
			{
				scanTimerBusy = false;
			}
		}

		/// <summary>
		/// Moves the play time to the given seconds of the range. As bPlus does, the navigation
		/// buttons wait for LoadNextBufferTimer, which restarts the scan; the scan then re-positions
		/// everything at the new time.
		/// </summary>
		private void JumpTo(double seconds)
		{
			if (scanTimerBusy || paused || stopped)
				return;
			ScanTimer.Enabled = false;
			timeElapsed = Math.Max(0, Math.Min(seconds, (finalDateTime - initialDateTime).TotalSeconds));
			timeElapsedOffset = timeElapsed;
			dwStart = Module.GetTickCount();
			timeJump = true;
			bNext.Enabled = false;
			bPrev.Enabled = false;
			bFor.Enabled = false;
			bRev.Enabled = false;
			bPlus.Enabled = false;
			bMinus.Enabled = false;
			trackBar1.Enabled = false;
			LoadNextBufferTimer.Enabled = true;
		}

		private double SecondsAt(DateTime time)
		{
			return (time - initialDateTime).TotalSeconds;
		}

		private void bRev_Click(object sender, System.EventArgs e)
		{
			JumpTo(timeElapsed - 10);
		}

		private void bFor_Click(object sender, System.EventArgs e)
		{
			JumpTo(timeElapsed + 10);
		}

		/// <summary>
		/// To the start of the previous recording; on the first, to its own start.
		/// </summary>
		private void bPrev_Click(object sender, System.EventArgs e)
		{
			JumpTo(SecondsAt(FileTime(soundFiles[Math.Max(CurrentSoundNum - 1, 0)])));
		}

		/// <summary>
		/// To the start of the next recording; on the last nothing happens.
		/// </summary>
		private void bNext_Click(object sender, System.EventArgs e)
		{
			if (CurrentSoundNum + 1 < soundFiles.Length)
				JumpTo(SecondsAt(FileTime(soundFiles[CurrentSoundNum + 1])));
		}

		private void trackBar1_MouseUp(object sender, MouseEventArgs e)
		{
			doNotUpdateTrackbar = false;
			JumpTo(trackBar1.Value);
		}
	}
}
