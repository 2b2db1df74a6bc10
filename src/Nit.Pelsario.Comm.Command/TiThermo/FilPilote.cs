/*
 * Defines a message that carries one Enabled byte, plus an ask variant whose constructor fixes the
 * frame type, function code 0xBB and a single zero PD byte. Each Clone builds a new instance and
 * copies the PD and INFO arrays byte by byte, keeping null as null, so a clone never shares those
 * two arrays with its source.
 */
namespace Nit.Pelsario.Comm.Command.TiThermo
{
	/// <summary>
	/// Description résumée de FIlPilote.
	/// </summary>
	public class FilPilote:Message, IMessage
	{
		private byte    enabled;
		
		public FilPilote()
		{
		}

		public string ToString()
		{
  			return "FilPilote";
		}
		public IMessage Clone()
		{
			FilPilote mes = new FilPilote();
			byte[] pd1 = null;			
  			if(this.FieldPD != null)
  			{
  				pd1 = new byte[this.FieldPD.Length];
  				for(int i =0; i < this.FieldPD.Length; i++)
						{
							pd1[i] = this.FieldPD[i];
						}
			}
			mes.FieldPD = pd1;
  			byte[] info1 = null;
  			if(this.FieldINFO != null)
  			{
  				info1 = new byte[this.FieldINFO.Length];
  				for(int i =0; i < this.FieldINFO.Length; i++)
  				{
  					info1[i] = this.FieldINFO[i];
  				}
  			}
  			mes.FieldINFO = info1;
  			// FT and FC are assigned as they are, with no array copy, unlike the PD and INFO
  			// arrays above.
  			mes.FieldFT = this.FieldFT;
  			mes.FieldFC = this.FieldFC;
  			mes.Enabled = this.Enabled;
  			return mes;
 		}		
		public byte Enabled
		{
			get{return this.enabled;}
			internal set{this.enabled = value;}
		}
	}
		/// <summary>
	/// Description résumée de AskFilPilote.
	/// </summary>
	public class AskFilPilote : FilPilote, IMessage
	{
		public AskFilPilote():base()
		{
			base.FieldFT = Const.FT_ASK;
			base.FieldFC = new byte[]{0xBB};
			base.FieldPD = new byte[]{0x00};
		}
		public string ToString(){
			return "AskFilPilote";
		}
		public IMessage Clone(){
			// FT and FC come from the new instance's constructor. Only PD and INFO are copied
			// over, and the copied PD replaces the constructor's one.
			AskFilPilote mes = new AskFilPilote();
			byte[] pd1 = null;		
			if(this.FieldPD != null){
				pd1 = new byte[this.FieldPD.Length];
				for(int i =0; i < this.FieldPD.Length; i++){
					pd1[i] = this.FieldPD[i];
				}
			}
			mes.FieldPD = pd1;
			byte[] info1 = null;
			if(this.FieldINFO != null){
 				info1 = new byte[this.FieldINFO.Length];
 				for(int i =0; i < this.FieldINFO.Length; i++)
 				{
 					info1[i] = this.FieldINFO[i];
 				}
			}
			mes.FieldINFO = info1;
			return mes;
		}
	}
}
