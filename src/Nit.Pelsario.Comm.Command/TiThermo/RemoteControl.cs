/*
 * Models TiThermo protocol messages as objects that keep their decoded fields and their INFO byte
 * encoding in step. Each base class here (RemoteControl, Schedule, sfSchedule, ScheduleName,
 * sfScheduleName) parses bytes written to FieldINFO into typed fields. It then calls
 * UpdateFieldINFO, which re-encodes those fields and calls CalculateFCS, so a write through the
 * property ends with INFO rebuilt from the fields. Subclasses fix the frame type, the function
 * code and, for most, the PD bytes in their constructors, and then call Init or InitAsk. The frame
 * type decides whether INFO takes the short ask layout or the full one. Schedule and ScheduleName
 * also write the INFO length into FieldPD[2], so outside ask frames their PD must be set first and
 * must hold at least three bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
	//
	// TiThermo RemoteControl Specifications :
	//
	//	En Requete : 7E
	//	FC : D1
	//	INFO :	00	=> Distant Inactif
	//
	// Notation : Byte = Status
	// ---------------------------
	//  0x00	Distant Inactif

	[Guid("BC1B5B71-8F73-4187-A52B-37DD20173D29")]
	public class RemoteControl : Message, IMessage
	{
		/// <summary>
		/// Set by Init or from the first INFO byte, where non-zero means true. Outside ask frames,
		/// UpdateFieldINFO encodes it back as exactly 0x01 or 0x00.
		/// </summary>
		[DispId(46)]
		public bool Enabled;

		#region Associated methods

		public RemoteControl()
			: base()
		{
		}

		/// <summary>
		/// Copies a message field by field. FT goes in first so that the FieldINFO setter below
		/// sees the right frame type when it re-parses and rebuilds INFO. The arrays are assigned
		/// as they are, with no array copy in this constructor.
		/// </summary>
		protected RemoteControl(RemoteControl sn)
			: base()
		{
			FieldFT = sn.FieldFT;
			FieldFC = sn.FieldFC;
			FieldPD = sn.FieldPD;
			FieldINFO = sn.FieldINFO;
			// Assigned last, so the source's FCS replaces the one that the FieldINFO setter just
			// produced through CalculateFCS.
			FieldFCS = sn.FieldFCS;
		}

		[DispId(40)]
		public void Init(bool enabled)
		{
			Enabled = enabled;
			UpdateFieldINFO();
		}

		[DispId(41)]
		public void InitAsk()
		{
			// Ask frames carry no status, so Enabled is cleared and UpdateFieldINFO sets INFO to
			// null.
			Enabled = false;
			UpdateFieldINFO();
		}

		[DispId(43)]
		public override IMessage Clone()
		{
			return new RemoteControl(this);
		}

		[DispId(44)]
		public override string ToString()
		{
			return "RemoteControl";
		}

		#endregion

		#region Properties

		[DispId(45)]
		public override byte[] FieldINFO
		{
			get { return base.FieldINFO; }
			// Any non-zero first byte counts as enabled: an incoming 0x05 sets Enabled to true and
			// is then rebuilt as 0x01. A null or empty value leaves Enabled unchanged.
			set
			{
				base.FieldINFO = value;
				if( value != null && value.Length >= 1 )
				{
					Enabled = ( value[0] == 0x00 ? false : true );
				}
				UpdateFieldINFO();
			}
		}
		
		#endregion

		#region Internal methods

		protected void UpdateFieldINFO()
		{
			// Ask frames send no INFO; every other frame type gets the single status byte.
			if( FieldFT == Const.FT_ASK ) // Ask
				base.FieldINFO = null;
			else
			{
				base.FieldINFO = new byte[1];
				if(Enabled) FieldINFO[0] = 0x01;
				else FieldINFO[0] = 0x00;
			}

			CalculateFCS();
		}
		#endregion
	}

	[Guid("4D836212-017F-4a7d-A533-CDB58DAED72B"), ClassInterface(ClassInterfaceType.AutoDual)]
	public class AskRemoteControl : RemoteControl
	{
		#region Associated methods

		public AskRemoteControl() : base()
		{
			FieldFT = Const.FT_ASK;
			FieldFC = new byte[1]{0xD1};
			FieldPD = new byte[1]{0x00};

			// Runs after FT is set to ask, so UpdateFieldINFO takes the ask branch and INFO ends
			// up null.
			InitAsk();
		}
			
		private AskRemoteControl(RemoteControl sn)
			: base(sn)
		{
		}

		[DispId(50)]
		public override IMessage Clone()
		{
			// Builds a fresh instance instead of copying fields, so the clone has the
			// constructor's FT, FC and PD and a null INFO.
			return new AskRemoteControl();
		}

		[DispId(51)]
		public override string ToString()
		{
			return "AskRemoteControl";
		}
		
		#endregion
	}

	[Guid("974814E5-EB1C-40b5-8C34-B3890AB36B0C"), ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExecuteRemoteControl : RemoteControl
	{
		#region Associated methods

		/// <summary>
		/// Leaves INFO untouched. The status byte is built only once Init or the FieldINFO setter
		/// runs.
		/// </summary>
		public ExecuteRemoteControl()
			: base()
		{
			FieldFT = Const.FT_EXECUTE;
			FieldFC = new byte[1]{0xD1};
			FieldPD = new byte[1]{0x01};
		}

		public ExecuteRemoteControl(bool enabled)
			: base()
		{
			FieldFT = Const.FT_EXECUTE;
			FieldFC = new byte[1]{0xD1};
			FieldPD = new byte[1]{0x01};

			Init( enabled );
		}

		private ExecuteRemoteControl(RemoteControl sn)
			: base(sn)
		{
		}

		[DispId(50)]
		public override IMessage Clone()
		{
			// Rebuilds from Enabled alone, so the clone gets fresh FC and PD arrays and an INFO
			// encoded from the flag.
			return new ExecuteRemoteControl( Enabled );
		}

		[DispId(51)]
		public override string ToString()
		{
			return "ExecuteRemoteControl";
		}
		#endregion
	}

	[Guid("4A39B9CB-C18C-4b23-AD8C-169A81DB918A"), ClassInterface(ClassInterfaceType.AutoDual)]
	public class ResponseRemoteControl : RemoteControl
	{
		#region Associated methods

		public ResponseRemoteControl()
			: base()
		{
			FieldFT = Const.FT_RESPONSE;
			FieldFC = new byte[1]{0xD1};
			FieldPD = new byte[1]{0x01};
		}

		public ResponseRemoteControl( bool enabled)
			: base()
		{
			FieldFT = Const.FT_RESPONSE;
			FieldFC = new byte[1]{0xD1};
			FieldPD = new byte[1]{0x01};

			Init( enabled );
		}

		private ResponseRemoteControl(RemoteControl sn)
			: base(sn)
		{
		}

		[DispId(50)]
		public override IMessage Clone()
		{
			// Same as the execute variant, but with the response frame type.
			return new ResponseRemoteControl( Enabled );
		}

		[DispId(51)]
		public override string ToString()
		{
			return "ResponseRemoteControl";
		}
		#endregion
	}

	/// <summary>
	/// One schedule step. Each field is sent as a single byte, and in an unchecked context the byte
	/// cast in UpdateFieldINFO keeps only the low eight bits, so a ChangeTime of 300 goes out as
	/// 44.
	/// </summary>
	[Guid("27A9D90A-338C-42eb-A874-7F51BA9D0E88")]
	public class Interval
	{
		public int Temperature;
		public int ChangeTime;

		public Interval()
		{
			this.Temperature = 0;
			this.ChangeTime = 0;
		}

		public Interval( int t, int ct )
		{
			this.Temperature = t;
			this.ChangeTime = ct;
		}
	}

	[Guid("0C8AAB8B-9473-4b73-922E-C571952CB0FC")]
	public class Schedule : Message, IMessage
	{
		/// <summary>
		/// Decoded from INFO bytes 0 to 3 in this order. Intervals takes the bytes that follow, two
		/// per interval.
		/// </summary>
		[DispId(46)]
		public SeasonEnum Season;
		[DispId(47)]
		public int ScheduleNum;
		[DispId(48)]
		public DayOfWeekEnum Dow;
		[DispId(49)]
		public int Zone;
		[DispId(30)]
		public Interval[] Intervals;

		#region Associated methods

		public Schedule()
			: base()
		{
		}

		/// <summary>
		/// FieldPD is assigned before FieldINFO because the setter ends in UpdateFieldINFO, which
		/// writes the INFO length into FieldPD[2] for non-ask frames.
		/// </summary>
		protected Schedule(Schedule sn)
			: base()
		{
			FieldFT = sn.FieldFT;
			FieldFC = sn.FieldFC;
			FieldPD = sn.FieldPD;
			FieldINFO = sn.FieldINFO;
			// As in RemoteControl, FieldFCS is assigned last and replaces the value computed
			// during the FieldINFO setter.
			FieldFCS = sn.FieldFCS;
		}

		[DispId(40)]
		public void Init( SeasonEnum season, int scheduleNum, DayOfWeekEnum dow, int zone, ref Interval[] intervals )
		{
			Season = season;
			ScheduleNum = scheduleNum;
			Dow = dow;
			Zone = zone;
			// Stores the caller's array reference, so later changes to its elements show up the
			// next time INFO is rebuilt.
			Intervals = intervals;

			UpdateFieldINFO();
		}

		[DispId(41)]
		public void InitAsk( SeasonEnum season, int scheduleNum, DayOfWeekEnum dow, int zone )
		{
			Season = season;
			ScheduleNum = scheduleNum;
			Dow = dow;
			Zone = zone;
			// Ask frames carry only the four key bytes, so the intervals are dropped.
			Intervals = null;

			UpdateFieldINFO();
		}

		[DispId(43)]
		public override IMessage Clone()
		{
			return new Schedule(this);
		}

		[DispId(44)]
		public override string ToString()
		{
			return "Schedule";
		}

		#endregion

		#region Properties

		[DispId(45)]
		public override byte[] FieldINFO
		{
			get { return base.FieldINFO; }
			set
			{
				base.FieldINFO = value;
				// With fewer than four bytes every field stays as it was, and the rebuild then
				// encodes those old values.
				if( value != null && value.Length >= 4 )
				{
					Season = (SeasonEnum) value[0];
					ScheduleNum = value[1];
					Dow = (DayOfWeekEnum) value[2];
					Zone = value[3];

					// With exactly four bytes, Intervals is left as it was, and UpdateFieldINFO
					// encodes it again after the key bytes.
					if( value.Length > 4 )
					{
						// A trailing odd byte is ignored: nine bytes give (9-4)/2 = 2 intervals,
						// read from bytes 4 to 7.
						Intervals = new Interval[ (value.Length-4)/2 ];
						int pos=4;
						for( int i=0; i < Intervals.Length; ++i)
						{
							int temp = value[pos++];
							int ct = value[pos++];
							Intervals[i] = new Interval( temp, ct );
						}
					}
				}

				UpdateFieldINFO();
			}
		}
		#endregion

		#region Internal methods

		protected void UpdateFieldINFO()
		{
			// Ask INFO is only Season, ScheduleNum, Dow and Zone. PD is left alone here, so a
			// one-byte PD as in AskSchedule is enough.
			if( FieldFT == Const.FT_ASK ) // Ask
			{
				base.FieldINFO = new byte[4];

				base.FieldINFO[0] = (byte) Season;
				base.FieldINFO[1] = (byte) ScheduleNum;
				base.FieldINFO[2] = (byte) Dow;
				base.FieldINFO[3] = (byte) Zone;
			}
			else
			{
				// The length is 4 plus 2 per interval; three intervals give 10, which is also
				// written into FieldPD[2]. PD must therefore hold at least three bytes, as
				// ExecuteSchedule sets up.
				int size = 4;
				if( Intervals != null )	size = size + (Intervals.Length*2);

				base.FieldPD[2] = (byte) size;

				base.FieldINFO = new byte[ size ];
				base.FieldINFO[0] = (byte) Season;
				base.FieldINFO[1] = (byte) ScheduleNum;
				base.FieldINFO[2] = (byte) Dow;
				base.FieldINFO[3] = (byte) Zone;

				if( Intervals != null )
				{
					int pos=4;
					for( int i=0; i < Intervals.Length; ++i)
					{
						base.FieldINFO[pos++] = (byte) Intervals[i].Temperature;
						base.FieldINFO[pos++] = (byte) Intervals[i].ChangeTime;
					}
				}
			}

			CalculateFCS();
		}
		#endregion
	}

	[Guid("D211CFBB-CDBA-4895-B068-1E1DAEADBB43"), ClassInterface(ClassInterfaceType.AutoDual)]
	public class AskSchedule : Schedule
	{
		#region Associated methods

		public AskSchedule()
			: base()
		{
			FieldFT = Const.FT_ASK;
			FieldFC = new byte[1]{0xB1};
			FieldPD = new byte[1]{0x04};
		}

		public AskSchedule( SeasonEnum season, int scheduleNum, DayOfWeekEnum dow, int zone )
			: base()
		{
			FieldFT = Const.FT_ASK;
			FieldFC = new byte[1]{0xB1};
			FieldPD = new byte[1]{0x04};

			// Runs after FT, FC and PD are set, so UpdateFieldINFO takes the ask branch.
			InitAsk( season, scheduleNum, dow, zone );
		}
			
		private AskSchedule(Schedule sn)
			: base(sn)
		{
		}

		[DispId(50)]
		public override IMessage Clone()
		{
			// Rebuilt from the four key fields through the constructor, so the clone gets fresh FC
			// and PD arrays.
			return new AskSchedule( Season, ScheduleNum, Dow, Zone );
		}

		[DispId(51)]
		public override string ToString()
		{
			return "AskSchedule";
		}
		#endregion
	}

	[Guid("E2B24900-B67D-430d-9260-4F689BA19CCD"), ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExecuteSchedule : Schedule
	{
		#region Associated methods
		/// <summary>
		/// PD starts with three bytes because UpdateFieldINFO overwrites FieldPD[2] with the INFO
		/// length. The 0x04 here equals the length of an INFO with no intervals.
		/// </summary>
		public ExecuteSchedule()
			: base()
		{
			FieldFT = Const.FT_EXECUTE;
			FieldFC = new byte[1]{0xB1};
			FieldPD = new byte[3]{0x05, 0x00, 0x04};
		}

		public ExecuteSchedule( SeasonEnum season, int scheduleNum, DayOfWeekEnum dow, int zone, Interval[] intervals )
			: base()
		{
			FieldFT = Const.FT_EXECUTE;
			FieldFC = new byte[1]{0xB1};
			FieldPD = new byte[3]{0x05, 0x00, 0x04};

			Init( season, scheduleNum, dow, zone, ref intervals );
		}

		private ExecuteSchedule(Schedule sn)
			: base(sn)
		{
		}

		[DispId(50)]
		public override IMessage Clone()
		{
			// Passes the same Intervals array, so the clone and the source share Interval objects.
			return new ExecuteSchedule( Season, ScheduleNum, Dow, Zone, Intervals );
		}

		[DispId(51)]
		public override string ToString()
		{
			return "ExecuteSchedule";
		}
		#endregion
	}

	/// <summary>
	/// Uses the same INFO layout and parsing as Schedule, but its UpdateFieldINFO never writes the
	/// length into PD, so PD can be of any size.
	/// </summary>
	[Guid("00E8CB75-FC17-44b2-B51C-D9457B6DDC16")]
	public class sfSchedule : MessageSoft, IMessageSoft
	{
		[DispId(57)]
		public SeasonEnum Season;
		[DispId(58)]
		public int ScheduleNum;
		[DispId(59)]
		public DayOfWeekEnum Dow;
		[DispId(60)]
		public int Zone;
		[DispId(61)]
		public Interval[] Intervals;

		#region Associated methods
		public sfSchedule()
			: base()
		{
		}

		protected sfSchedule(sfSchedule sn)
			: base()
		{
			FieldFT = sn.FieldFT;
			FieldFC = sn.FieldFC;
			FieldPD = sn.FieldPD;
			FieldINFO = sn.FieldINFO;
			FieldFCS = sn.FieldFCS;
		}

		[DispId(52)]
		public void Init( SeasonEnum season, int scheduleNum, DayOfWeekEnum dow, int zone, ref Interval[] intervals )
		{
			Season = season;
			ScheduleNum = scheduleNum;
			Dow = dow;
			Zone = zone;
			Intervals = intervals;

			UpdateFieldINFO();
		}

		[DispId(53)]
		public void InitAsk( SeasonEnum season, int scheduleNum, DayOfWeekEnum dow, int zone )
		{
			Season = season;
			ScheduleNum = scheduleNum;
			Dow = dow;
			Zone = zone;
			Intervals = null;

			UpdateFieldINFO();
		}

		[DispId(54)]
		public override IMessage Clone()
		{
			return new sfSchedule(this);
		}

		[DispId(55)]
		public override string ToString()
		{
			return "sfSchedule";
		}
		#endregion

		#region Properties

		[DispId(56)]
		public override byte[] FieldINFO
		{
			get { return base.FieldINFO; }
			set
			{
				base.FieldINFO = value;
				if( value != null && value.Length >= 4 )
				{
					Season = (SeasonEnum) value[0];
					ScheduleNum = value[1];
					Dow = (DayOfWeekEnum) value[2];
					Zone = value[3];

					if( value.Length > 4 )
					{
						Intervals = new Interval[ (value.Length-4)/2 ];
						int pos=4;
						for( int i=0; i < Intervals.Length; ++i)
						{
							int temp = value[pos++];
							int ct = value[pos++];
							Intervals[i] = new Interval( temp, ct );
						}
					}
				}

				UpdateFieldINFO();
			}
		}
		#endregion

		#region Internal methods

		protected void UpdateFieldINFO()
		{
			if( FieldFT == Const.FT_ASK ) // Ask
			{
				base.FieldINFO = new byte[4];

				base.FieldINFO[0] = (byte) Season;
				base.FieldINFO[1] = (byte) ScheduleNum;
				base.FieldINFO[2] = (byte) Dow;
				base.FieldINFO[3] = (byte) Zone;
			}
			else
			{
				int size = 4;
				if( Intervals != null )	size = size + (Intervals.Length*2);

				base.FieldINFO = new byte[ size ];
				base.FieldINFO[0] = (byte) Season;
				base.FieldINFO[1] = (byte) ScheduleNum;
				base.FieldINFO[2] = (byte) Dow;
				base.FieldINFO[3] = (byte) Zone;

				if( Intervals != null )
				{
					int pos=4;
					for( int i=0; i < Intervals.Length; ++i)
					{
						base.FieldINFO[pos++] = (byte) Intervals[i].Temperature;
						base.FieldINFO[pos++] = (byte) Intervals[i].ChangeTime;
					}
				}
			}

			CalculateFCS();
		}
		#endregion
	}

	[Guid("15BDC2CE-E0E0-4ab2-A553-F0D568ABFA53"), ClassInterface(ClassInterfaceType.AutoDual)]
	public class sfResponseSchedule : sfSchedule
	{
		#region Associated methods
		/// <summary>
		/// Sets only FT and FC. PD stays as the base classes set it until Clone(byte[]) assigns
		/// one.
		/// </summary>
		public sfResponseSchedule()
			: base()
		{
			FieldFT = Const.FT_RESPONSE;
			FieldFC = new byte[1]{0xB1};
		}

		public sfResponseSchedule( SeasonEnum season, int scheduleNum, DayOfWeekEnum dow, int zone, Interval[] intervals )
			: base()
		{
			FieldFT = Const.FT_RESPONSE;
			FieldFC = new byte[1]{0xB1};

			Init( season, scheduleNum, dow, zone, ref intervals );
		}

		private sfResponseSchedule(sfSchedule sn)
			: base(sn)
		{
		}

		[DispId(62)]
		public override IMessage Clone()
		{
			return new sfResponseSchedule( Season, ScheduleNum, Dow, Zone, Intervals );
		}

		[DispId(63)]
		public override string ToString()
		{
			return "sfResponseSchedule";
		}

		/// <summary>
		/// Builds a response around the given PD and a byte-by-byte copy of this INFO. Assigning
		/// that copy through the setter decodes Season, ScheduleNum, Dow, Zone and Intervals into
		/// the new instance and re-encodes INFO.
		/// </summary>
		[DispId(64)]
		public override IMessage Clone(byte[] pd)
		{
			sfResponseSchedule sn = new sfResponseSchedule();
			sn.FieldPD = pd;

			byte[] infos = null;
			if( this.FieldINFO != null )
			{
				infos = new byte[ this.FieldINFO.Length ];
				for( int i=0; i < this.FieldINFO.Length; ++i)
				{
					infos[i] = this.FieldINFO[i];
				}
			}
			sn.FieldINFO = infos;
			return sn;
		}

		/// <summary>
		/// Accepts a PD only when its first byte is 0x05. pd must be non-null and hold at least one
		/// byte, or the indexing throws.
		/// </summary>
		[DispId(65)]
		public override bool IsValid(byte[] pd)
		{
			byte[] valid = { 0x05 };
			
			bool found = false;
			for( int i=0; !found && i < valid.Length; ++i)
			{
				if( valid[i] == pd[0] ) found = true;
			}

			return found;
		}

		#endregion

	}

	/// <summary>
	/// INFO is Season, then ScheduleNum, then the name as two-byte characters with the high byte
	/// first. Encoding.Unicode works low byte first, so both reading and writing swap each pair.
	/// </summary>
	[Guid("439B2352-A4CD-4001-A1A4-EAF39073E009")]
	public class ScheduleName : Message, IMessage
	{
		[DispId(46)]
		public SeasonEnum Season;
		[DispId(47)]
		public int ScheduleNum;
		[DispId(48)]
		public string Name;

		#region Associated methods
		public ScheduleName()
			: base()
		{
		}

		protected ScheduleName(ScheduleName sn)
			: base()
		{
			FieldFT = sn.FieldFT;
			FieldFC = sn.FieldFC;
			FieldPD = sn.FieldPD;
			FieldINFO = sn.FieldINFO;
			FieldFCS = sn.FieldFCS;
		}

		[DispId(40)]
		public void Init( SeasonEnum season, int scheduleNum, string name )
		{
			Season = season;
			ScheduleNum = scheduleNum;
			Name = name;

			UpdateFieldINFO();
		}

		[DispId(41)]
		public void InitAsk( SeasonEnum season, int scheduleNum )
		{
			Season = season;
			ScheduleNum = scheduleNum;
			Name = String.Empty;

			UpdateFieldINFO();
		}

		[DispId(43)]
		public override IMessage Clone()
		{
			return new ScheduleName(this);
		}

		[DispId(44)]
		public override string ToString()
		{
			return "ScheduleName";
		}
		#endregion

		#region Properties

		[DispId(45)]
		public override byte[] FieldINFO
		{
			get { return base.FieldINFO; }
			set
			{
				base.FieldINFO = value;
				// The swap runs on a copy so the caller's array keeps its byte order.
				if( value != null && value.Length >= 2 )
				{
					byte[] temp = new byte[value.Length];
					Array.Copy(value, temp, value.Length);

					Season = (SeasonEnum) temp[0];
					ScheduleNum = temp[1];
					Name = String.Empty;

					if( temp.Length > 2 )
					{
						// Swaps each pair from index 2, so bytes 00 41 become 41 00, which
						// Encoding.Unicode reads as 'A'.
						for( int i=2; i < value.Length; i+=2)
						{
							byte temp2 = temp[i];
							temp[i] = temp[i+1];
							temp[i+1] = temp2;
						}

						Name = System.Text.Encoding.Unicode.GetString(temp, 2, temp.Length-2);
					}
				}

				// On an ask frame this rebuild keeps only the two key bytes, so received name
				// bytes stay in Name but leave INFO.
				UpdateFieldINFO();
			}
		}
		#endregion

		#region Internal methods

		protected void UpdateFieldINFO()
		{
			if( FieldFT == Const.FT_ASK ) // Ask
			{
				base.FieldINFO = new byte[2];

				base.FieldINFO[0] = (byte) Season;
				base.FieldINFO[1] = (byte) ScheduleNum;
			}
			else
			{
				// Each UTF-16 unit takes two bytes, capped at 30: 'Salon' gives 2 + 10 = 12, and a
				// 20-character name gives 30. That length also goes into FieldPD[2], which needs a
				// PD of at least three bytes.
				int size = 2 + ( (Name != null) ? (Name.Length*2) : 0 );
				if( size > 30 ) size = 30; // max lenght is 30 (14 char)
				
				base.FieldPD[2] = (byte) size;

				base.FieldINFO = new byte[ size ];

				base.FieldINFO[0] = (byte) Season;
				base.FieldINFO[1] = (byte) ScheduleNum;

				if( Name != null )
				{
					// Trims the Name field itself to 14 characters, so GetBytes writes exactly 28
					// bytes and fits the 30-byte array.
					if( Name.Length > 14 ) Name = Name.Substring(0,14);

					System.Text.Encoding.Unicode.GetBytes(Name, 0, Name.Length, base.FieldINFO, 2);

					// Turns the low-byte-first output of Encoding.Unicode into high-byte-first
					// order, pair by pair.
					for( int i=2; i < FieldINFO.Length; i+=2)
					{
						byte temp = FieldINFO[i];
						FieldINFO[i] = FieldINFO[i+1];
						FieldINFO[i+1] = temp;
					}
				}
			}

			CalculateFCS();
		}
		#endregion
	}

	[Guid("15934B55-9F79-400f-9A76-0197C1636090"), ClassInterface(ClassInterfaceType.AutoDual)]
	public class AskScheduleName : ScheduleName
	{
		#region Associated methods

		public AskScheduleName()
			: base()
		{
			FieldFT = Const.FT_ASK;
			FieldFC = new byte[1]{0xB0};
			FieldPD = new byte[1]{0x02};
		}

		public AskScheduleName( SeasonEnum season, int scheduleNum )
			: base()
		{
			FieldFT = Const.FT_ASK;
			FieldFC = new byte[1]{0xB0};
			FieldPD = new byte[1]{0x02};

			InitAsk( season, scheduleNum );
		}
			
		private AskScheduleName(ScheduleName sn)
			: base(sn)
		{
		}

		[DispId(50)]
		public override IMessage Clone()
		{
			return new AskScheduleName( Season, ScheduleNum );
		}

		[DispId(51)]
		public override string ToString()
		{
			return "AskScheduleName";
		}
		#endregion
	}

	[Guid("6BF92C47-239E-4c88-8326-336790DC9DAD"), ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExecuteScheduleName : ScheduleName
	{
		#region Associated methods

		public ExecuteScheduleName()
			: base()
		{
			FieldFT = Const.FT_EXECUTE;
			FieldFC = new byte[1]{0xB0};
			// PD[2] is replaced by the real INFO length as soon as Init or the FieldINFO setter
			// rebuilds INFO. The parameterless constructor keeps this value until then.
			FieldPD = new byte[3]{0x05, 0x00, 0x22};
		}

		public ExecuteScheduleName( SeasonEnum season, int scheduleNum, string name )
			: base()
		{
			FieldFT = Const.FT_EXECUTE;
			FieldFC = new byte[1]{0xB0};
			FieldPD = new byte[3]{0x05, 0x00, 0x22};

			Init( season, scheduleNum, name );
		}

		private ExecuteScheduleName(ScheduleName sn)
			: base(sn)
		{
		}

		[DispId(50)]
		public override IMessage Clone()
		{
			return new ExecuteScheduleName( Season, ScheduleNum, Name );
		}

		[DispId(51)]
		public override string ToString()
		{
			return "ExecuteScheduleName";
		}
		#endregion
	}

	/// <summary>
	/// Uses the same name encoding as ScheduleName, including the 14-character cap, but the length
	/// is never written into PD.
	/// </summary>
	[Guid("97FB9CED-2E26-4fa8-82B7-09ADE0B8D872")]
	public class sfScheduleName : MessageSoft, IMessageSoft
	{
		[DispId(57)]
		public SeasonEnum Season;
		[DispId(58)]
		public int ScheduleNum;
		[DispId(59)]
		public string Name;
		
		#region Associated methods
		public sfScheduleName()
			: base()
		{
		}

		protected sfScheduleName(sfScheduleName sn)
			: base()
		{
			FieldFT = sn.FieldFT;
			FieldFC = sn.FieldFC;
			FieldPD = sn.FieldPD;
			FieldINFO = sn.FieldINFO;
			FieldFCS = sn.FieldFCS;
		}

		[DispId(52)]
		public void Init( SeasonEnum season, int scheduleNum, string name )
		{
			Season = season;
			ScheduleNum = scheduleNum;
			Name = name;

			UpdateFieldINFO();
		}

		[DispId(53)]
		public void InitAsk( SeasonEnum season, int scheduleNum )
		{
			Season = season;
			ScheduleNum = scheduleNum;
			Name = String.Empty;

			UpdateFieldINFO();
		}

		[DispId(54)]
		public override IMessage Clone()
		{
			return new sfScheduleName(this);
		}

		[DispId(55)]
		public override string ToString()
		{
			return "sfScheduleName";
		}
		#endregion

		#region Properties

		[DispId(56)]
		public override byte[] FieldINFO
		{
			get { return base.FieldINFO; }
			set
			{
				base.FieldINFO = value;
				if( value != null && value.Length >= 2 )
				{
					byte[] temp = new byte[value.Length];
					Array.Copy(value, temp, value.Length);

					Season = (SeasonEnum) temp[0];
					ScheduleNum = temp[1];
					Name = String.Empty;

					if( temp.Length > 2 )
					{
						for( int i=2; i < value.Length; i+=2)
						{
							byte temp2 = temp[i];
							temp[i] = temp[i+1];
							temp[i+1] = temp2;
						}

						Name = System.Text.Encoding.Unicode.GetString(temp, 2, temp.Length-2);
					}
				}

				UpdateFieldINFO();
			}
		}
		#endregion

		#region Internal methods

		protected void UpdateFieldINFO()
		{
			if( FieldFT == Const.FT_ASK ) // Ask
			{
				base.FieldINFO = new byte[2];

				base.FieldINFO[0] = (byte) Season;
				base.FieldINFO[1] = (byte) ScheduleNum;
			}
			else
			{
				int size = 2 + ( (Name != null) ? (Name.Length*2) : 0 );
				if( size > 30 ) size = 30; // max lenght is 30 (14 char)

				base.FieldINFO = new byte[ size ];

				base.FieldINFO[0] = (byte) Season;
				base.FieldINFO[1] = (byte) ScheduleNum;

				if( Name != null )
				{
					if( Name.Length > 14 ) Name = Name.Substring(0,14);
					
					System.Text.Encoding.Unicode.GetBytes(Name, 0, Name.Length, base.FieldINFO, 2);
					
					for( int i=2; i < FieldINFO.Length; i+=2)
					{
						byte temp = FieldINFO[i];
						FieldINFO[i] = FieldINFO[i+1];
						FieldINFO[i+1] = temp;
					}
				}
			}

			CalculateFCS();
		}
		#endregion
	}

	[Guid("487400AC-7278-4ea8-BB76-4835A63AEB8D"), ClassInterface(ClassInterfaceType.AutoDual)]
	public class sfResponseScheduleName : sfScheduleName
	{
		#region Associated methods
		public sfResponseScheduleName()
			: base()
		{
			FieldFT = Const.FT_RESPONSE;
			FieldFC = new byte[1]{0xB0};
		}

		public sfResponseScheduleName( SeasonEnum season, int scheduleNum, string name  )
			: base()
		{
			FieldFT = Const.FT_RESPONSE;
			FieldFC = new byte[1]{0xB0};

			Init( season, scheduleNum, name );
		}

		private sfResponseScheduleName(sfScheduleName sn)
			: base(sn)
		{
		}

		[DispId(60)]
		public override IMessage Clone()
		{
			return new sfResponseScheduleName( Season, ScheduleNum, Name );
		}

		[DispId(61)]
		public override string ToString()
		{
			return "sfResponseScheduleName";
		}

		/// <summary>
		/// Works like sfResponseSchedule.Clone(byte[]): the copied INFO goes through the setter,
		/// which decodes Season, ScheduleNum and Name into the new instance.
		/// </summary>
		[DispId(62)]
		public override IMessage Clone(byte[] pd)
		{
			sfResponseScheduleName sn = new sfResponseScheduleName();
			sn.FieldPD = pd;

			byte[] infos = null;
			if( this.FieldINFO != null )
			{
				infos = new byte[ this.FieldINFO.Length ];
				for( int i=0; i < this.FieldINFO.Length; ++i)
				{
					infos[i] = this.FieldINFO[i];
				}
			}
			sn.FieldINFO = infos;
			return sn;
		}

		/// <summary>
		/// Accepts a PD whose first byte is 0x04 or 0x05, and the loop stops at the first match. pd
		/// must hold at least one byte.
		/// </summary>
		[DispId(63)]
		public override bool IsValid(byte[] pd)
		{
			byte[] valid = { 0x04, 0x05 };
			
			bool found = false;
			for( int i=0; !found && i < valid.Length; ++i)
			{
				if( valid[i] == pd[0] ) found = true;
			}

			return found;
		}

		#endregion

	}
}
