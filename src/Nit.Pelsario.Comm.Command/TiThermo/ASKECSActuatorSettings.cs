/*
 * Builds the request form of the ECS actuator settings message: the constructor sets the ask frame
 * type, the function code and a one-byte PD. Clone copies PD and INFO into new arrays.
 */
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
			// FT and FC are not copied here. The new instance gets them from its own constructor,
			// which sets the same values as this one's.
			ASKECSActuatorSettings cm = new ASKECSActuatorSettings();

			byte[] pd = null;
			if (this.FieldPD != null)
			{
				pd = new byte[this.FieldPD.Length];
				for (int loop = 0; loop < this.FieldPD.Length; loop++)
				{
					pd[loop] = this.FieldPD[loop];
				}
			}
			cm.FieldPD = pd;

			byte[] info = null;
			if (this.FieldINFO != null)
			{
				info = new byte[this.FieldINFO.Length];
				for (int loop = 0; loop < this.FieldINFO.Length; loop++)
				{
					info[loop] = this.FieldINFO[loop];
				}
			}
			cm.FieldINFO = info;

			return cm;
		}
	}
}
