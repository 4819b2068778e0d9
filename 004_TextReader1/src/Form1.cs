/*
 * Builds a form that decodes the lines of an input file into an output file, either on demand, on
 * a countdown timer or for each file named in a list file. The AIS path reads each line that
 * contains the AIVDM tag, joins multi-fragment sentences, unpacks the six-bit payload into a bit
 * array and formats each position report as one text line appended to the output file. The
 * file-name boxes feed the infilename and outfilename fields through their TextChanged handlers,
 * and the convert methods read those fields. Settings and the file position go to two .ini files
 * in the working directory, and the timer reads RunOnce and TimerInterval, which WriteSetup fills
 * from the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


namespace TextReader1
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{

////////////////////////////////////////////////////////////////////////////
// Defines
private string infilename;
private string outfilename;
private bool AutoStart;
private bool RunOnce;
/// <summary>
/// Written to TextReaderPos.ini by WriteFilePosition. Restart sets it to 0, and batch PABX mode
/// sets it to 0 before each listed file.
/// </summary>
private int FilePosition;
/// <summary>
/// Seconds between timed conversions: the minutes typed in the form times 60, set by WriteSetup.
/// </summary>
private int TimerInterval;
/// <summary>
/// Seconds left before the timer runs the next conversion. timer1_Tick counts it down and refills
/// it from TimerInterval when it reaches 0.
/// </summary>
private int DownTimer;


		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtInFile;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtOutFile;
		private System.Windows.Forms.CheckBox chkAutoStart;
		private System.Windows.Forms.Button cmdSave;
		private System.Windows.Forms.Button cmdConvert;
		private System.Windows.Forms.TextBox txtInLine;
		private System.Windows.Forms.TextBox txtOutLine;
		private System.Windows.Forms.Button cmdRestart;
		private System.Windows.Forms.TextBox txtInLines;
		private System.Windows.Forms.TextBox txtOutLines;
		private System.Windows.Forms.CheckBox chkOnce;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtTimerInterval;
		private System.Windows.Forms.CheckBox chkVerbose;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtRunningTimer;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Button cmdFindInput;
		private System.Windows.Forms.Button cmdFindOutput;
		private System.Windows.Forms.ComboBox SelectMode;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button cmdBatch;
		private System.Windows.Forms.Label label4;

		/// <summary>
		/// Writes six lines to TextReader.ini in the working directory, replacing the file: input
		/// file, output file, AutoStart, RunOnce, interval in seconds, and mode. It also copies the
		/// checkboxes and the interval into the fields the timer reads, so those take effect when
		/// Save is pressed. It returns 0 whenever it completes.
		/// </summary>
		int WriteSetup()
		{

		bool b_Check;
		string s_Data;

		StreamWriter setupfile = null;

			b_Check = true;

			s_Data = null;

			// The interval is read before the file is opened, so a value that is not a number
			// leaves the saved settings as they were.
			this.TimerInterval = System.Convert.ToInt32( this.txtTimerInterval.Text );

			// Converts minutes to seconds because the timer ticks once a second: 5 becomes 300.
			this.TimerInterval *= 60;

			setupfile = new StreamWriter("TextReader.ini");

			// Write out the fields
	
			// Input file
			s_Data = this.txtInFile.Text;
			setupfile.WriteLine( s_Data );

			// Output file
			s_Data = this.txtOutFile.Text;
			setupfile.WriteLine( s_Data );

			// AutoStart
			if( this.chkAutoStart.Checked == b_Check  )
				{
					this.AutoStart = true;
				}
			else
				{
					this.AutoStart = false;
				}

			if( this.AutoStart )
				{
					s_Data = "Yes";
				}
			else
				{
					s_Data = "No";
				}

			setupfile.WriteLine( s_Data );

			// One Off
			if( this.chkOnce.Checked == b_Check  )
				{
					this.RunOnce = true;
				}
			else
				{
					this.RunOnce = false;
				}

			if( this.RunOnce )
				{
					s_Data = "Yes";
				}
			else
				{
					s_Data = "No";
				}

			setupfile.WriteLine( s_Data );

			// Timer Interval
			s_Data = System.Convert.ToString( this.TimerInterval );

			// The stored value is in seconds, not the minutes typed into the box.
			setupfile.WriteLine( s_Data );

			// Mode
			s_Data = this.SelectMode.Text;

			setupfile.WriteLine( s_Data );


	
			// Close the file.
			setupfile.Close();

			return 0;

		}


		/// <summary>
		/// Overwrites TextReaderPos.ini with FilePosition as a single decimal line.
		/// </summary>
		int WriteFilePosition()
		{

		StreamWriter posfile = null;

		string s_Data = null;


			posfile = new StreamWriter("TextReaderPos.ini");

			// Write out the fields
	
			// Position
			s_Data = System.Convert.ToString( this.FilePosition );
			posfile.WriteLine( s_Data );
	
			// Close the file.
			posfile.Close();

			return 0;

		}




		/// <summary>
		/// Builds the controls and wires their events. timer1 is enabled here with a 1000 ms
		/// interval, so the countdown starts as soon as the form is built. The two strings added to
		/// SelectMode are the exact texts that the convert and batch handlers compare.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.txtInFile = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtOutFile = new System.Windows.Forms.TextBox();
			this.chkAutoStart = new System.Windows.Forms.CheckBox();
			this.cmdSave = new System.Windows.Forms.Button();
			this.cmdConvert = new System.Windows.Forms.Button();
			this.txtInLine = new System.Windows.Forms.TextBox();
			this.txtOutLine = new System.Windows.Forms.TextBox();
			this.cmdRestart = new System.Windows.Forms.Button();
			this.txtInLines = new System.Windows.Forms.TextBox();
			this.txtOutLines = new System.Windows.Forms.TextBox();
			this.chkOnce = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtTimerInterval = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.chkVerbose = new System.Windows.Forms.CheckBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.txtRunningTimer = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.cmdFindInput = new System.Windows.Forms.Button();
			this.cmdFindOutput = new System.Windows.Forms.Button();
			this.SelectMode = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cmdBatch = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(50, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Input File";
			// 
			// txtInFile
			// 
			this.txtInFile.Location = new System.Drawing.Point(91, 11);
			this.txtInFile.Name = "txtInFile";
			this.txtInFile.Size = new System.Drawing.Size(402, 20);
			this.txtInFile.TabIndex = 1;
			this.txtInFile.TextChanged += new System.EventHandler(this.txtInFile_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(58, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Output File";
			// 
			// txtOutFile
			// 
			this.txtOutFile.Location = new System.Drawing.Point(91, 45);
			this.txtOutFile.Name = "txtOutFile";
			this.txtOutFile.Size = new System.Drawing.Size(402, 20);
			this.txtOutFile.TabIndex = 3;
			this.txtOutFile.TextChanged += new System.EventHandler(this.txtOutFile_TextChanged);
			// 
			// chkAutoStart
			// 
			this.chkAutoStart.AutoSize = true;
			this.chkAutoStart.Location = new System.Drawing.Point(91, 110);
			this.chkAutoStart.Name = "chkAutoStart";
			this.chkAutoStart.Size = new System.Drawing.Size(73, 17);
			this.chkAutoStart.TabIndex = 4;
			this.chkAutoStart.Text = "Auto Start";
			this.chkAutoStart.UseVisualStyleBackColor = true;
			// 
			// cmdSave
			// 
			this.cmdSave.Location = new System.Drawing.Point(344, 76);
			this.cmdSave.Name = "cmdSave";
			this.cmdSave.Size = new System.Drawing.Size(57, 51);
			this.cmdSave.TabIndex = 5;
			this.cmdSave.Text = "Save Settings";
			this.cmdSave.UseVisualStyleBackColor = true;
			this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
			// 
			// cmdConvert
			// 
			this.cmdConvert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(161)));
			this.cmdConvert.Location = new System.Drawing.Point(496, 76);
			this.cmdConvert.Name = "cmdConvert";
			this.cmdConvert.Size = new System.Drawing.Size(81, 51);
			this.cmdConvert.TabIndex = 6;
			this.cmdConvert.Text = "CONVERT";
			this.cmdConvert.UseVisualStyleBackColor = true;
			this.cmdConvert.Click += new System.EventHandler(this.cmdConvert_Click);
			// 
			// txtInLine
			// 
			this.txtInLine.Location = new System.Drawing.Point(19, 133);
			this.txtInLine.Name = "txtInLine";
			this.txtInLine.Size = new System.Drawing.Size(475, 20);
			this.txtInLine.TabIndex = 7;
			// 
			// txtOutLine
			// 
			this.txtOutLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(161)));
			this.txtOutLine.Location = new System.Drawing.Point(19, 159);
			this.txtOutLine.Name = "txtOutLine";
			this.txtOutLine.Size = new System.Drawing.Size(475, 20);
			this.txtOutLine.TabIndex = 8;
			// 
			// cmdRestart
			// 
			this.cmdRestart.Location = new System.Drawing.Point(407, 77);
			this.cmdRestart.Name = "cmdRestart";
			this.cmdRestart.Size = new System.Drawing.Size(86, 24);
			this.cmdRestart.TabIndex = 9;
			this.cmdRestart.Text = "Restart";
			this.cmdRestart.UseVisualStyleBackColor = true;
			this.cmdRestart.Click += new System.EventHandler(this.cmdRestart_Click);
			// 
			// txtInLines
			// 
			this.txtInLines.Location = new System.Drawing.Point(499, 133);
			this.txtInLines.Name = "txtInLines";
			this.txtInLines.Size = new System.Drawing.Size(52, 20);
			this.txtInLines.TabIndex = 10;
			// 
			// txtOutLines
			// 
			this.txtOutLines.Location = new System.Drawing.Point(499, 159);
			this.txtOutLines.Name = "txtOutLines";
			this.txtOutLines.Size = new System.Drawing.Size(52, 20);
			this.txtOutLines.TabIndex = 11;
			// 
			// chkOnce
			// 
			this.chkOnce.AutoSize = true;
			this.chkOnce.Location = new System.Drawing.Point(19, 110);
			this.chkOnce.Name = "chkOnce";
			this.chkOnce.Size = new System.Drawing.Size(73, 17);
			this.chkOnce.TabIndex = 12;
			this.chkOnce.Text = "Run once";
			this.chkOnce.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 87);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(36, 13);
			this.label3.TabIndex = 13;
			this.label3.Text = "Timer:";
			// 
			// txtTimerInterval
			// 
			this.txtTimerInterval.Location = new System.Drawing.Point(56, 80);
			this.txtTimerInterval.Name = "txtTimerInterval";
			this.txtTimerInterval.Size = new System.Drawing.Size(35, 20);
			this.txtTimerInterval.TabIndex = 14;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(97, 87);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(28, 13);
			this.label4.TabIndex = 15;
			this.label4.Text = "mins";
			// 
			// chkVerbose
			// 
			this.chkVerbose.AutoSize = true;
			this.chkVerbose.Location = new System.Drawing.Point(166, 110);
			this.chkVerbose.Name = "chkVerbose";
			this.chkVerbose.Size = new System.Drawing.Size(65, 17);
			this.chkVerbose.TabIndex = 16;
			this.chkVerbose.Text = "Verbose";
			this.chkVerbose.UseVisualStyleBackColor = true;
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// txtRunningTimer
			// 
			this.txtRunningTimer.Location = new System.Drawing.Point(131, 80);
			this.txtRunningTimer.Name = "txtRunningTimer";
			this.txtRunningTimer.Size = new System.Drawing.Size(45, 20);
			this.txtRunningTimer.TabIndex = 17;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(182, 87);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(49, 13);
			this.label5.TabIndex = 18;
			this.label5.Text = "Seconds";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileOK);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.SaveFileOK);
			// 
			// cmdFindInput
			// 
			this.cmdFindInput.Location = new System.Drawing.Point(501, 11);
			this.cmdFindInput.Name = "cmdFindInput";
			this.cmdFindInput.Size = new System.Drawing.Size(39, 20);
			this.cmdFindInput.TabIndex = 19;
			this.cmdFindInput.Text = "...";
			this.cmdFindInput.UseVisualStyleBackColor = true;
			this.cmdFindInput.Click += new System.EventHandler(this.cmdFindInput_Click);
			// 
			// cmdFindOutput
			// 
			this.cmdFindOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(161)));
			this.cmdFindOutput.Location = new System.Drawing.Point(503, 45);
			this.cmdFindOutput.Name = "cmdFindOutput";
			this.cmdFindOutput.Size = new System.Drawing.Size(37, 20);
			this.cmdFindOutput.TabIndex = 20;
			this.cmdFindOutput.Text = "...";
			this.cmdFindOutput.UseVisualStyleBackColor = true;
			this.cmdFindOutput.Click += new System.EventHandler(this.cmdFindOutput_Click);
			// 
			// SelectMode
			// 
			this.SelectMode.FormattingEnabled = true;
			this.SelectMode.Items.AddRange(new object[] {
            "PABX xml",
            "AIS"});
			this.SelectMode.Location = new System.Drawing.Point(231, 106);
			this.SelectMode.Name = "SelectMode";
			this.SelectMode.Size = new System.Drawing.Size(107, 21);
			this.SelectMode.TabIndex = 21;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(304, 87);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(34, 13);
			this.label6.TabIndex = 22;
			this.label6.Text = "Mode";
			// 
			// cmdBatch
			// 
			this.cmdBatch.Location = new System.Drawing.Point(407, 103);
			this.cmdBatch.Name = "cmdBatch";
			this.cmdBatch.Size = new System.Drawing.Size(86, 24);
			this.cmdBatch.TabIndex = 23;
			this.cmdBatch.Text = "Batch Convert";
			this.cmdBatch.UseVisualStyleBackColor = true;
			this.cmdBatch.Click += new System.EventHandler(this.cmdBatch_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(583, 185);
			this.Controls.Add(this.cmdBatch);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.SelectMode);
			this.Controls.Add(this.cmdFindOutput);
			this.Controls.Add(this.cmdFindInput);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txtRunningTimer);
			this.Controls.Add(this.chkVerbose);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtTimerInterval);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.chkOnce);
			this.Controls.Add(this.txtOutLines);
			this.Controls.Add(this.txtInLines);
			this.Controls.Add(this.cmdRestart);
			this.Controls.Add(this.txtOutLine);
			this.Controls.Add(this.txtInLine);
			this.Controls.Add(this.cmdConvert);
			this.Controls.Add(this.cmdSave);
			this.Controls.Add(this.chkAutoStart);
			this.Controls.Add(this.txtOutFile);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtInFile);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "Special Text Reader";
			this.ResumeLayout(false);
			this.PerformLayout();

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




		private void cmdSave_Click(object sender, System.EventArgs e)
		{
			
		int i_Res;


			// The result is not checked. A non-numeric interval makes Convert.ToInt32 throw out of
			// WriteSetup before the file is opened.
			i_Res = WriteSetup();


		}

		private void cmdConvert_Click(object sender, System.EventArgs e)
		{

			// The mode text must match a combo item exactly; any other text leaves this handler
			// doing nothing.
			if( this.SelectMode.Text == "PABX xml" )
				{
					Convert();
				}

			if( this.SelectMode.Text == "AIS" )
				{
					ConvertAIS();
				}

		}


		/// <summary>
		/// Reads infilename line by line and appends one decoded line per complete AIVDM message to
		/// outfilename. Fields are taken at fixed character offsets, so the fragment count,
		/// fragment number and message id must each be one digit. Both files are closed in finally
		/// even when a line throws; after that FilePosition is saved and the input box shows
		/// &lt;End of file&gt;.
		/// </summary>
		void ConvertAIS()
		{

		string s_Data, s_Data2, s_Store, s_Display;
		int i_Start, i_Lines, i_Count, i_Start2, i_MessageID, i_Save;
		int i_LastID, i_LastPart;
		bool b_Found;
		StreamWriter Newfile = null;

		StreamReader textfile = null;

			Newfile = null;

			s_Data = null;
			s_Data2 = null;
			s_Display = null;
			s_Store = null;


			this.txtInLines.Text = "";
			this.txtOutLines.Text = "";
			this.txtInLine.Text = "";
			this.txtOutLine.Text = "";

			// Get the input file.
			textfile = new StreamReader(infilename);

			// The destination
			Newfile = new StreamWriter(outfilename, true);


			i_Lines = 0; i_Count = 0;

			i_LastID = 0; i_LastPart = 0;

			b_Found = false;

			try
			{
			while (!textfile.EndOfStream)
				{
					s_Data = textfile.ReadLine();
					i_Lines += 1;
					this.txtInLines.Text = System.Convert.ToString( i_Lines );

					// Show current data.
					this.txtInLine.Text = s_Data;

					// The loop runs on the UI thread, so without Refresh the boxes repaint only
					// after the whole file is done. Verbose repaints them on every line.
					if( this.chkVerbose.Checked )
						{
							this.Refresh();
						}

					// Look for our identifier.
					i_Start = s_Data.IndexOf("AIVDM");
					// An index of 0 is skipped as well as -1, so the tag must follow at least one
					// character, as in !AIVDM. The cut at i_Start + 6 spans the five tag letters
					// and the comma after them.
					if( i_Start > 0 )
						{
							// Save
							s_Store = s_Data.Substring(0, i_Start + 6);

							// Shorten
							s_Data = s_Data.Substring(i_Start + 6, s_Data.Length - i_Start - 6); 

							// s_Data now starts at the count field, as in 2,1,3,A,... Character 0
							// is the fragment count, character 2 the fragment number and character
							// 4 the message id.
							i_Save = System.Convert.ToInt32( s_Data.Substring(0, 1) ); 

							i_Start2 = System.Convert.ToInt32( s_Data.Substring(2, 1) ); 


							// A single-fragment sentence has an empty id field, so the id is read
							// only when the count is above 1.
							if( i_Save > 1 )
								{
									i_MessageID = System.Convert.ToInt32( s_Data.Substring(4, 1) );
								}
							else
								{
									i_MessageID = 0;
								}



								// b_Found means a multi-fragment message is half assembled in
								// s_Data2. A later fragment that fails the id/part check is
								// dropped, and b_Found stays set until a first fragment starts a
								// new message, which drops the unfinished one.
								if( i_Start2 == 1 )
									{
										b_Found = false;
									}

								if( b_Found )
									{

										// Drops the count, number, id and channel with their
										// commas (8 characters), leaving the payload and its tail.
										s_Data = s_Data.Substring(8, s_Data.Length - 8); 


										// Concatenate
										if(  i_LastID == i_MessageID && ( i_LastPart + 1 ) == i_Start2 )
											{
												if( i_Start2 == i_Save )
													{
														b_Found = false;

														// The last fragment keeps its fill-bit field: only
														// the three checksum characters are cut, so ",N"
														// stays at the end where Convert2Text expects it.
														s_Data = s_Data.Substring( 0, s_Data.Length - 3 ); 

														s_Data2 = s_Data2 + s_Data;

														// s_Display still holds the tag prefix of the first
														// fragment, so the written line begins with that
														// prefix.
														s_Display = s_Display + Convert2Text( s_Data2 );

														// Write out the decoded saved data.
														Newfile.WriteLine( s_Display );

														// Show current data.
														this.txtOutLine.Text = s_Display;
													}
												else
													{
														i_LastID = i_MessageID;

														i_LastPart = i_Start2;

														// A middle fragment loses five characters (comma,
														// fill digit and the three checksum characters), so
														// only payload is appended.
														s_Data = s_Data.Substring( 0, s_Data.Length - 5 ); 

														s_Data2 = s_Data2 + s_Data;
													}

											}

									}

									else
										{
											// Also reached when no message is pending and a later
											// fragment arrives; that fragment is then taken as the
											// start of a message.
											b_Found = true;

											// Counts messages started, including those never
											// completed.
											i_Count += 1;
											this.txtOutLines.Text = System.Convert.ToString( i_Count );

											// Display Data
											s_Display = "";
											s_Display = s_Store;

											// For 1,1,,A,payload,0*hh the payload starts at 7
											// because the id is empty. Length - 10 removes those 7
											// characters and the 3 checksum characters, keeping
											// ",0" for Convert2Text.
											if( i_Save == 1 )
												{
													// Shorten
													s_Data = s_Data.Substring(7, s_Data.Length - 10); 

													// Decode the data.
													s_Display = s_Display + Convert2Text( s_Data );

													// Write out the decoded saved data.
													Newfile.WriteLine( s_Display );

													// Show current data.
													this.txtOutLine.Text = s_Display;

													b_Found = false;
												}
											else
												{
													// Shorten
													s_Data = s_Data.Substring(8, s_Data.Length - 8); 
													// The first of several fragments is trimmed like a
													// middle one and kept in s_Data2 until the rest
													// arrive.
													i_LastID = i_MessageID;

													i_LastPart = i_Start2;

													s_Data = s_Data.Substring( 0, s_Data.Length - 5 ); 

													s_Data2 = s_Data;
												}
										}
						}
				}
			}
			finally
			{
			// Close the file.
			textfile.Close();

			// Close the destination file.
			Newfile.Close();
			}


			// Save the current file position.
			WriteFilePosition();


			this.txtInLine.Text = "<End of file>";


		}



		/// <summary>
		/// Decodes one armored AIS payload into a text line. enc must end in a comma and the
		/// fill-bit digit: each character before those two becomes six bits, and the digit is read
		/// separately. Only types 1, 2 and 3 are formatted; any other type returns an empty string.
		/// The 1000-slot bit array holds at most 166 payload characters.
		/// </summary>
		string Convert2Text( string enc )
		{
			string s, t, s_Res;
			int i_Temp;

			byte by_Specimen;


			bool[] Bits = null;


			s_Res = null;
			s = null;

			// Allocate space
			Bits = new Boolean[1000];



			// Put into the bits arrary
			for( i_Temp = 0; i_Temp < enc.Length - 2;  i_Temp++ )
				{
					by_Specimen = (byte)enc[i_Temp];

					// Codes outside 48..119 skip both adds and are only masked, so a space (32)
					// yields 32. Codes 88..95 get only the second add: 88 gives 128, masked 0.
					if( ( by_Specimen < 48 ) || ( by_Specimen > 119 ) )
						{
							t = "";
						}
					else
						{
							if( by_Specimen > 87 )
								{
									if ( by_Specimen < 96 )
										{
											t = "";
										}
									else
										{
											//	add 40 to the ASCII code of each allowable value in the range.
											by_Specimen += 40;
										}
								}
							else
								{
									// Add 40 to the ASCII code of each allowable value in the range.
									by_Specimen += 40;
								}

							// After the first add, valid codes lie in 88..127 or 136..159. The
							// second add moves them to 128..167 or 168..191, whose low six bits
							// are 0..39 and 40..63. Example: 'W' (87) goes 127, 167, masked 39;
							// '`' (96) goes 136, 168, masked 40.
							if( by_Specimen > 128 )
								{
									// Add 32 to values in the range +168 to +191.
									by_Specimen += 32;
								}
							else
								{
									/* Add 40 to values in the range +128 to +167 */
									by_Specimen += 40;
								}


						}


					// Go get the 6 Bits
					by_Specimen &= 0x3F;

					// Bits are stored most significant first, six per character starting at
					// i_Temp*6, which is the order bf2int reads them.
					if( ( by_Specimen & 0x20 ) != 0 )
						{
							Bits[ i_Temp * 6 ] = true;
						}
					else
						{
							Bits[ i_Temp * 6 ] = false;
						}

					if( ( by_Specimen & 0x10 ) != 0 )
						{
							Bits[ i_Temp * 6 + 1 ] = true;
						}
					else
						{
							Bits[ i_Temp * 6 + 1 ] = false;
						}

					if( ( by_Specimen & 0x8 ) != 0 )
						{
							Bits[ i_Temp * 6 + 2 ] = true;
						}
					else
						{
							Bits[ i_Temp * 6 + 2 ] = false;
						}

					if( ( by_Specimen & 0x4 ) != 0 )
						{
							Bits[ i_Temp * 6 + 3 ] = true;
						}
					else
						{
							Bits[ i_Temp * 6 + 3 ] = false;
						}

					if( ( by_Specimen & 0x2 ) != 0 )
						{
							Bits[ i_Temp * 6 + 4 ] = true;
						}
					else
						{
							Bits[ i_Temp * 6 + 4 ] = false;
						}

					if( ( by_Specimen & 0x1 ) != 0 )
						{
							Bits[ i_Temp * 6 + 5 ] = true;
						}
					else
						{
							Bits[ i_Temp * 6 + 5 ] = false;
						}




				}

			// Last is a count of the number of bytes written.
			by_Specimen = (byte)enc[enc.Length - 1];

			// Convert to number.
			by_Specimen -= 48;


			int i_TestVal, i_Stat;
			int i_Lat, i_Long, i_Sign, i_Degs;
			double d_Stat, d_rotAIS, d_Temp;
			string s_NS, s_WE;

			// Trim off bit count of end.
			int i_Count = ( enc.Length - 2 ) * 6 - by_Specimen;

			/////////////////////////////
			s_Res = "";

			// The first six bits are the message type. Only the position report types 1, 2 and 3
			// are decoded.
			i_Stat = bf2int(  Bits, 0, 6 );

			if( i_Stat == 1 || i_Stat == 2 || i_Stat == 3 )
				{

			// MMSI
			i_TestVal = bf2int(  Bits, 8, 30 );

			// The 30-bit MMSI starts at bit 8, after the type and two repeat bits, and is
			// left-aligned in 10 columns.
			s = System.Convert.ToString( i_TestVal );
			s = s.PadRight( 10 );

			s_Res = s_Res + s;

			// Nav Status
			i_TestVal = bf2int(  Bits, 38, 4 );

			s = "";

			if( i_TestVal == 0 )
				{
					s = "under way";
				}
			if( i_TestVal == 1 )
				{
					s = "at anchor";
				}
			if( i_TestVal == 2 )
				{
					s = "not under command";
				}
			if( i_TestVal == 3 )
				{
					s = "restricted";
				}
			if( i_TestVal == 4 )
				{
					s = "Constr.-draught";
				}
			if( i_TestVal == 5 )
				{
					s = "Moored";
				}
			if( i_TestVal == 6 )
				{
					s = "Aground";
				}
			if( i_TestVal == 7 )
				{
					s = "Fishing";
				}
			if( i_TestVal == 8 )
				{
					s = "sailing";
				}
			if( i_TestVal == 9 )
				{
					s = "";
				}
			if( i_TestVal == 10 )
				{
					s = "";
				}
			if( i_TestVal == 11 )
				{
					s = "";
				}
			if( i_TestVal == 15 )
				{
					s = "";
				}

			// The status is blank when it is 12, 13 or 14, which none of the if blocks set.
			s = s.PadRight( 18 );
			s_Res = s_Res + s;


			// Rate of Turn ROT, a signed field.
			i_TestVal = bf2int_neg(  Bits, 42, 8 );

			// Zero and negatives both set i_Sign, which only restores the sign after squaring.
			if( i_TestVal > 0 )
				{
					i_Sign = 0;
				}
			else
				{
					i_Sign = 1;
				}


			// Rate of Turn ROT
			d_rotAIS = ((double)i_TestVal / 4.733);

			// Squaring undoes the encoding of ROT as 4.733 times the root of the turn rate.
			// Squaring loses the sign, which i_Sign puts back. Example: 20 gives 4.2256, squared
			// 17.856.
			d_Stat = d_rotAIS * d_rotAIS;

			if( i_Sign == 1 )
				{
					d_Stat = -(d_Stat);
				}


			s = System.Convert.ToString( d_Stat );
			s = s.PadLeft( 6 );
			// Substring(0, 6) cuts longer numbers to 6 characters, so precision is lost, not
			// padded.
			s = s.Substring(0, 6);
			s_Res = s_Res + "ROT=" + s;


			// Speed over Ground SOG
			i_TestVal = bf2int(  Bits, 50, 10 );

			// The field is in tenths of a knot: 123 gives 12.3.
			d_Stat = i_TestVal / 10.0;

			// Example: 123 gives "12.3", padded to "  12.3".
			s = System.Convert.ToString( d_Stat );
			s = s.PadLeft( 6 );
			s = s.Substring(0, 6);
			s_Res = s_Res + " SOG=" + s;


			// Longitude
			i_TestVal = bf2int_neg(  Bits, 61, 28 );

			// Bit 60 is skipped; the 28-bit signed longitude starts at bit 61. Zero prints as W.
			if( i_TestVal > 0 )
				{
					s_WE = " E ";
				}
			else
				{
					s_WE = " W ";
				}

			// The field is in 1/10000 of a minute. Example: 1234567 / 10000.0 gives 123.4567
			// minutes, then /60 gives 2 degrees with 3.4567 left over as minutes.
			d_Stat = i_TestVal / 10000.0;

			d_Stat = Module1.abs( d_Stat );

		  // Whole degrees from the minutes. The field's not-available value of 181 degrees yields
		  // 181 here and prints N.A.
		  i_Degs = (int)( d_Stat / 60 );

		  if( i_Degs == 181 )
		  	{
					s_Res = s_Res + "   N.A.        ";
				}
			else
				{

					s = System.Convert.ToString( i_Degs );
					s = s.PadLeft( 3 );
					s = s.Substring(0, 3);
					s_Res = s_Res + " " + s;

					d_Stat = d_Stat - ( i_Degs * 60 );

					// Remaining whole minutes: in the example above, 123.4567 - 120 = 3.4567 gives
					// 3.
					i_Long = (int)d_Stat;

					d_Temp = d_Stat - i_Long;

					s = System.Convert.ToString( i_Long );
					s = s.PadLeft( 2 );
					s = s.Substring(0, 2);
					s_Res = s_Res + "o" + s;

					// The seconds come from the field itself: its last four digits are the fraction of a
					// minute, printed as whole seconds.
					s = System.Convert.ToString( Math.Abs( i_TestVal ) % 10000 * 60 / 10000 );
					s = s.PadLeft( 2 );
					s = s.Substring(0, 2);
					// Continuing the example, 4567 * 60 / 10000 is 27 in integer arithmetic, so
					// this piece reads "   2o 3'27'' E ".
					s_Res = s_Res + "'" + s + "''" + s_WE;
				}

			// Latitude
			i_TestVal = bf2int_neg(  Bits, 89, 27 );

			// Latitude is 27 bits from bit 89. Zero prints as S, and 91 degrees prints N.A.
			if( i_TestVal > 0 )
				{
					s_NS = " N ";
				}
			else
				{
					s_NS = " S ";
				}

			d_Stat = i_TestVal / 10000.0;

			d_Stat = Module1.abs( d_Stat );

	
		  i_Degs = (int)( d_Stat / 60 );

		  if( i_Degs == 91 )
		  	{
					s_Res = s_Res + "   N.A.        ";
				}
			else
				{

					s = System.Convert.ToString( i_Degs );

					s = s.PadLeft( 3 );
					s = s.Substring(0, 3);
					s_Res = s_Res + " " + s;

					d_Stat = d_Stat - ( i_Degs * 60 );

					i_Lat = (int)d_Stat;

					d_Temp = d_Stat - i_Lat;

					s = System.Convert.ToString( i_Lat );
					s = s.PadLeft( 2 );
					s = s.Substring(0, 2);
					s_Res = s_Res + "o" + s;

					s = System.Convert.ToString( Math.Abs( i_TestVal ) % 10000 * 60 / 10000 );
					s = s.PadLeft( 2 );
					s = s.Substring(0, 2);
					s_Res = s_Res + "'" + s + "''" + s_NS;
				}


			// COG
			i_TestVal = bf2int(  Bits, 116, 12 );

			// The field is in tenths of a degree.
			d_Stat = i_TestVal / 10.0;



			// Example: 3600 gives 360, shown as "  360".
			s = System.Convert.ToString( d_Stat );
			s = s.PadLeft( 5 );
			s = s.Substring(0, 5);
			s_Res = s_Res + " COG=" + s;




			// Heading
			i_TestVal = bf2int(  Bits, 128, 9 );

			// 511 is the field's not-available value. Other headings are whole degrees padded to
			// three characters.
			if( i_TestVal == 511 )
				{
					s = "N.A.";

					s_Res = s_Res + " Heading=" + s;

				}
		  else
				{
					s = System.Convert.ToString( i_TestVal );
					s = s.PadLeft( 3 );
					s = s.Substring(0, 3);

					s_Res = s_Res + " Heading=" + s + "o";
				}


			}

			// Empty when the type is not 1, 2 or 3.
			return s_Res;
		}
////////////////////////////////////////////////////////////////////////////
// Convert a group of bits to an int.
int bf2int(  bool[] BitArray, int start, int len )
{

int i_Result, i_Temp;

         
			i_Result = 0;
			
			// Reads len bits from start, most significant first, as an unsigned value: bits 1,0,1
			// give 5. Each bit adds one shift, so len above 31 no longer fits an int; the calls
			// here use at most 30.
			for (i_Temp = start; i_Temp-start < len; i_Temp++)
				{ 
					i_Result <<= 1;
					
					if( BitArray[i_Temp] )
						{
							i_Result += 1;
						}
				}
				
				
			return i_Result;
         
}
////////////////////////////////////////////////////////////////////////////
// Convert a group of bits to an int.
int bf2int_neg(  bool[] BitArray, int start, int len )
{

int i_Result, i_Temp;

        i_Result = 0;
			
			// A set first bit marks a negative two's-complement value: the bits are inverted, 1 is
			// added and the result is negated. With 8 bits, 11111110 inverts to 1, plus 1 gives 2,
			// so the result is -2. A clear first bit is read as in bf2int.
			if( BitArray[start] )
				{
					for ( i_Temp = start; i_Temp-start < len; i_Temp++)
						{ 
							i_Result <<= 1;
							
							if( BitArray[i_Temp] == false )
								{
									i_Result += 1;
								}
						}
						
						i_Result += 1;

						i_Result = -(i_Result);
				}
			else
				{
					for ( i_Temp = start; i_Temp-start < len; i_Temp++)
						{ 
							i_Result <<= 1;
							
							if( BitArray[i_Temp] )
								{
									i_Result += 1;
								}     
						}
				}


			return i_Result;
         
}


		/// <summary>
		/// Sets FilePosition to 0 and writes it out at once, so the stored position is 0 even if
		/// nothing else is saved.
		/// </summary>
		private void cmdRestart_Click(object sender, System.EventArgs e)
		{
			// Set the file position, ready to start again.
			this.FilePosition = 0;

			// Save the current file position.
			WriteFilePosition();

		}

		/// <summary>
		/// Runs once a second. With RunOnce false it counts DownTimer down and shows it; on
		/// reaching 0 it refills DownTimer from TimerInterval and runs the selected conversion. The
		/// box can show -1 for one tick because the text is set before the clamp. With
		/// TimerInterval at 0, DownTimer goes from 0 to -1 and back to 0 on every tick, so a
		/// conversion runs every second.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{

			if( this.RunOnce == false )
				{
					this.DownTimer -= 1;

					this.txtRunningTimer.Text = System.Convert.ToString( this.DownTimer );


					if( this.DownTimer < 0 ) 
						{
							this.DownTimer = 0;
						}

					if( this.DownTimer == 0 )
						{
							this.DownTimer = this.TimerInterval;

							// Do the conversion, in the selected mode.
							cmdConvert_Click( sender, e );
						}

				}


		}

		/// <summary>
		/// Every edit, including the one made by the open dialog, updates infilename, which the
		/// convert and batch methods read.
		/// </summary>
		private void txtInFile_TextChanged(object sender, System.EventArgs e)
		{

			// Update the file names
			this.infilename = this.txtInFile.Text;

		}

		private void txtOutFile_TextChanged(object sender, System.EventArgs e)
		{
			// Update the file names
			this.outfilename = this.txtOutFile.Text;
		}

		private void cmdFindInput_Click(object sender, System.EventArgs e)
		{
			this.openFileDialog1.ShowDialog();
		}

		/// <summary>
		/// Setting the text raises TextChanged, which copies the name into infilename.
		/// </summary>
		private void openFileOK(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.txtInFile.Text = this.openFileDialog1.FileName;
		}

		private void cmdFindOutput_Click(object sender, System.EventArgs e)
		{
			this.saveFileDialog1.ShowDialog();
		}

		private void SaveFileOK(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Setting the text raises TextChanged, which copies the name into outfilename.
			this.txtOutFile.Text = this.saveFileDialog1.FileName;
		}

		/// <summary>
		/// Treats infilename as a list of file names, one per line, and runs the selected
		/// conversion on each with outfilename unchanged.
		/// </summary>
		private void cmdBatch_Click(object sender, System.EventArgs e)
		{

		string s_File;
		StreamReader FileList = null;

		int i_Pos;

		string s_Path = null;


			s_File = null;


			// Get the input file.
			FileList = new StreamReader(infilename);

			try
			{
			while (!FileList.EndOfStream)
				{
					s_File = FileList.ReadLine();

					// Look through the whole path.
					i_Pos = s_File.IndexOfAny( new char[] { '\\', '/' } );
					// A name with no slash is joined to the directory of infilename. After the
					// first line, infilename holds the previous listed file, so later bare names
					// resolve against that file's directory. If infilename has no slash either,
					// the index is -1 and the prefix is empty.
					if( i_Pos < 0 )
						{
							// Only look back int the first reference. Because we know that this
							// parameter is a path plus the file name.
							i_Pos = infilename.LastIndexOfAny( new char[] { '\\', '/' } );
							s_Path = infilename.Substring(0, i_Pos + 1);

							s_File = s_Path + s_File;
						}

					// The convert methods read the name from this field, so it is swapped in here
					// and restored from the text box in finally.
					this.infilename = s_File;


					if( this.SelectMode.Text == "PABX xml" )
						{
							// Each listed file is converted from its start.
							this.FilePosition = 0;

							Convert();
						}

					// AIS mode leaves FilePosition as it is.
					if( this.SelectMode.Text == "AIS" )
						{
							ConvertAIS();
						}
				}
			}
			finally
			{
			// Close the file.
			FileList.Close();

			// The input file is the list again.
			this.infilename = this.txtInFile.Text;
			}



		}
	}
}
