/*
 * ShipState holds one snapshot of the ship's readings and alarm signals and moves it to and from V
 * files as fixed-size binary records. CreateFiles must run before WriteRecord, and OpenFile before
 * ReadRecord. The writers, readers and streams are static, so all instances share one recording
 * and one playback file. The input descriptor classes tag each input with a kind code, and
 * StorageItem pairs a display name with such a descriptor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace PrivoTec
{
	public class ShipState
	{

		/// <summary>
		/// Because these are static, opening files through one instance replaces the files of every
		/// other instance, and StateFile1 serves both CreateFiles and OpenFile.
		/// </summary>
		private static BinaryWriter			Writer1;
		private static BinaryWriter			Writer2;
		private static BinaryReader			Reader1;
		private static BinaryReader			Reader2;
		private static System.IO.FileStream	StateFile1;
		private static System.IO.FileStream	StateFile2;



		public System.DateTime	Datetime;								   
		public System.Int32		SVDR;
		public System.Single	Lattitude;
		public System.Single	Lognitude;
		public System.Single	Speed;
		public System.Single	Heading;
		public System.Single	Depth;
		public System.Single	RudderOrder;
		public System.Single	RudderResponce;
		public System.Single	EngineOrder;
		public System.Single	EngineResponce;
		public System.Single	WindSpeed;
		public System.Single	WindDirection;
		public System.Single	PropelerOrder;
		public System.Single	PropelerPitch;
		public AlarmGroup		IMOAlarms;
		public AlarmGroup		HullOpenings;
		public AlarmGroup		FireDoors;

		/// <summary>
		/// A value of 0 makes CreateFiles and WriteRecord use the second path and writer as well;
		/// any other value keeps to the first.
		/// </summary>
		public int			SaveMode;
		public string		ShortFileName;



		public int CreateFiles(string Path1, string Path2)
		{
			string FixedPrefix;
			string DateTimeStr;
			string Suffix;
		    
			FixedPrefix="V";
			Suffix=".dat";

			// Both files get the same date-time name, and the paths are joined with no separator
			// added, so each path must end with one.
			DateTimeStr=Utilities.CreateDateTimeName();

			string Name1 = Path1+FixedPrefix+DateTimeStr+Suffix;
			string Name2 = Path2+FixedPrefix+DateTimeStr+Suffix;

			ShortFileName=FixedPrefix+DateTimeStr+Suffix;

        
			// FileMode.Create empties any existing file of the same name.
			if(Writer1!=null)
				Writer1.Close();
			StateFile1=new System.IO.FileStream(Name1, System.IO.FileMode.Create);
			Writer1=new BinaryWriter(StateFile1);

			if(SaveMode==0)
			{
				if(Writer2!=null)
					Writer2.Close();
				StateFile2=new System.IO.FileStream(Name2, System.IO.FileMode.Create);
				Writer2=new BinaryWriter(StateFile2);
			}

			return 0;
		}

		/// <summary>
		/// Numbers 1 to 13 follow the order in which WriteRecord writes the floats, and ReadRecord
		/// relies on that to fill them back; other numbers change nothing and return -1.
		/// </summary>
		public int SetIndexed(float newVal, int VarNo)
		{
			switch(VarNo)
			{
				case 1:
							Lattitude=newVal;
							break;
				case 2:
							Lognitude=newVal;
							break;
				case 3:
							Speed=newVal;
							break;
				case 4:
							Heading=newVal;
							break;
				case 5:
							Depth=newVal;
							break;
				case 6:
							RudderOrder=newVal;
							break;
				case 7:
							RudderResponce=newVal;
							break;
				case 8:
							EngineOrder=newVal;
							break;
				case 9:
							EngineResponce=newVal;
							break;
				case 10:
							WindSpeed=newVal;							   
							break;
				case 11:
							WindDirection=newVal;
							break;
				case 12:
							PropelerOrder=newVal;
							break;
				case 13:
							PropelerPitch=newVal;
							break;
				default:
							return -1;
			}
			return 0;
		}

		/// <summary>
		/// The bytes of one record: Datetime ticks, SVDR, the 13 floats and 3 x 256 signals.
		/// </summary>
		public const int RecordSize=8+4+13*4+3*AlarmGroup.Size;

		/// <summary>
		/// The three groups must exist before WriteRecord or ReadRecord walk their signals.
		/// </summary>
		public ShipState()
		{
			IMOAlarms=new AlarmGroup();
			HullOpenings=new AlarmGroup();
			FireDoors=new AlarmGroup();
		}

		public void clearIMOAlarm(int Index)
		{
			IMOAlarms.Signal[Index]=false;
		}

		public void clearHullOpenings(int Index)
		{
			HullOpenings.Signal[Index]=false;
		}

		public void clearFireDoors(int Index)
		{
			FireDoors.Signal[Index]=false;
		}

		/// <summary>
		/// Appends the state as one record to the files CreateFiles opened: Writer1, and Writer2
		/// when SaveMode is 0.
		/// </summary>
		public int WriteRecord()
		{
			WriteRecord(Writer1);
			if(SaveMode==0)
				WriteRecord(Writer2);
			return 0;
		}

		/// <summary>
		/// The field order here must match ReadRecord and RecordSize: 8 bytes of ticks, 4 for SVDR,
		/// 4 per float, and one byte per signal, as BinaryWriter writes a bool.
		/// </summary>
		private void WriteRecord(BinaryWriter Writer)
		{
			Writer.Write(Datetime.Ticks);
			Writer.Write(SVDR);
			Writer.Write(Lattitude);
			Writer.Write(Lognitude);
			Writer.Write(Speed);
			Writer.Write(Heading);
			Writer.Write(Depth);
			Writer.Write(RudderOrder);
			Writer.Write(RudderResponce);
			Writer.Write(EngineOrder);
			Writer.Write(EngineResponce);
			Writer.Write(WindSpeed);
			Writer.Write(WindDirection);
			Writer.Write(PropelerOrder);
			Writer.Write(PropelerPitch);
			foreach(AlarmGroup Group in new AlarmGroup[]{IMOAlarms, HullOpenings, FireDoors})
				foreach(bool Signal in Group.Signal)
					Writer.Write(Signal);
			// Each record reaches the file at once, so a player can read it while recording goes on.
			Writer.Flush();
		}

		/// <summary>
		/// Opens a V file for ReadRecord.
		/// </summary>
		public int OpenFile(string Name)
		{
			// FileShare.ReadWrite lets the file be opened while a recorder still holds it open for
			// writing.
			StateFile1=new System.IO.FileStream(Name, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
			Reader1=new BinaryReader(StateFile1);
			return 0;
		}

		public void CloseFile()
		{
			// Closing the reader closes its stream too; setting it to null makes ReadRecord return
			// false until OpenFile runs again.
			if(Reader1!=null)
				Reader1.Close();
			Reader1=null;
		}

		/// <summary>
		/// Reads the next record of the file OpenFile opened into the fields; false when no whole
		/// record is left.
		/// </summary>
		public bool ReadRecord()
		{
			// A record only partly written at the end is left unread, so a later call can read it
			// once it is complete.
			if(Reader1==null || StateFile1.Length-StateFile1.Position<RecordSize)
				return false;
			Datetime=new System.DateTime(Reader1.ReadInt64());
			SVDR=Reader1.ReadInt32();
			for(int VarNo=1; VarNo<=13; VarNo++)
				SetIndexed(Reader1.ReadSingle(), VarNo);
			foreach(AlarmGroup Group in new AlarmGroup[]{IMOAlarms, HullOpenings, FireDoors})
				for(int i=0; i<AlarmGroup.Size; i++)
					Group.Signal[i]=Reader1.ReadBoolean();
			return true;
		}
	}


	/// <summary>
	/// GetType here is a new int method that hides object.GetType for variables of these types: 0
	/// for this base, 1 NMEA, 2 analog, 3 digital. LoadSetup and SaveSetup do nothing unless
	/// overridden.
	/// </summary>
	public class InputDescriptor
	{
		public InputDescriptor()
		{
			this.Channel=0;
		}

		public int Channel;

		public virtual int LoadSetup(Setups.SetupsControl SetupStorage)
		{
			return 0;
		}
		public virtual int SaveSetup(Setups.SetupsControl SetupStorage)
		{
			return 0;
		}
		public virtual int GetType()
		{
			return 0;
		}
	}

	public class NMEAInputDescriptor:InputDescriptor 
	{
		public string	Sentence;
		public int		Field1;
		public int		Length1;
		public int		Field2;
		public int		Length2;
		public int		Delim1;
		public int		Delim2;
		public float	a;
		public float	b;

		public override int GetType()
		{
			return 1;
		}
	}

	public class AnalogInputDescriptor:InputDescriptor
	{
		public float a;
		public float b;

		public override int GetType()
		{
			return 2;
		}
	}

	public class DigitalInputDescriptor:InputDescriptor 
	{
		public bool Invert;

		public override int GetType()
		{
			return 3;
		}

	}

	public class StorageItem
	{
		public static Setups.SetupsControl	SetupStorage;
		/// <summary>
		/// Only the name, DestinationIndex and ACK are set here; the descriptor, types and times
		/// keep their defaults until the caller fills them.
		/// </summary>
		public StorageItem(string Name)
		{
			DestinationIndex=0;
			ACK=false;
			DisplayName=Name;
		}
		public string				DisplayName;
		public int					Type;
		public InputDescriptor		pInputDescriptor;
		public int					OutType;
		public int					DestinationIndex;
		public System.DateTime		ActivationTime;
		public bool					ACK;
		public string				comment;
	}

}
