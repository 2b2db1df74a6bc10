namespace Nit.Pelsario.Comm.Command.TiThermo
{
	using System;
	using System.Runtime.InteropServices;
	using System.Text;

	using Nit.Pelsario.Comm.Command;

	/// <summary>
	/// Base class for the ask, execute and response temperature messages. INFO is season, zone,
	/// then T1, T2, T3 and TStar, each stored as value * 2 in one byte.
	/// </summary>
	[GuidAttribute("CF77BFD3-C701-4546-A411-13E7BD289DD5")]
	public class	Temperatures: Message, IMessage, IParse
	{
		[DispId(46)]
		public SeasonEnum	Season;
		[DispId(47)]
		public int			Zone;
		[DispId(48)]
		public float		T1;
		[DispId(49)]
		public float		T2;
		[DispId(30)]
		public float		T3;
		[DispId(31)]
		public float		TStar;
	




		public	Temperatures()
		{
			// IMPORTANT : No inicialitzis els camps d'aquesta classe al constructor sino estaras reinicialitzant-te
			//				els camps cada vegada que s'acabi de generar un objecte de la classe "hereua"
		}
	


	
	

		/// <summary>
		/// FieldFT is set before FieldINFO because the setter re-encodes according to the frame
		/// type.
		/// </summary>
		protected Temperatures(Temperatures sn)
		{
			this.FieldFT						= sn.FieldFT;
			this.FieldFC						= sn.FieldFC;
			this.FieldPD						= sn.FieldPD;

			// This goes through the Temperatures setter, which decodes the fields and recalculates
			// FCS.
			this.FieldINFO						= sn.FieldINFO;			

			// This replaces the FCS the setter just calculated with the one stored on sn.
			this.FieldFCS						= sn.FieldFCS;
		}
	

		[DispId(40)]
		public void	Init(SeasonEnum	season, int	zone, float t1, float t2, float t3, float tstar )
		{
			this.Season								= season;
			this.Zone								= zone;
			
			this.T1									= t1;
			this.T2									= t2;
			this.T3									= t3;
			this.TStar								= tstar;

			this.UpdateFieldINFO();
		}
		
		[DispId(41)]
		public void	InitAsk(SeasonEnum	season, int	zone )
		{
			this.Season								= season;
			this.Zone								= zone;
			// The temperatures are zeroed, but an ask frame encodes only season and zone.
			this.T1									= 0;
			this.T2									= 0;
			this.T3									= 0;
			this.TStar								= 0;

			this.UpdateFieldINFO();
		}
		
		[DispId(43)]
		public IMessage	Clone()
		{
			return new Temperatures	(this);
		}

		[DispId(44)]
		public string	ToString()
		{
			return "Temperatures";
		}

		[DispId(45)]
		public byte[]	FieldINFO
		{
			get 
			{
				// acces a l'atribut de la classe base
				return base.FieldINFO;
			}

			set 
			{
				// acces a l'atribut de la classe base
				base.FieldINFO						= value;
				
				// actualitzar camps propis
				if( (value != null) &&
					(value.Length >= 6) )
				{
					// With six or more bytes, each temperature is byte / 2, so 45 gives 22.5.
					// Bytes after the sixth are dropped when INFO is re-encoded.
					this.Season							= (SeasonEnum)value[0];
					this.Zone							= value[1];
					this.T1								= (float)(value[2]/2.0);
					this.T2								= (float)(value[3]/2.0);
					this.T3								= (float)(value[4]/2.0);
					this.TStar							= (float)(value[5]/2.0);
				}
				
				// The two-byte ask form carries only season and zone, and the temperatures keep
				// their earlier values. Lengths 1, 3, 4 and 5 change no fields.
				if( (value != null) &&
					(value.Length == 2) )
				{
					this.Season							= (SeasonEnum)value[0];
					this.Zone							= value[1];
				}

				// finalment generar el camp d'informació del missatge
				this.UpdateFieldINFO();
			}

		}

		protected void	UpdateFieldINFO()
		{
			// Ask frames carry two bytes: season and zone.
			if( this.FieldFT == Const.FT_ASK )
			{
				base.FieldINFO							= new byte[	2 ];
				this.FieldINFO[0]						= (byte)this.Season;
				this.FieldINFO[1]						= (byte)this.Zone;
			}
			else
			{
				base.FieldINFO							= new byte[	6 ];
				this.FieldINFO[0]						= (byte)this.Season;
				this.FieldINFO[1]						= (byte)this.Zone;
				// Value * 2 is truncated by the byte cast, so 22.5 gives 45 and 22.3 gives 44.
				// Only 0 to 127.5 fits in one byte.
				this.FieldINFO[2]						= (byte)(this.T1 * 2 );
				this.FieldINFO[3]						= (byte)(this.T2 * 2 );
				this.FieldINFO[4]						= (byte)(this.T3 * 2 );
				this.FieldINFO[5]						= (byte)(this.TStar * 2 );
			}

			// FCS is recalculated after INFO so the checksum covers the new bytes.
			this.CalculateFCS();
		}
	}

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[GuidAttribute("8D53226E-823D-4ceb-A49D-0C35C1DE3211")]
	public class	AskTemperatures: Temperatures, IMessage, IParse
	{
		#region MHR
		public	AskTemperatures()
		{
			// 06-01-05 : quan es construeix un ComObject es posa els tipologia del ComObject, en comptes de construir-se amb
			//				les dades bàsiques del missatge i despres utilitzar el Init, cal construir els missatges amb les
			//				dades bàsiques depenent del tipus de missatge de que es tracti
			this.FieldFT					= Const.FT_ASK;
			this.FieldFC					= new byte[]	{0xB4};
			this.FieldPD					= new byte[]	{0x02};				// mides habituals d'un PD de missatge de tipus ASK
		}

		public	AskTemperatures(SeasonEnum	season, int	zone ): this()
		{
			// this() has already set FT to ask, so InitAsk produces the two-byte layout.
			this.InitAsk							( season, zone );
		}

		//Constructora auxiliar.
		private AskTemperatures(Temperatures sn):base(sn)
		{
		}
		
		[DispId(50)]
		public	new	IMessage	Clone()
		{
			// Only Season and Zone are carried into the copy.
			return new AskTemperatures	(this.Season,
				this.Zone
			);
		}

		[DispId(51)]
		public new string	ToString()
		{
			return "AskTemperatures";
		}
		#endregion
	}

	[GuidAttribute("C5175F55-CFBE-46c7-91F5-24CBAAD9248A")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class	ExecuteTemperatures: Temperatures, IMessage, IParse
	{
		#region EXECUTE
		public	ExecuteTemperatures()
		{
			// 06-01-05 : quan es construeix un ComObject es posa els tipologia del ComObject, en comptes de construir-se amb
			//				les dades bàsiques del missatge i despres utilitzar el Init, cal construir els missatges amb les
			//				dades bàsiques depenent del tipus de missatge de que es tracti
			this.FieldFT					= Const.FT_EXECUTE;
			this.FieldFC					= new byte[]	{0xB4};
			// The third PD byte, 6, equals the length of the non-ask INFO written by
			// UpdateFieldINFO.
			this.FieldPD					= new byte[]	{0x05,0x00,0x06};	// mides habituals d'un PD de missatge de tipus EXECUTE
		}

		public	ExecuteTemperatures(SeasonEnum	season, int	zone, float t1, float t2, float t3, float tstar ): this()
		{
			// this() runs first, so Init encodes with the execute frame type.
			this.Init							( season, zone, t1, t2, t3, tstar );
		}
		
		private ExecuteTemperatures(Temperatures sn):base(sn)
		{
		}
		
		[DispId(50)]
		public new	IMessage	Clone()
		{
			
			return new ExecuteTemperatures	(this.Season,
				this.Zone,
				this.T1,
				this.T2,
				this.T3,
				this.TStar);
		}
		
		[DispId(51)]
		public new string	ToString()
		{
			return "ExecuteTemperatures";
		}
		#endregion
	}

	[GuidAttribute("4DFFD241-B486-48d2-B37D-63889B25B5FA")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class	ResponseTemperatures: Temperatures, IMessage, IParse
	{
		#region RESPONSE
		public	ResponseTemperatures()
		{
			// 06-01-05 : quan es construeix un ComObject es posa els tipologia del ComObject, en comptes de construir-se amb
			//				les dades bàsiques del missatge i despres utilitzar el Init, cal construir els missatges amb les
			//				dades bàsiques depenent del tipus de missatge de que es tracti
			this.FieldFT					= Const.FT_RESPONSE;
			this.FieldFC					= new byte[]	{0xB4};
			// The response form uses the same PD and six-byte INFO layout as the execute form.
			this.FieldPD					= new byte[]	{0x05,0x00,0x06};	// mides habituals d'un PD de missatge de tipus EXECUTE
		}

		public	ResponseTemperatures(SeasonEnum	season, int	zone, float t1, float t2, float t3, float tstar ): this()
		{
			this.Init							( season, zone, t1, t2, t3, tstar );
		}

		private ResponseTemperatures(Temperatures sn):base(sn)
		{
		}
		
		[DispId(50)]
		public new	IMessage	Clone()
		{
			return new ResponseTemperatures(this.Season,
				this.Zone,
				this.T1,
				this.T2,
				this.T3,
				this.TStar);
		}
		
		[DispId(51)]
		public new string	ToString()
		{
			return "ResponseTemperatures";
		}
		#endregion
	}
	
	/// <summary>
	/// INFO is season, scenario number, then the name as UTF-16 with each byte pair swapped
	/// (big-endian), at most 14 characters.
	/// </summary>
	[GuidAttribute("9904F8C8-F12E-40cd-8DF3-9DF95688104D")]
	public class	ScenarioName: Message, IMessage, IParse
	{
		[DispId(46)]
		public SeasonEnum	Season;
		[DispId(47)]
		public int			ScenarioNum;
		[DispId(48)]
		public string		Name;
	
		public	ScenarioName()
		{
			// IMPORTANT : No inicialitzis els camps d'aquesta classe al constructor sino estaras reinicialitzant-te
			//				els camps cada vegada que s'acabi de generar un objecte de la classe "hereua"
		}
	

		public	ScenarioName(SeasonEnum	season, int	scenarioNum, string name)
		{
			this.Season = season;
			this.ScenarioNum = scenarioNum;
			this.Name = name;

			// generar el camp d'informació del missatge a partir de les dades del missatge
			this.UpdateFieldINFO( );
		}

		/// <summary>
		/// FieldFT is copied before FieldINFO because the setter decodes and re-encodes according
		/// to the frame type. FCS is then overwritten with sn's value.
		/// </summary>
		protected ScenarioName(ScenarioName sn)
		{
			this.FieldFT						= sn.FieldFT;
			this.FieldFC						= sn.FieldFC;
			this.FieldPD						= sn.FieldPD;

			this.FieldINFO						= sn.FieldINFO;			

			this.FieldFCS						= sn.FieldFCS;
		}
	

		[DispId(40)]
		public void	Init(SeasonEnum	season, int	scenarioNum, string name )
		{
			this.Season								= season;
			this.ScenarioNum						= scenarioNum;
			this.Name								= name;
			
			this.UpdateFieldINFO					( );
		}
				
		[DispId(41)]
		public void	InitAsk(SeasonEnum	season, int	scenarioNum )
		{
			this.Season								= season;
			this.ScenarioNum						= scenarioNum;
			this.Name								= string.Empty;

			this.UpdateFieldINFO					( );
		}
		
		[DispId(43)]
		public IMessage	Clone()
		{
			return new ScenarioName	(this);
		}

		[DispId(44)]
		public string	ToString()
		{
			return "ScenarioName";
		}

		[DispId(45)]
		public byte[]	FieldINFO
		{
			get 
			{
				// acces a l'atribut de la classe base
				return base.FieldINFO;
			}

			set 
			{
				// acces a l'atribut de la classe base
				base.FieldINFO						= value;
				
				// actualitzar camps propis
				if( (value != null) &&
					(value.Length >= 2) )
				{
					// The byte swap works on a copy, so value, which is now also base.FieldINFO,
					// is left unchanged until the re-encode.
					byte[] pos					= new byte[value.Length];
					System.Array.Copy( value, pos, value.Length );

					this.Season							= (SeasonEnum)pos[0];
					this.ScenarioNum					= pos[1];

					if (pos.Length > 2)	
					{
						int nLenght				= 0;
						// Pairs from index 2 onward are read up to a 00 00 pair, and each pair is
						// swapped for Encoding.Unicode. For example, 00 41 00 42 00 00 gives "AB".
						for	(int i=2;i<value.Length; i+=2)
						{
							if	((pos[i] == 0) && (pos[i+1] == 0))
							{
								break;
							}

							byte tmpByte2		= pos[i];
							pos[i]				= pos[i+1];
							pos[i+1]			= tmpByte2;
							nLenght				+= 1;
						}

						// nLenght counts characters, so the byte count is nLenght * 2.
						this.Name					= Encoding.Unicode.GetString(pos,2,nLenght*2);
					}
				}

				// finalment generar el camp d'informació del missatge
				this.UpdateFieldINFO();
			}
		}

		protected void	UpdateFieldINFO()
		{
			if( this.FieldFT == Const.FT_ASK )
			{
				base.FieldINFO							= new byte[2];
				this.FieldINFO[0]						= (byte)this.Season;
				this.FieldINFO[1]						= (byte)this.ScenarioNum;
			}
			else
			{
				// The length is 2 plus 2 bytes per character, capped at 30. For example, "Salon"
				// gives 12 bytes.
				int vnLenght							= 2 + (this.Name != null?this.Name.Length*2:0);
				
				if (vnLenght > 30) vnLenght				= 30;
				// On non-ask frames FieldPD[2] holds the INFO length, so FieldPD must already have
				// at least three bytes.
				this.FieldPD[2]							= (byte)vnLenght;
				base.FieldINFO							= new byte[vnLenght];
				this.FieldINFO[0]						= (byte)this.Season;
				this.FieldINFO[1]						= (byte)this.ScenarioNum;

				if (this.Name != null)
				{
					// Truncating to 14 characters keeps the 28 name bytes inside the 30-byte cap.
					// It also shortens the Name field itself.
					if (this.Name.Length > 14)
						this.Name						= this.Name.Substring(0,14);

					Encoding.Unicode.GetBytes(this.Name, 0, this.Name.Length, this.FieldINFO, 2);

					// Each UTF-16 pair is swapped to big-endian. An empty name leaves only the two
					// header bytes, and this loop does not run.
					for	(int i=2;i<this.FieldINFO.Length; i+=2)
					{
						byte tmpByte				= this.FieldINFO[i];
						this.FieldINFO[i]			= this.FieldINFO[i+1];
						this.FieldINFO[i+1]			= tmpByte;
					}
				}
			}

			this.CalculateFCS();
		}
	}

	[GuidAttribute("3F8F27D6-6766-47eb-97E9-478B340F0E1E")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class	AskScenarioName: ScenarioName, IMessage, IParse
	{
		#region MHR
		public	AskScenarioName()
		{
			this.FieldFT							= Const.FT_ASK;
			this.FieldFC							= new byte[]	{0xB2};
			// An ask frame encodes only season and scenario number.
			this.FieldPD							= new byte[]	{0x02};				// mides habituals d'un PD de missatge de tipus ASK
		}

		public	AskScenarioName(SeasonEnum	season, int scenarioNum ): this()
		{
			this.InitAsk							( season, scenarioNum );
		}

		//Constructora auxiliar.
		private AskScenarioName(ScenarioName sn):base(sn)
		{
		}
		
		[DispId(50)]
		public	new	IMessage	Clone()
		{
			return new AskScenarioName	(this.Season,
				this.ScenarioNum
			);
		}

		[DispId(51)]
		public new string	ToString()
		{
			return "AskScenarioName";
		}
		#endregion
	}

	[GuidAttribute("22D5BD82-7D88-4107-8688-2AEFD4F49D41")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class	ExecuteScenarioName: ScenarioName, IMessage, IParse
	{
		#region EXECUTE
		public	ExecuteScenarioName()
		{
			// 06-01-05 : quan es construeix un ComObject es posa els tipologia del ComObject, en comptes de construir-se amb
			//				les dades bàsiques del missatge i despres utilitzar el Init, cal construir els missatges amb les
			//				dades bàsiques depenent del tipus de missatge de que es tracti
			this.FieldFT					= Const.FT_EXECUTE;
			this.FieldFC					= new byte[]	{0xB2};
			// 0x1E = 30 is the largest INFO length. Init replaces it with the actual length
			// through FieldPD[2].
			this.FieldPD					= new byte[]	{0x05,0x00,0x1E};	// mides habituals d'un PD de missatge de tipus EXECUTE
		}

		public	ExecuteScenarioName(SeasonEnum	season, int scenarioNum, string name ): this()
		{
			this.Init							( season, scenarioNum , name);
		}
		
		private ExecuteScenarioName(ScenarioName sn):base(sn)
		{
		}
		
		[DispId(50)]
		public new	IMessage	Clone()
		{
			
			return new ExecuteScenarioName	(this.Season,
				this.ScenarioNum,
				this.Name
			);
		}
		
		[DispId(51)]
		public new string	ToString()
		{
			return "ExecuteScenarioName";
		}
		#endregion
	}

	/// <summary>
	/// This uses the same byte layout as ScenarioName, but it never writes FieldPD, and the INFO
	/// length may be kept at the incoming length.
	/// </summary>
	[GuidAttribute("CC9B2A5C-6924-4e47-8050-D2A7AA5842C9")]
	public class	sfScenarioName: MessageSoft, IMessageSoft, IMessage, IParse
	{
		[DispId(57)]
		public SeasonEnum	Season;
		[DispId(58)]
		public int			ScenarioNum;
		[DispId(59)]
		public string		Name;
	
		public	sfScenarioName()
		{
			// IMPORTANT : No inicialitzis els camps d'aquesta classe al constructor sino estaras reinicialitzant-te
			//				els camps cada vegada que s'acabi de generar un objecte de la classe "hereua"
		}
	

		/// <summary>
		/// name must not be null here, because its Length is read. Init does accept null.
		/// </summary>
		public	sfScenarioName(SeasonEnum	season, int	scenarioNum, string name)
		{
			this.Season = season;
			this.ScenarioNum = scenarioNum;
			this.Name = name;

			// generar el camp d'informació del missatge a partir de les dades del missatge
			this.UpdateFieldINFO( this.Name.Length );
		}

		protected sfScenarioName(sfScenarioName sn)
		{
			this.FieldFT						= sn.FieldFT;
			this.FieldFC						= sn.FieldFC;
			this.FieldPD						= sn.FieldPD;

			this.FieldINFO						= sn.FieldINFO;			

			this.FieldFCS						= sn.FieldFCS;
		}
	

		[DispId(52)]
		public void	Init(SeasonEnum	season, int	scenarioNum, string name )
		{
			this.Season								= season;
			this.ScenarioNum						= scenarioNum;
			this.Name								= name;
			
			if ( name != null )
			{
				UpdateFieldINFO							( name.Length );
			}
			else
			{
				// A null name is encoded with a requested length of 0, leaving only season and
				// scenario number.
				UpdateFieldINFO							( 0 );
			}
		}
				
		[DispId(53)]
		public void	InitAsk(SeasonEnum	season, int	scenarioNum )
		{
			this.Season								= season;
			this.ScenarioNum						= scenarioNum;
			this.Name								= string.Empty;

			this.UpdateFieldINFO					( 0 );
		}
		
		[DispId(54)]
		public IMessage	Clone()
		{
			return new sfScenarioName	(this);
		}

		[DispId(55)]
		public string	ToString()
		{
			return "sfScenarioName";
		}

		[DispId(56)]
		public byte[]	FieldINFO
		{
			get 
			{
				// acces a l'atribut de la classe base
				return base.FieldINFO;
			}

			set 
			{
				// acces a l'atribut de la classe base
				base.FieldINFO							= value;
				
				// actualitzar camps propis
				if( (value != null) &&
					(value.Length >= 2) )
				{
					byte[] pos							= new byte[value.Length];
					System.Array.Copy( value, pos, value.Length );

					this.Season							= (SeasonEnum)pos[0];
					this.ScenarioNum					= pos[1];

					if (pos.Length > 2)	
					{
						int nLenght						= 0;
						for	(int i=2;i<value.Length; i+=2)
						{
							if((pos[i] == 0x0000) && (pos[i+1] == 0x0000))
							{
								break;
							}

							byte tmpByte2				= pos[i];
							pos[i]						= pos[i+1];
							pos[i+1]					= tmpByte2;
							nLenght						+= 1;
						}
						
						this.Name						= Encoding.Unicode.GetString(pos,2,nLenght*2);						
					}
				}

				// finalment generar el camp d'informació del missatge
				if (value != null)
				{
					// Passing the incoming length lets the re-encode keep the original buffer
					// size, including any zero padding.
					this.UpdateFieldINFO( value.Length );
				}			
				else
				{
					UpdateFieldINFO( 0 );
				}
			}
		}

		protected void	UpdateFieldINFO( int INFOLenght )
		{
			if( this.FieldFT == Const.FT_ASK )
			{
				base.FieldINFO							= new byte[	2 ];
				this.FieldINFO[0]						= (byte)this.Season;
				this.FieldINFO[1]						= (byte)this.ScenarioNum;
			}
			else
			{
				int vnLenght							= 2 + (this.Name != null?this.Name.Length*2:0);

				// The buffer is widened to INFOLenght only when the name bytes are shorter than
				// INFOLenght - 2. For example, "AB" (6 bytes) against 30 incoming gives 30, while
				// 6 against 7 stays 6.
				if (vnLenght < (INFOLenght-2)) vnLenght		= INFOLenght;
				base.FieldINFO							= new byte[vnLenght];
				this.FieldINFO[0]						= (byte)this.Season;
				this.FieldINFO[1]						= (byte)this.ScenarioNum;
				for (int i = 2; i< this.FieldINFO.Length; i++)
				{
					this.FieldINFO[i]					= 0x00;
				}

				// There is no 30-byte cap here. A longer Name leaves a buffer sized for the full
				// name, of which only 14 characters are written and the rest stays zero.
				if (this.Name != null)
				{				
					if (this.Name.Length > 14)
						this.Name						= this.Name.Substring(0,14);

					Encoding.Unicode.GetBytes(this.Name, 0, this.Name.Length, this.FieldINFO, 2);


					// Zero padding pairs are swapped as well, which leaves them as zero.
					for	(int i=2;i<this.FieldINFO.Length; i+=2)
					{
						byte tmpByte				= this.FieldINFO[i];
						this.FieldINFO[i]			= this.FieldINFO[i+1];
						this.FieldINFO[i+1]			= tmpByte;
					}
				}
			}
			
			this.CalculateFCS();
		}
	}

	[GuidAttribute("C0802B14-BEA0-4387-B37F-7CA53E24DCCE")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class	sfResponseScenarioName: sfScenarioName, IMessageSoft, IMessage, IParse
	{
		#region MHRX
		public	sfResponseScenarioName()
		{
			this.FieldFT							= Const.FT_RESPONSE;
			// FieldPD is not set, so it stays null until Clone(byte[]) supplies one. The base
			// encoding never reads it.
			this.FieldFC							= new byte[]	{0xB2};
		}

		public	sfResponseScenarioName(SeasonEnum	season, int scenarioNum, string name ): this()
		{
			this.FieldFT							= Const.FT_RESPONSE;
			this.FieldFC							= new byte[]	{0xB2};

			this.Init							( season, scenarioNum , name);
		}

		//Constructora auxiliar.
		private sfResponseScenarioName(sfScenarioName sn):base(sn)
		{
		}
		
		[DispId(60)]
		public	new	IMessage	Clone()
		{
			return new sfResponseScenarioName	(this.Season,
				this.ScenarioNum,
				this.Name
			);
		}

		[DispId(61)]
		public	new	string	ToString()
		{
			return "sfResponseScenarioName";
		}

		[DispId(62)]
		public new	IMessage	Clone(byte[] pd)
		{
			sfResponseScenarioName vsnr				= new sfResponseScenarioName();
			// pd is assigned by reference. The INFO copy then goes through the setter, which
			// decodes season, number and name and re-encodes them at the same length.
			vsnr.FieldPD							= pd;

			byte[] tmp								= null;
				
			if (this.FieldINFO != null)
			{
				tmp									= new byte[this.FieldINFO.Length];
				for (int i = 0; i < this.FieldINFO.Length; i++)
				{
					tmp[i]							= this.FieldINFO[i];
				}
			}

			vsnr.FieldINFO							= tmp;
			return vsnr;
		}
	
		
		[DispId(63)]
		public	new	bool	IsValid(byte[] pd)
		{
			// Only PDs whose first byte is 0x05 are accepted. pd must be non-null and non-empty.
			byte[] validPDs							= new byte[]{0x05};
			bool valid								= false;

			for (int i = 0; i < validPDs.Length; i++)
			{
				if (validPDs[i] == pd[0])
				{
					valid							= true;
					break;
				}
			}

			return valid;
		}
		#endregion
	}

	/// <summary>
	/// Enabled and OverloadZoneSettings are held apart from FieldINFO. The subclasses' Init methods
	/// fill both.
	/// </summary>
	public class OverloadManage : Message, IMessage, IParse
	{
		private	byte						enabled;
		private	byte[]						overloadZoneSettings;
	
		public OverloadManage()	
		{

		}	

		public new string ToString()
		{
			return "OverloadManage";
		}

		public new IMessage Clone()
		{
			OverloadManage	vfm			= new OverloadManage();

			byte[] tmp								= null;
				
			if (this.FieldPD != null)
			{
				tmp									= new byte[this.FieldPD.Length];
				for (int i = 0; i < this.FieldPD.Length; i++)
				{
					tmp[i]							= this.FieldPD[i];
				}
			}
			vfm.FieldPD								= tmp;
			
			byte[] tmp2								= null;
				
			if (this.FieldINFO != null)
			{
				tmp2								= new byte[this.FieldINFO.Length];
				for (int i = 0; i < this.FieldINFO.Length; i++)
				{
					tmp2[i]							= this.FieldINFO[i];
				}
			}
			vfm.FieldINFO							= tmp2;
			vfm.FieldFT								= this.FieldFT;
			vfm.FieldFC								= this.FieldFC;
			vfm.Enabled								= this.Enabled;
			// OverloadZoneSettings is shared by reference between the copy and the original.
			vfm.OverloadZoneSettings				= this.OverloadZoneSettings;
			return vfm;
		}

		public byte	Enabled
		{
			get
			{
				return this.enabled;
			}	
			internal set
			{
				this.enabled						= value;
			}
		}

		public byte[]	OverloadZoneSettings
		{
			get
			{
				return this.overloadZoneSettings;
			}
			internal set
			{
				this.overloadZoneSettings			= value;
			}
		}
	}

	public class AskOverloadManage : OverloadManage, IMessage, IParse
	{
		public AskOverloadManage()
		{
			this.FieldFT							= Const.FT_ASK;
			this.FieldFC							= new byte[] {0xB9};
			this.FieldPD							= new byte[] {0x00};
		}

		public new string ToString()
		{
			return "AskOverloadManage";
		}

		public new IMessage Clone()
		{
			// The constructor supplies FT and FC. Only PD and INFO are copied, and Enabled and the
			// settings keep their defaults.
			AskOverloadManage	vfm					= new AskOverloadManage();

			byte[] tmp								= null;
				
			if (this.FieldPD != null)
			{
				tmp									= new byte[this.FieldPD.Length];
				for (int i = 0; i < this.FieldPD.Length; i++)
				{
					tmp[i]							= this.FieldPD[i];
				}
			}
			vfm.FieldPD								= tmp;
			
			byte[] tmp2								= null;
				
			if (this.FieldINFO != null)
			{
				tmp2								= new byte[this.FieldINFO.Length];
				for (int i = 0; i < this.FieldINFO.Length; i++)
				{
					tmp2[i]							= this.FieldINFO[i];
				}
			}
			vfm.FieldINFO							= tmp2;
			return vfm;
		}
	}

	public class ResponseOverloadManage : OverloadManage, IMessage, IParse
	{
		public ResponseOverloadManage()
		{
			this.FieldFT							= Const.FT_RESPONSE;
			this.FieldFC							= new byte[] {0xB9};
			this.FieldPD							= new byte[] {0x05,0x00,0x64};
			// INFO is 100 zero bytes, matching the PD length 0x64 = 100. Byte 0 is Enabled and
			// bytes 1 to 99 are the zone settings.
			this.FieldINFO							= new byte[100];
		}

		public ResponseOverloadManage(byte	enabled, byte[] zoneoverloadsettings):this()
		{
			this.Init(enabled, zoneoverloadsettings);
		}

		public void	Init(byte enabled, byte[] zoneoverloadsettings)
		{
			byte[] vInfo							= new byte[100];

			vInfo[0]								= enabled;
			// Array.Copy needs at least 99 bytes in the source. A shorter array throws
			// ArgumentException and null throws ArgumentNullException.
			System.Array.Copy(zoneoverloadsettings,0, vInfo, 1, 99 );

			this.FieldINFO							= vInfo;
			this.Enabled							= enabled;
			this.OverloadZoneSettings				= zoneoverloadsettings;
		}

		public new string ToString()
		{
			return "ResponseOverloadManage";
		}

		public new IMessage Clone()
		{
			ResponseOverloadManage	vfm				= new ResponseOverloadManage();

			byte[] tmp								= null;
				
			if (this.FieldPD != null)
			{
				tmp									= new byte[this.FieldPD.Length];
				for (int i = 0; i < this.FieldPD.Length; i++)
				{
					tmp[i]							= this.FieldPD[i];
				}
			}
			vfm.FieldPD								= tmp;
			
			byte[] tmp2								= null;
				
			if (this.FieldINFO != null)
			{
				tmp2								= new byte[this.FieldINFO.Length];
				for (int i = 0; i < this.FieldINFO.Length; i++)
				{
					tmp2[i]							= this.FieldINFO[i];
				}
			}
			vfm.FieldINFO							= tmp2;
			// FT and FC come from the constructor. Enabled and the settings reference are carried
			// over.
			vfm.Enabled								= this.Enabled;
			vfm.OverloadZoneSettings				= this.OverloadZoneSettings;
			return vfm;
		}
	}

	public class ExecuteOverloadManage : OverloadManage, IMessage, IParse
	{
		public ExecuteOverloadManage()
		{
			this.FieldFT							= Const.FT_EXECUTE;
			this.FieldFC							= new byte[] {0xB9};
			this.FieldPD							= new byte[] {0x05,0x00,0x64};
			this.FieldINFO							= new byte[100];
		}


		public ExecuteOverloadManage(byte	enabled, byte[] OverloadZonesettings):this()
		{
			this.Init(enabled, OverloadZonesettings);
		}

		public void	Init(byte enabled, byte[] overloadZonesettings)
		{
			byte[] vInfo							= new byte[100];

			vInfo[0]								= enabled;
			// As in the response form, the source needs at least 99 bytes, or Array.Copy throws.
			System.Array.Copy(overloadZonesettings, 0, vInfo, 1, 99 );

			this.FieldINFO							= vInfo;
			this.Enabled							= enabled;
			this.OverloadZoneSettings				= overloadZonesettings;
		}

		public new string ToString()
		{
			return "ExecuteOverloadManage";
		}

		public new IMessage Clone()
		{
			ExecuteOverloadManage	vem				= new ExecuteOverloadManage();

			byte[] tmp								= null;
			
			if (this.FieldPD != null)
			{
				tmp									= new byte[this.FieldPD.Length];
				for (int i = 0; i < this.FieldPD.Length; i++)
				{
					tmp[i]							= this.FieldPD[i];
				}
			}
			vem.FieldPD								= tmp;
			
			byte[] tmp2								= null;
			
			if (this.FieldINFO != null)
			{
				tmp2								= new byte[this.FieldINFO.Length];
				for (int i = 0; i < this.FieldINFO.Length; i++)
				{
					tmp2[i]							= this.FieldINFO[i];
				}
			}
			vem.FieldINFO							= tmp2;
			vem.Enabled								= this.Enabled;
			vem.OverloadZoneSettings				= this.OverloadZoneSettings;
			return vem;
		}
	}

	/// <summary>
	/// INFO is the condition number, then four bytes per event: DeviceType, Zone, N and Action.
	/// </summary>
	[Guid("FFD6625B-B4AC-49ec-BAAF-87A8C8FDBCC3")]
	public class	ConditionEvents: Message, IMessage, IParse
	{
		[DispId(46)]
		public int							ConditionNum;
		[DispId(47)]
		public ConditionEvent[]				Events;


		public class	ConditionEvent
		{
			public int DeviceType;
			public int Zone;
			public int N;
			public int Action;
		}

		public	ConditionEvents()
		{
			// IMPORTANT : No inicialitzis els camps d'aquesta classe al constructor sino estaras reinicialitzant-te
			//				els camps cada vegada que s'acabi de generar un objecte de la classe "hereua"
		}
	


	
	

		protected ConditionEvents(ConditionEvents sn)
		{
			this.FieldFT						= sn.FieldFT;
			this.FieldFC						= sn.FieldFC;
			// FieldFT is copied before FieldINFO because the setter re-encodes according to the
			// frame type. FCS is then overwritten with sn's value.
			this.FieldPD						= sn.FieldPD;

			this.FieldINFO						= sn.FieldINFO;			

			this.FieldFCS						= sn.FieldFCS;
		}
	

		[DispId(40)]
		public void	Init( int	conditionNum, ref ConditionEvent[]	events )
		{
			this.ConditionNum						= conditionNum;
			// The array is stored by reference, so later changes by the caller show in Events.
			this.Events								= events;

			this.UpdateFieldINFO();
		}
		
		[DispId(41)]
		public void	InitAsk( int conditionNum )
		{
			this.ConditionNum						= conditionNum;
			// With Events null, a non-ask frame encodes only the condition number.
			this.Events								= null;

			this.UpdateFieldINFO();
		}
		
		[DispId(43)]
		public IMessage	Clone()
		{
			return new ConditionEvents	(this);
		}

		[DispId(44)]
		public string	ToString()
		{
			return "ConditionEvents";
		}

		[DispId(45)]
		public byte[]	FieldINFO
		{
			get 
			{
				// acces a l'atribut de la classe base
				return base.FieldINFO;
			}

			set 
			{
				// acces a l'atribut de la classe base
				base.FieldINFO						= value;
				
				// actualitzar camps propis
				if( (value != null) &&
					(value.Length >= 1) )
				{
					this.ConditionNum					= value[0];

					// The event count is (length - 1) / 4, and leftover bytes are ignored. For
					// example, 10 bytes gives 2 events. A single byte gives an empty array, not
					// null.
					this.Events							= new ConditionEvent[(value.Length-1)/4];
					int posiLlegida						= 1;
					for (int i=0;i<this.Events.Length;i++)
					{
						this.Events[i]					= new ConditionEvent();
						this.Events[i].DeviceType		= value[posiLlegida++];
						this.Events[i].Zone				= value[posiLlegida++];
						this.Events[i].N				= value[posiLlegida++];
						this.Events[i].Action			= value[posiLlegida++];
					}
				}
				
				// finalment generar el camp d'informació del missatge
				this.UpdateFieldINFO();
			}
		}

		protected void	UpdateFieldINFO()
		{
			if( this.FieldFT == Const.FT_ASK )
			{
				// Ask frames carry only the condition number.
				base.FieldINFO							= new byte[	1 ];
				this.FieldINFO[0]						= (byte)this.ConditionNum;
			}
			else
			{
				int	vLen							= 1;
				if (this.Events != null)
					vLen							+= 4*this.Events.Length;
				// The third PD byte holds the INFO length, so 3 events gives 13. The cast keeps
				// only the low byte, so 64 events (257) writes 1.
				this.FieldPD[2]						= (byte)vLen;
				base.FieldINFO							= new byte[ vLen ];
				this.FieldINFO[0]						= (byte)this.ConditionNum;

				if (this.Events != null)
				{
					int posiGuardar					= 1;
					for (int i=0;i<this.Events.Length;i++)
					{
						// Each value is cast to byte, so only its low byte is sent.
						this.FieldINFO[posiGuardar++]		= (byte)this.Events[i].DeviceType;
						this.FieldINFO[posiGuardar++]		= (byte)this.Events[i].Zone;
						this.FieldINFO[posiGuardar++]		= (byte)this.Events[i].N;
						this.FieldINFO[posiGuardar++]		= (byte)this.Events[i].Action;
					}
				}
			}

			this.CalculateFCS();
		}
	}

	[GuidAttribute("3D5B3E7E-B677-4648-860C-591FB68BE1FC")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class	AskConditionEvents: ConditionEvents, IMessage, IParse
	{
		#region MHR
		public	AskConditionEvents()
		{
			// 06-01-05 : quan es construeix un ComObject es posa els tipologia del ComObject, en comptes de construir-se amb
			//				les dades bàsiques del missatge i despres utilitzar el Init, cal construir els missatges amb les
			//				dades bàsiques depenent del tipus de missatge de que es tracti
			this.FieldFT					= Const.FT_ASK;
			this.FieldFC					= new byte[]	{0xDA};
			this.FieldPD					= new byte[]	{0x01};				// mides habituals d'un PD de missatge de tipus ASK
		}

		public	AskConditionEvents(int conditionNum): this()
		{
			this.InitAsk							(conditionNum);
		}

		//Constructora auxiliar.
		private AskConditionEvents(ConditionEvents sn):base(sn)
		{
		}
		
		[DispId(50)]
		public	new	IMessage	Clone()
		{
			return new AskConditionEvents	(
				this.ConditionNum
			);
		}

		[DispId(51)]
		public new string	ToString()
		{
			return "AskConditionEvents";
		}
		#endregion
	}

	[GuidAttribute("AB143ADA-094A-46f6-9ED8-C5C0285642D9")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class	ExecuteConditionEvents: ConditionEvents, IMessage, IParse
	{
		#region EXECUTE
		public	ExecuteConditionEvents()
		{
			// 06-01-05 : quan es construeix un ComObject es posa els tipologia del ComObject, en comptes de construir-se amb
			//				les dades bàsiques del missatge i despres utilitzar el Init, cal construir els missatges amb les
			//				dades bàsiques depenent del tipus de missatge de que es tracti
			this.FieldFT					= Const.FT_EXECUTE;
			this.FieldFC					= new byte[]	{0xDA};
			// The third PD byte, 1, is the length with no events. Init rewrites it from the event
			// count.
			this.FieldPD					= new byte[]	{0x05,0x00,0x01};	// mides habituals d'un PD de missatge de tipus EXECUTE
		}

		public	ExecuteConditionEvents(int conditionNum, ConditionEvent[] events): this()
		{
			this.Init							(conditionNum, ref events);
		}
		
		private ExecuteConditionEvents(ConditionEvents sn):base(sn)
		{
		}
		
		[DispId(50)]
		public new	IMessage	Clone()
		{
			
			// The Events array is passed by reference, so the clone and the original share the
			// same event objects.
			return new ExecuteConditionEvents	(
				this.ConditionNum,
				this.Events
			);
		}
		
		[DispId(51)]
		public new string	ToString()
		{
			return "ExecuteConditionEvents";
		}
		#endregion
	}

	[GuidAttribute("F3DD39D8-4631-441d-BE5E-2CBBACF99DA1")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class	ResponseConditionEvents: ConditionEvents, IMessage, IParse
	{
		#region RESPONSE
		public	ResponseConditionEvents()
		{
			// 06-01-05 : quan es construeix un ComObject es posa els tipologia del ComObject, en comptes de construir-se amb
			//				les dades bàsiques del missatge i despres utilitzar el Init, cal construir els missatges amb les
			//				dades bàsiques depenent del tipus de missatge de que es tracti
			this.FieldFT					= Const.FT_RESPONSE;
			this.FieldFC					= new byte[]	{0xDA};
			this.FieldPD					= new byte[]	{0x05,0x00,0x01};	// mides habituals d'un PD de missatge de tipus EXECUTE
		}

		public	ResponseConditionEvents(int conditionNum, ConditionEvent[] events): this()
		{
			this.Init							(conditionNum, ref events);
		}

		private ResponseConditionEvents(ConditionEvents sn):base(sn)
		{
		}
		
		[DispId(50)]
		public new	IMessage	Clone()
		{
			return new ResponseConditionEvents(
				this.ConditionNum,
				this.Events
			);
		}
		
		[DispId(51)]
		public new string	ToString()
		{
			return "ResponseConditionEvents";
		}
		#endregion
	}
}
