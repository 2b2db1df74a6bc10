using System;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
  public class ASKECSActuatorSettings : ECSActuatorSettings, IMessage
  {
		public ASKECSActuatorSettings()
    {
			FieldFT = Const.FT_ASK;
			FieldFC = new byte[1] { 0xB7 };
			FieldPD = new byte[1] { 0x00 };
    }

		public new String ToString()
    {
			return "ASKECSActuatorSettings";
    }

		public new IMessage Clone()
		{
			ASKECSActuatorSettings cm = new ASKECSActuatorSettings();

			byte[] array = null;
			if (this.FieldPD != null)
			{
				array = new byte[this.FieldPD.Length];
				for (int loop = 0; loop < this.FieldPD.Length; loop++)
				{
					array[loop] = this.FieldPD[loop];
				}
			}
			cm.FieldPD = array;

			byte[] array2 = null;
			if (this.FieldINFO != null)
			{
				array2 = new byte[this.FieldINFO.Length];
				for (int loop = 0; loop < this.FieldINFO.Length; loop++)
				{
					array2[loop] = this.FieldINFO[loop];
				}
			}
			cm.FieldINFO = array2;

			return cm;
		}
	}
}
