/*
 * Replays a recording folder: sound files play through DirectSound, while NMEA, video and data
 * files are picked by the numbers in their names. Opening a folder sorts its files into lists by
 * name prefix. Play resets all state, chooses the NMEA file that matches the first sound file, and
 * starts a one-shot timer that later arms ScanTimer. Each decoded sound block gets a WAV header in
 * one of two memory streams, and OpenPlayer turns that stream into a DirectSound buffer;
 * StreamInUse says which of the two buffers Pause stops and restarts. The speed buttons double or
 * halve SampleRate, reopen the codec and restart stream 1 at the same byte position, while tick
 * counts in dwStart keep the play time consistent across pauses and speed changes.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Timers;
using Microsoft.DirectX.DirectSound;
using Setups;
using MessageLogger;
using PrivoTec;
using Buffer = Microsoft.DirectX.DirectSound.Buffer;


namespace Player
{
	public partial class DataPlayer : System.Windows.Forms.Form
	{
		/// <summary>
		/// Size of the WAV header written before the audio: RIFF id and size, WAVE, the "fmt " id
		/// and length, a 16-byte fmt body, then the data id and length (4+4+4+4+4+16+4+4 = 44).
		/// </summary>
		private const int FILE_HEADER_SIZE = 44;
		/// <summary>
		/// Value added to the audio length to give the RIFF chunk size, which counts everything
		/// after its own 8-byte id and size field (44 - 8 = 36).
		/// </summary>
		private const int FMT_DATA_SIZE = 36;
		/// <summary>
		/// Upper bound of the signal index used when clearing door, hull-opening and alarm state at
		/// the start of play. Indices 0 to 255 are cleared.
		/// </summary>
		private const int MaxSignals = 256;

		private file_Mode fileMode;

        TextBox NowPlayingVideo_textBox;
        TextBox NowPlayingData_textBox;
        private TextBox NowPlayingNmea_textBox;
		
		/// <summary>
		/// Turned off while paused. Only LoadNextBufferTimer_Elapsed turns it back on after a play
		/// start or a speed change.
		/// </summary>
		private System.Timers.Timer ScanTimer;
        /// <summary>
        /// Works as a one-shot timer: its Elapsed handler disables it before doing anything else.
        /// </summary>
        private System.Timers.Timer LoadNextBufferTimer;
		private System.Windows.Forms.Label PlayFrom_Lbl;
		private System.Windows.Forms.TextBox TimeElapsed_textBox;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem File_menuItem;
		private System.Windows.Forms.MenuItem Open_menuItem;
		private System.Windows.Forms.MenuItem Close_menuItem;
		private System.Windows.Forms.MenuItem NewPlaylist_menuItem;
		private System.Windows.Forms.MenuItem CurrentPlaylist_menuItem;
		private System.Windows.Forms.MenuItem Exit_menuItem;
		private System.Windows.Forms.MenuItem View_menuItem;
		private System.Windows.Forms.MenuItem Video_menuItem;
		private System.Windows.Forms.MenuItem OpenDoors_menuItem;
		private System.Windows.Forms.MenuItem FireDoors_menuItem;
		private System.Windows.Forms.MenuItem Help_menuItem;
		private System.Windows.Forms.MenuItem HelpTopics_menuItem;
		private System.Windows.Forms.MenuItem AboutPlayer_menuItem;
		private System.Windows.Forms.MenuItem Separator1_menuItem;
		private System.Windows.Forms.MenuItem Separator2_menuItem;
		private System.Windows.Forms.MenuItem Separator5_menuItem;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.Label Lattitude_Lbl;
		private System.Windows.Forms.Label Lognitude_Lbl;
		private System.Windows.Forms.Label Speed_Lbl;
		private System.Windows.Forms.Label Heading_Lbl;
		private System.Windows.Forms.Label Depth_Lbl;
		private System.Windows.Forms.Label RudderOrder_Lbl;
		private System.Windows.Forms.Label EngineOrder_Lbl;
		private System.Windows.Forms.Label EngineResponce_Lbl;
		private System.Windows.Forms.Label WindSpeed_Lbl;
		private System.Windows.Forms.Label WindDirection_Lbl;
		private System.Windows.Forms.Label PropelerOrder_Lbl;
		private System.Windows.Forms.Label PropelerPitch_Lbl;
		private System.Windows.Forms.Label ValueLattitude_Lbl;
		private System.Windows.Forms.Label ValueLognitude_Lbl;
		private System.Windows.Forms.Label ValueSpeed_Lbl;
		private System.Windows.Forms.Label ValueHeading_Lbl;
		private System.Windows.Forms.Label ValueDepth_Lbl;
		private System.Windows.Forms.Label ValueRudderOrder_Lbl;
		private System.Windows.Forms.Label ValueRudderResponce_Lbl;
		private System.Windows.Forms.Label ValueEngineOrder_Lbl;
		private System.Windows.Forms.Label ValueWindSpeed_Lbl;
		private System.Windows.Forms.Label ValueWindDirection_Lbl;
		private System.Windows.Forms.Label ValuePropelerOrder_Lbl;
		private System.Windows.Forms.Label ValuePropelerPitch_Lbl;
		private System.Windows.Forms.Label ValueEngineResponce_Lbl;
		private System.Windows.Forms.Label RudderResponce_Lbl;
		private System.Windows.Forms.Panel IMO_panel;
		private System.Windows.Forms.Label IMOSignals_Lbl;
		private System.Windows.Forms.Label FixedSignals_Lbl;

        /// <summary>
        /// The single device that both DirectSound buffers are created on.
        /// </summary>
        private Device ap_Device                            = null;
        private DeviceInformation dev                       = null;
        private DevicesCollection ap_DevicesCollection      = null;
        /// <summary>
        /// Points to whichever of ap_Buffer1 or ap_Buffer2 OpenPlayer created last. The speed
        /// buttons read the play position from it.
        /// </summary>
        private Buffer ap_Buffer;
        private Buffer ap_Buffer1;
        private Buffer ap_Buffer2;

        /// <summary>
        /// newpwfxDst supplies the channel, rate, byte-rate, block-align and bit fields written
        /// into each WAV header.
        /// </summary>
        unsafe tWAVEFORMATEX* pwfxSrc;
        unsafe tWAVEFORMATEX* pwfxDst; 
        unsafe tWAVEFORMATEX* newpwfxSrc; 
        unsafe tWAVEFORMATEX* newpwfxDst;

        FileStream WaveFile;
        BinaryReader Reader;
        /// <summary>
        /// Slot 1 and slot 2 of the double-buffered sound. Each holds a full in-memory WAV that
        /// OpenPlayer hands to a DirectSound Buffer.
        /// </summary>
        MemoryStream MemStream1;
        MemoryStream MemStream2;
        DirectoryInfo di;
        /// <summary>
        /// Filled by Open_menuItem_Click from the name prefixes S2*.wav, R*, V* and N*.
        /// </summary>
        FileInfo[] soundFiles;
        FileInfo[] videoFiles;
        FileInfo[] dataFiles;
        FileInfo[] nmeaFiles;
        String Path;
        String FileName;
        int CurrentSoundNum;
        int CurrentVideoNum;
        int CurrentDataNum;
        int CurrentNmeaNum;
        int NumOfFilesToPlay;
        int currentFileNum;
        /// <summary>
        /// Starts at the base rate of 8000, and the speed buttons keep it to the steps 8000, 16000,
        /// 32000 and 64000.
        /// </summary>
        int SampleRate;
        int Bits;
        int Channels;
        int CaptureDevice;
        StreamReader nmeaStream;
        String nmeaString;
        DateTime SoundDateTime;
        DateTime nmeaRecDatetime;
        DateTime currentDateTime;
        DateTime initialDateTime;
        DateTime finalDateTime;
        /// <summary>
        /// Tells which buffer is live: 1 means ap_Buffer1, any other value means ap_Buffer2 in
        /// Pause.
        /// </summary>
        byte StreamInUse;
        /// <summary>
        /// Tick counts from Module.GetTickCount. They are uint, so differences stay correct when
        /// the tick counter wraps.
        /// </summary>
        uint dwStart;
        uint dwPause;
        uint dwPlay;
        uint dwPrevious;
        bool paused;
        bool stopped;
        bool startingNow;
        bool videoOutOfdate;
        bool doNotUpdateTrackbar;
        /// <summary>
        /// While true, the speed buttons ignore clicks.
        /// </summary>
        bool scanTimerBusy;
        int pausedIndex;
        /// <summary>
        /// 1000 at normal speed; the speed buttons map 500, 250 and 125 to x2, x4 and x8.
        /// </summary>
        int timeDivider;
        /// <summary>
        /// Takes the value of timeElapsed at each speed change and is cleared by Play, so time
        /// counted before the change carries over.
        /// </summary>
        double timeElapsedOffset;
        double timeElapsed;
        double soundTimeElapsed;
        PicPlayer PicViewer;
        OpenDoor OpenDoorSignals;
        FireDoor FireDoorSignals;
        Open OpenDirectory;
        ShipState Ship;
        int StorageItemNumber;
        int datbytesread;
        long nmeabytesread;
        StorageItem[] Items;
        bool ShipStateBit;
        bool NmeaStateBit;
        bool timeJump;
        int IMONum;
        int OpeningNum;
        int FireDoorNum;
        Label[,] ImoOpeningFire;
        Label[,] ImoOpeningFireSignals;
        _MessageLogger Logger;
        private Button bPlay;
        private Button bStop;
        private Button bPause;
        private Button bRev;
        private Button bFor;
        private Button bPrev;        
        private Button bNext;
        private ToolTip toolTip1;
        private Button bPlus;
        private Button bMinus;
        private TrackBar trackBar1;
        private Label label3;
        private ListBox listTextRecordings;
        private SetupsControl setupsControl1;
        private Panel panelSvdrState;
        private TextBox textMic1;
        private TextBox textMic6;
        private TextBox textMic5;
        private TextBox textMic4;
        private TextBox textMic3;
        private TextBox textMic2;
        private TextBox text24V;
        private TextBox text220V;
        private TextBox textVideo;
        private TextBox textBox1;
        private TextBox textAudio;
        private TextBox textNMEA;
        private TextBox textBat;
        private TextBox textPLC;
        private Label label7;
        private Panel panel2;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox NowPlayingTime_textBox;
        private TextBox NowPlayingSound_textBox;
        private Panel panel3;

        private Panel panel4;
        private Panel panel5;
        private TextBox tbFirstDate;
        private TextBox tbLastDate;
        private Label label9;
        private Label label10;
        private Label label8;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private FolderBrowserDialog folderBrowserDialog1;

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose; base.Dispose runs in
			// both cases.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

        private void OpenPlayer(int streamInUse, int playPos)
        {
                // For slot 2 the current file goes into slot 2, and DecompressData is called for
                // slot 1 with the next file number. That call is skipped at the last file, where
                // CurrentSoundNum + 1 equals soundFiles.Length.
                if (streamInUse == 2)
                {
                    DecompressData(2, CurrentSoundNum);
                    if (CurrentSoundNum + 1 < soundFiles.Length)
                        DecompressData(1, CurrentSoundNum + 1);
                    ap_Buffer2 = new Buffer(MemStream2, ap_Device);
                    ap_Buffer2.SetCurrentPosition(playPos);
                    ap_Buffer = ap_Buffer2;
                }
                else
                {

                    // Any value other than 2 decompresses the current file into slot 1. A buffer
                    // is only built when the value is 1; otherwise ap_Buffer keeps its earlier
                    // object.
                    DecompressData(1, CurrentSoundNum);
                    if (streamInUse == 1)
                    {
                        ap_Buffer1 = new Buffer(MemStream1, ap_Device);
                        ap_Buffer1.SetCurrentPosition(playPos);
                        ap_Buffer = ap_Buffer1;
                    }
                }

                // The buffer is built and positioned at byte offset playPos in any case, but it
                // starts sounding only once currentDateTime has reached SoundDateTime.
                if (currentDateTime >= SoundDateTime)
                {
                    ap_Buffer.Play(0, BufferPlayFlags.Default);
                }
        }

        private void Play()
        {
            // Every file index and read counter returns to the start, so a second Play begins from
            // the first files again.
            CurrentNmeaNum = 0;
            NumOfFilesToPlay = 0;
            datbytesread = 0;

            CurrentDataNum = 0;
            CurrentVideoNum = 0;
            CurrentSoundNum = 0;

            String file;

            // Zero ticks sets the ship state time to the minimum DateTime until new data arrives.
            Ship.Datetime = new DateTime(0);
            timeJump = false;

            // The two pickers set the time range; play starts at the From value.
            initialDateTime = dtpFrom.Value;

            finalDateTime = dtpTo.Value;

            currentDateTime = initialDateTime;
            doNotUpdateTrackbar = false; 
            //Clear all Doors & Hull Openings at start of play
            int i = 0; 
            // do-while runs at least once and covers signal indices 0 to MaxSignals - 1, so no
            // signal from a previous run is still shown.
            do
            {
                Ship.clearFireDoors(i);
                Ship.clearHullOpenings(i);
                Ship.clearIMOAlarm(i);
                i++;
            }while(i<MaxSignals);
            
            timeElapsed = 0;
            timeElapsedOffset = 0;

            OpenCodec();

            startingNow = true;
            paused = false;
            stopped = false;
            // During play every control except Play is enabled. Pause and Stop change these states
            // again.
            bPlay.Enabled = false;
            bStop.Enabled = true;
            bPause.Enabled = true;
            bRev.Enabled = true;
            bFor.Enabled = true;
            bPrev.Enabled = true;
            bNext.Enabled = true;
            bPlus.Enabled = true;
            bMinus.Enabled = true;
            NowPlayingSound_textBox.Text = "";
            NowPlayingData_textBox.Text = "";
            NowPlayingTime_textBox.Text = "";
            NowPlayingNmea_textBox.Text = "";
            NowPlayingVideo_textBox.Text = "";
            View_menuItem.Enabled = true;
            // An old viewer is destroyed and closed before a new one is made, so only one video
            // window exists.
            if (PicViewer != null)
            {
                // The window of the previous play goes; each play has its own.
                PicViewer.DestroyPlayer(true);
                PicViewer.Close();
            }
            PicViewer = new PicPlayer();

            ShipStateBit = false;
            NmeaStateBit = false;

            // Play time is measured from this tick. Pause and the speed buttons move it later.
            dwStart = Module.GetTickCount();

            /*******************************************
             * Set the NMEA File, need the first file with time
             * After the value for the current sound file. 
             ********************************************/
            file = soundFiles[CurrentSoundNum].Name.Remove(0,1);
            // The sound file name loses its first letter, then the text from the '.' for four
            // characters; e.g. S2150.wav gives 2150. A name whose extension is not four characters
            // long leaves text that Convert.ToInt64 cannot parse.
            int index2 = file.IndexOf(".");
            long currentDateNum = Convert.ToInt64(file.Remove(index2,4));

            PicViewer.pictureBox.Visible = false;
            PicViewer.Show();
            videoOutOfdate = true;

            CurrentNmeaNum = 0;

            // Text recordings from the previous play are dropped.
            listTextRecordings.Items.Clear();

            // With no NMEA files, file still holds the sound name, so nmeaDateNum equals
            // currentDateNum. The scan below then ends at index 1 and steps back to 0.
            if(nmeaFiles.Length>0)
                file = nmeaFiles[CurrentNmeaNum].Name.Remove(0,1);
             
            index2 = file.IndexOf(".");
            long nmeaDateNum = Convert.ToInt64(file.Remove(index2,4));
            // If the first NMEA file is already later than the sound file, the scan is skipped and
            // index 0 is used.
            if (currentDateNum >= nmeaDateNum)
            {
                // Moves forward until a file is later than the sound file. If none is, the loop
                // ends at nmeaFiles.Length and the step back below selects the last file.
                while (CurrentNmeaNum < nmeaFiles.Length)
                {
                    CurrentNmeaNum = CurrentNmeaNum + 1;
                    if (CurrentNmeaNum < nmeaFiles.Length)
                    {
                        file = nmeaFiles[CurrentNmeaNum].Name.Remove(0, 1);
                        index2 = file.IndexOf(".");
                        nmeaDateNum = Convert.ToInt64(file.Remove(index2, 4));
                    }

                    if (currentDateNum < nmeaDateNum)
                    {
                        break;
                    }
                }
            }

            //Check if nmeaFiles are found
            if (CurrentNmeaNum != 0)
            {
                // Steps back from the first file later than the sound file (or from the end) to
                // the last one not later than it. For example, with NMEA numbers 2000, 2100 and
                // 2200 and sound 2150, the scan stops at index 2 and steps back to 1.
                CurrentNmeaNum = CurrentNmeaNum - 1;
            }
                
                
             /***************************************************************/
            panel5.Enabled = false;
            // The date range panel stays locked during play; Open enables it again. ScanTimer is
            // not started here but when this timer first elapses.
            LoadNextBufferTimer.Enabled = true;
            trackBar1.Value = 0;
            trackBar1.Enabled = true;
            // dwPlay and dwPrevious start from the same tick.
            dwPlay = Module.GetTickCount();
            dwPrevious = Module.GetTickCount();
        }

        private void Pause()
        {
            // Resume branch: the timer and the live buffer restart, and the buttons return to
            // their play states.
            if (paused)
            {
                // The paused span is added to dwStart, so now minus dwStart is unchanged across
                // the pause. E.g. dwStart 1000, paused at 5000, resumed at 8000 gives 4000, and
                // 8000 - 4000 = 4000 = 5000 - 1000.
                dwStart = ((Module.GetTickCount() - dwPause) + dwStart);
                paused = false;
                ScanTimer.Enabled = true;
                // Resumes the same buffer that the pause branch stopped, chosen by StreamInUse.
                if (StreamInUse == 1)
                {
                    ap_Buffer1.Play(0, BufferPlayFlags.Default);
                }
                else
                {
                    ap_Buffer2.Play(0, BufferPlayFlags.Default);
                }
                bPlay.Enabled = false;
                bStop.Enabled = true;
                bPause.Enabled = true;
                bRev.Enabled = true;
                bFor.Enabled = true;
                bPrev.Enabled = true;
                bNext.Enabled = true;
                bPlus.Enabled = true;
                bMinus.Enabled = true;
            }
            else
            {
                // Pause branch: the tick is saved for the resume branch and ScanTimer stops.
                dwPause = Module.GetTickCount();
                paused = true;
                ScanTimer.Enabled = false;
                if (StreamInUse == 1)
                {
                    // The play cursor is stored before the buffer stops.
                    pausedIndex = ap_Buffer1.PlayPosition;
                    ap_Buffer1.Stop();
                }
                else
                {
                    pausedIndex = ap_Buffer2.PlayPosition;
                    ap_Buffer2.Stop();
                }
                // Only Pause stays enabled, so resuming is the only way out of the paused state.
                bPlay.Enabled = false;
                bStop.Enabled = false;
                bPause.Enabled = true;
                bRev.Enabled = false;
                bFor.Enabled = false;
                bPrev.Enabled = false;
                bNext.Enabled = false;
                bPlus.Enabled = false;
                bMinus.Enabled = false;
            }
        }

        private void finishedPlaying()
        { 
           // The stopped flag turns repeated calls into no-ops until Play clears it again.
           if(stopped == false)
           {
                stopped = true;
                Stop();
           }
        }

        private void LoadNextBufferTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        { 

                // Turns itself off so it acts once, then re-enables the controls that Play or a
                // speed button left off. That includes bPlus or bMinus, which disable themselves
                // when clicked. It also arms ScanTimer.
                LoadNextBufferTimer.Enabled = false;
                bNext.Enabled = true;
                bPrev.Enabled = true;
                bFor.Enabled = true;
                bRev.Enabled = true;
                bPlus.Enabled = true;
                bMinus.Enabled = true;
                trackBar1.Enabled = true;
                ScanTimer.Enabled = true;
        }

        /// <summary>
        /// Builds a 44-byte PCM WAV header followed by the converted audio in a new MemStream1,
        /// which OpenPlayer reads for slot 1.
        /// </summary>
        unsafe private void WriteDataToStream1(byte[] ConvertedDatax)
        {
            sbyte[] dataPtr = new sbyte[4];
            dataPtr.Initialize();

            sbyte[] fmtPtr = new sbyte[4];
            fmtPtr.Initialize();

            sbyte[] riffPtr = new sbyte[4];
            riffPtr.Initialize();

            sbyte[] wavePtr = new sbyte[4];
            wavePtr.Initialize();

            riffPtr[0] = (sbyte)'R'; riffPtr[1] = (sbyte)'I'; riffPtr[2] = (sbyte)'F'; riffPtr[3] = (sbyte)'F';
            wavePtr[0] = (sbyte)'W'; wavePtr[1] = (sbyte)'A'; wavePtr[2] = (sbyte)'V'; wavePtr[3] = (sbyte)'E';
            fmtPtr[0] = (sbyte)'f'; fmtPtr[1] = (sbyte)'m'; fmtPtr[2] = (sbyte)'t'; fmtPtr[3] = (sbyte)' ';
            dataPtr[0] = (sbyte)'d'; dataPtr[1] = (sbyte)'a'; dataPtr[2] = (sbyte)'t'; dataPtr[3] = (sbyte)'a';

            byte[] BYTE4 = new byte[4];
            BYTE4.Initialize();

            // The capacity is exactly header plus audio, since the header is always 44 bytes.
            MemStream1 = new MemoryStream(ConvertedDatax.Length + FILE_HEADER_SIZE);
            // Casting through Array lets the sbyte tag arrays be written as byte arrays without
            // copying.
            MemStream1.Write((byte[])(Array)riffPtr, 0, 4);
            int jumpVariable;
            // Each multi-byte field is stored little-endian: the lowest byte comes first and the
            // value shifts right by 8 each step. E.g. 88200 audio bytes give a RIFF size of 88236
            // = 0x158AC, written AC 58 01 00.
            int numVariable = ConvertedDatax.Length + FMT_DATA_SIZE;

            for (jumpVariable = 0; jumpVariable < 4; jumpVariable++)
            {
                BYTE4[jumpVariable] = (byte)numVariable;
                numVariable = numVariable >> 8;
            }

            MemStream1.Write(BYTE4, 0, 4);
            MemStream1.Write((byte[])(Array)wavePtr, 0, 4);
            MemStream1.Write((byte[])(Array)fmtPtr, 0, 4);

            // Length of the fmt body: 16 bytes, the PCM form without extra fields.
            BYTE4[0] = 0x10; BYTE4[1] = 0; BYTE4[2] = 0; BYTE4[3] = 0;

            MemStream1.Write(BYTE4, 0, 4);

            // Format tag 1 (PCM). BYTE4[1] is still 0 from the write above, so the two bytes
            // written are 01 00.
            BYTE4[0] = 0x1;
            MemStream1.Write(BYTE4, 0, 2);

            int numChannelsVariable = newpwfxDst->nChannels;

            // Two-byte fields reuse BYTE4; only its first two bytes are set and written.
            for (jumpVariable = 0; jumpVariable < 2; jumpVariable++)
            {
                BYTE4[jumpVariable] = (byte)numChannelsVariable;
                numChannelsVariable = numChannelsVariable >> 8;
            }

            MemStream1.Write(BYTE4, 0, 2);

            int numSamplesPerSecVariable = (int)newpwfxDst->nSamplesPerSec;

            for (jumpVariable = 0; jumpVariable < 4; jumpVariable++)
            {
                BYTE4[jumpVariable] = (byte)numSamplesPerSecVariable;
                numSamplesPerSecVariable = numSamplesPerSecVariable >> 8;
            }

            MemStream1.Write(BYTE4, 0, 4);

            int numAveBytesPerSecVariable = (int)newpwfxDst->nAvgBytesPerSec;

            for (jumpVariable = 0; jumpVariable < 4; jumpVariable++)
            {
                BYTE4[jumpVariable] = (byte)numAveBytesPerSecVariable;
                numAveBytesPerSecVariable = numAveBytesPerSecVariable >> 8;
            }

            MemStream1.Write(BYTE4, 0, 4);

            int numBlockAlignVariable = newpwfxDst->nBlockAlign;

            for (jumpVariable = 0; jumpVariable < 2; jumpVariable++)
            {
                BYTE4[jumpVariable] = (byte)numBlockAlignVariable;
                numBlockAlignVariable = numBlockAlignVariable >> 8;
            }
            MemStream1.Write(BYTE4, 0, 2);

            int numBitsPerSampleVariable = newpwfxDst->wBitsPerSample;

            for (jumpVariable = 0; jumpVariable < 2; jumpVariable++)
            {
                BYTE4[jumpVariable] = (byte)numBitsPerSampleVariable;
                numBitsPerSampleVariable = numBitsPerSampleVariable >> 8;
            }

            MemStream1.Write(BYTE4, 0, 2);

            MemStream1.Write((byte[])(Array)dataPtr, 0, 4);

            // The data chunk length is the raw audio length, with no header bytes in it.
            int dataSizeVariable = ConvertedDatax.Length;

            for (jumpVariable = 0; jumpVariable < 4; jumpVariable++)
            {
                BYTE4[jumpVariable] = (byte)dataSizeVariable;
                dataSizeVariable = dataSizeVariable >> 8;
            }

            MemStream1.Write(BYTE4, 0, 4);

            MemStream1.Write(ConvertedDatax, 0, ConvertedDatax.Length);

            // Rewound so the DirectSound Buffer constructor reads the stream from the RIFF tag.
            MemStream1.Position = 0;
        }

        /// <summary>
        /// Writes the same header layout as WriteDataToStream1, but into MemStream2 for slot 2. The
        /// two must change together, or the two slots would describe the audio differently.
        /// </summary>
        unsafe private void WriteDataToStream2(byte[] ConvertedDatax)
        {
            sbyte[] dataPtr = new sbyte[4];
            dataPtr.Initialize();

            sbyte[] fmtPtr = new sbyte[4];
            fmtPtr.Initialize();

            sbyte[] riffPtr = new sbyte[4];
            riffPtr.Initialize();

            sbyte[] wavePtr = new sbyte[4];
            wavePtr.Initialize();

            riffPtr[0] = (sbyte)'R'; riffPtr[1] = (sbyte)'I'; riffPtr[2] = (sbyte)'F'; riffPtr[3] = (sbyte)'F';
            wavePtr[0] = (sbyte)'W'; wavePtr[1] = (sbyte)'A'; wavePtr[2] = (sbyte)'V'; wavePtr[3] = (sbyte)'E';
            fmtPtr[0] = (sbyte)'f'; fmtPtr[1] = (sbyte)'m'; fmtPtr[2] = (sbyte)'t'; fmtPtr[3] = (sbyte)' ';
            dataPtr[0] = (sbyte)'d'; dataPtr[1] = (sbyte)'a'; dataPtr[2] = (sbyte)'t'; dataPtr[3] = (sbyte)'a';

            byte[] BYTE4 = new byte[4];
            BYTE4.Initialize();

            MemStream2 = new MemoryStream(ConvertedDatax.Length + FILE_HEADER_SIZE);
            MemStream2.Write((byte[])(Array)riffPtr, 0, 4);
            int jumpVariable;
            int numVariable = ConvertedDatax.Length + FMT_DATA_SIZE;

            for (jumpVariable = 0; jumpVariable < 4; jumpVariable++)
            {
                BYTE4[jumpVariable] = (byte)numVariable;
                numVariable = numVariable >> 8;
            }

            MemStream2.Write(BYTE4, 0, 4);
            MemStream2.Write((byte[])(Array)wavePtr, 0, 4);
            MemStream2.Write((byte[])(Array)fmtPtr, 0, 4);

            BYTE4[0] = 0x10; BYTE4[1] = 0; BYTE4[2] = 0; BYTE4[3] = 0;

            MemStream2.Write(BYTE4, 0, 4);

            BYTE4[0] = 0x1;
            MemStream2.Write(BYTE4, 0, 2);

            int numChannelsVariable = newpwfxDst->nChannels;

            for (jumpVariable = 0; jumpVariable < 2; jumpVariable++)
            {
                BYTE4[jumpVariable] = (byte)numChannelsVariable;
                numChannelsVariable = numChannelsVariable >> 8;
            }

            MemStream2.Write(BYTE4, 0, 2);

            int numSamplesPerSecVariable = (int)newpwfxDst->nSamplesPerSec;

            for (jumpVariable = 0; jumpVariable < 4; jumpVariable++)
            {
                BYTE4[jumpVariable] = (byte)numSamplesPerSecVariable;
                numSamplesPerSecVariable = numSamplesPerSecVariable >> 8;
            }

            MemStream2.Write(BYTE4, 0, 4);

            int numAveBytesPerSecVariable = (int)newpwfxDst->nAvgBytesPerSec;

            for (jumpVariable = 0; jumpVariable < 4; jumpVariable++)
            {
                BYTE4[jumpVariable] = (byte)numAveBytesPerSecVariable;
                numAveBytesPerSecVariable = numAveBytesPerSecVariable >> 8;
            }

            MemStream2.Write(BYTE4, 0, 4);

            int numBlockAlignVariable = newpwfxDst->nBlockAlign;

            for (jumpVariable = 0; jumpVariable < 2; jumpVariable++)
            {
                BYTE4[jumpVariable] = (byte)numBlockAlignVariable;
                numBlockAlignVariable = numBlockAlignVariable >> 8;
            }
            MemStream2.Write(BYTE4, 0, 2);

            int numBitsPerSampleVariable = newpwfxDst->wBitsPerSample;

            for (jumpVariable = 0; jumpVariable < 2; jumpVariable++)
            {
                BYTE4[jumpVariable] = (byte)numBitsPerSampleVariable;
                numBitsPerSampleVariable = numBitsPerSampleVariable >> 8;
            }

            MemStream2.Write(BYTE4, 0, 2);

            MemStream2.Write((byte[])(Array)dataPtr, 0, 4);

            int dataSizeVariable = ConvertedDatax.Length;

            for (jumpVariable = 0; jumpVariable < 4; jumpVariable++)
            {
                BYTE4[jumpVariable] = (byte)dataSizeVariable;
                dataSizeVariable = dataSizeVariable >> 8;
            }

            MemStream2.Write(BYTE4, 0, 4);
            MemStream2.Write(ConvertedDatax, 0, ConvertedDatax.Length);
            MemStream2.Position = 0;
        }

        private void Video_menuItem_Click(object sender, System.EventArgs e)
        {
            // The ShowBit flag stops a second Show. View_menuItem_Select reads the same flag to
            // grey the menu item.
            if (PicViewer.PicPlayerShowBit != true)
            {
                PicViewer.Show();
                PicViewer.PicPlayerShowBit = true;
            }
        }

        private void OpenDoors_menuItem_Click(object sender, System.EventArgs e)
        {
            if (OpenDoorSignals.OpenDoorShowBit != true)
            {
                OpenDoorSignals.Show();
                OpenDoorSignals.OpenDoorShowBit = true;
            }

        }

        private void FireDoors_menuItem_Click(object sender, System.EventArgs e)
        {
            if (FireDoorSignals.FireDoorShowBit != true)
            {
                FireDoorSignals.Show();
                FireDoorSignals.FireDoorShowBit = true;
            }
        }

        /// <summary>
        /// Each View item is enabled only while its window's ShowBit is not true. Nothing runs
        /// while the View menu is disabled; Play enables it after PicViewer exists.
        /// </summary>
        private void View_menuItem_Select(object sender, System.EventArgs e)
        {
            bool Bit = true;
            if (View_menuItem.Enabled == true)
            {
                if (PicViewer.PicPlayerShowBit != true)
                    Video_menuItem.Enabled = true;
                else if (PicViewer.PicPlayerShowBit == Bit)
                    Video_menuItem.Enabled = false;

                if (OpenDoorSignals.OpenDoorShowBit != true)
                    OpenDoors_menuItem.Enabled = true;
                else if (OpenDoorSignals.OpenDoorShowBit == Bit)
                    OpenDoors_menuItem.Enabled = false;

                if (FireDoorSignals.FireDoorShowBit != true)
                    FireDoors_menuItem.Enabled = true;
                else if (FireDoorSignals.FireDoorShowBit == Bit)
                    FireDoors_menuItem.Enabled = false;
            }
        }

        private void DataPlayer_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The context menu opens at the click point, in form coordinates.
            if (e.Button == MouseButtons.Right)
            {
                Point p = new Point(e.X, e.Y);
                contextMenu1.Show(this, p);
            }
        }

        private void Open_menuItem_Click(object sender, System.EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {

                // The trailing backslash lets file names be appended to Path directly.
                Path = folderBrowserDialog1.SelectedPath + "\\";
                this.Text = "Player - " + folderBrowserDialog1.SelectedPath;

                if (Path != null)
                {
                    di = new DirectoryInfo(Path);
                    int size = di.GetFiles().Length;
                    soundFiles = new FileInfo[size];
                    // Sound files must start with S2 and end in .wav. Video, NMEA and data files
                    // are told apart only by their first letters R, N and V.
                    soundFiles = di.GetFiles("S2*.wav");

                    videoFiles = new FileInfo[size];
                    videoFiles = di.GetFiles("R*");

                    nmeaFiles = new FileInfo[size];
                    nmeaFiles = di.GetFiles("N*");

                    dataFiles = new FileInfo[size];
                    dataFiles = di.GetFiles("V*");

                    // Unlocks the date range panel before LoadFiles runs for the new folder.
                    panel5.Enabled = true;
                    LoadFiles();
                }
            }
        }

        private void Exit_menuItem_Click(object sender, System.EventArgs e)
        {
            this.Close();
         }

        private void bPlay_Click(object sender, System.EventArgs e)
        {
            Play();
        }

        private void bPause_Click(object sender, System.EventArgs e)
        {
            Pause();
        }

        private void bStop_Click(object sender, System.EventArgs e)
        {
             Stop();
        }

        /// <summary>
        /// Doubles the sample rate to play faster, up to 64000, and halves timeDivider to match:
        /// 8000 to 16000 is 1000 to 500, shown as x2.
        /// </summary>
        private void bPlus_Click(object sender, System.EventArgs e)
        {
            if ((!scanTimerBusy) && (SampleRate < 64000))
            {
                bPlus.Enabled = false;
                int writePos;
                int currentPos;
                // The play position is taken before both players close, so the new stream 1
                // restarts at the same byte offset.
                ap_Buffer.GetCurrentPosition(out currentPos, out writePos);

                dwPause = Module.GetTickCount();
                SampleRate = SampleRate << 1;
                timeDivider = timeDivider / 2;
                dwStart = Module.GetTickCount();
                // Time played so far moves into the offset, because dwStart is reset below.
                timeElapsedOffset = timeElapsed;
                ClosePlayer(1);
                ClosePlayer(2);
                OpenCodec();
                // After a speed change, playback always continues from slot 1.
                StreamInUse = 1;
                OpenPlayer(1, currentPos);

                switch (timeDivider)
				{
					case 500: 
					label3.Text = " x  2";
					break;
					case 250:
					label3.Text = " x  4";
					break;
					case 125: 
					label3.Text = " x  8";
					break;
					case 1000: 
					label3.Text = " x  1";
					break;
				}


                // 4294967196u is 2^32 minus 100, so with uint wraparound this is now + (dwStart -
                // dwPause) - 100. E.g. dwPause 5000, dwStart 5002 and now 5300 give 5202.
                dwStart = Module.GetTickCount() + (4294967196u - dwPause) + dwStart;
                LoadNextBufferTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Halves the sample rate to slow playback, down to the base rate 8000. timeDivider doubles
        /// to keep time scaling consistent with the rate.
        /// </summary>
        private void bMinus_Click(object sender, System.EventArgs e)
        {
            // The lower limit is the base rate 8000; SampleRate 16000 becomes 8000 and timeDivider
            // 500 becomes 1000, shown as x1.
            if ((!scanTimerBusy) && (SampleRate > 8000))
            {
                bMinus.Enabled = false;
                int writePos;
                int currentPos;
                ap_Buffer.GetCurrentPosition(out currentPos, out writePos);

                dwPause = Module.GetTickCount();
                SampleRate = SampleRate >> 1;
                timeDivider = timeDivider << 1;
                dwStart = Module.GetTickCount();
                timeElapsedOffset = timeElapsed;
                ClosePlayer(1);
                ClosePlayer(2);
                OpenCodec();
                StreamInUse = 1;
                OpenPlayer(1, currentPos);

                switch (timeDivider)
				{
					case 500: 
					label3.Text = " x  2";
					break;
					case 250:
					label3.Text = " x  4";
					break;
					case 125: 
					label3.Text = " x  8";
					break;
					case 1000: 
					label3.Text = " x  1";
					break;
				}

                // Same arithmetic as in bPlus_Click; the button itself comes back on when
                // LoadNextBufferTimer elapses.
                dwStart = Module.GetTickCount() + (4294967196u - dwPause) + dwStart;
                LoadNextBufferTimer.Enabled = true;
            }
        }

        private void trackBar1_MouseDown(object sender, MouseEventArgs e)
        {

            // Set when the user presses on the slider; Play clears it again.
            doNotUpdateTrackbar = true;
        }

        private enum file_Mode
        {
            SOUND = 0,
            DATA = 1,
            VIDEO = 2
        }
    }
}
