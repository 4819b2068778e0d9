using System;
using System.IO;

namespace TextReader1
{
	public partial class Form1
	{
		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			ReadSetup();

			ReadFilePosition();

			// With no saved settings AutoStart is false and nothing converts by itself.
			this.timer1.Enabled = this.AutoStart;
		}


		/// <summary>
		/// Reads TextReader.ini in the order WriteSetup writes it: input, output, AutoStart,
		/// RunOnce, interval in seconds (shown in minutes), mode.
		/// </summary>
		int ReadSetup()
		{

		StreamReader setupfile = null;

			if( !File.Exists("TextReader.ini") )
				{
					return -1;
				}

			setupfile = new StreamReader("TextReader.ini");

			this.txtInFile.Text = setupfile.ReadLine();

			this.txtOutFile.Text = setupfile.ReadLine();

			this.AutoStart = ( setupfile.ReadLine() == "Yes" );
			this.chkAutoStart.Checked = this.AutoStart;

			this.RunOnce = ( setupfile.ReadLine() == "Yes" );
			this.chkOnce.Checked = this.RunOnce;

			this.TimerInterval = System.Convert.ToInt32( setupfile.ReadLine() );
			this.txtTimerInterval.Text = System.Convert.ToString( this.TimerInterval / 60 );

			this.SelectMode.Text = setupfile.ReadLine();

			setupfile.Close();

			return 0;

		}


		int ReadFilePosition()
		{

		StreamReader posfile = null;

			if( !File.Exists("TextReaderPos.ini") )
				{
					return -1;
				}

			posfile = new StreamReader("TextReaderPos.ini");

			this.FilePosition = System.Convert.ToInt32( posfile.ReadLine() );

			posfile.Close();

			return 0;

		}


		/// <summary>
		/// PABX xml: reads the call log from FilePosition to the end. Each line with element
		/// values becomes one output line, the values separated by a space and the tags dropped.
		/// </summary>
		void Convert()
		{

		string s_Data, s_Value, s_Display;
		int i_Lines, i_Count, i_End;
		FileStream infile = null;
		StreamReader textfile = null;
		StreamWriter Newfile = null;

			this.txtInLines.Text = "";
			this.txtOutLines.Text = "";
			this.txtInLine.Text = "";
			this.txtOutLine.Text = "";

			// Get the input file, from where the last conversion ended.
			infile = new FileStream(infilename, FileMode.Open, FileAccess.Read);
			infile.Seek( this.FilePosition, SeekOrigin.Begin );
			textfile = new StreamReader(infile);

			// The destination
			Newfile = new StreamWriter(outfilename, true);

			i_Lines = 0; i_Count = 0;

			while (!textfile.EndOfStream)
				{
					s_Data = textfile.ReadLine();
					i_Lines += 1;
					this.txtInLines.Text = System.Convert.ToString( i_Lines );

					// Show current data.
					this.txtInLine.Text = s_Data;

					if( this.chkVerbose.Checked )
						{
							this.Refresh();
						}

					// The values are the texts after each tag.
					s_Display = "";
					foreach( string s_Part in s_Data.Split('<') )
						{
							i_End = s_Part.IndexOf('>');
							s_Value = s_Part.Substring( i_End + 1 ).Trim();

							if( s_Value.Length > 0 )
								{
									s_Display = ( s_Display.Length > 0 ) ? s_Display + " " + s_Value : s_Value;
								}
						}

					if( s_Display.Length > 0 )
						{
							i_Count += 1;
							this.txtOutLines.Text = System.Convert.ToString( i_Count );

							// Write out the values.
							Newfile.WriteLine( s_Display );

							// Show current data.
							this.txtOutLine.Text = s_Display;
						}
				}

			// The next conversion starts at the end of what was read.
			this.FilePosition = (int)infile.Length;

			// Close the file.
			textfile.Close();

			// Close the destination file.
			Newfile.Close();

			// Save the current file position.
			WriteFilePosition();

			this.txtInLine.Text = "<End of file>";

		}
	}
}
