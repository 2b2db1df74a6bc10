/*
 * Execute form of the ECS actuator settings message. The parameterless constructor sets the frame
 * type, function code, a three-byte PD and an eight-byte zero INFO. The valued constructor chains
 * to it and then calls Init, which writes the eight settings both into INFO and into the inherited
 * properties.
 */
using System;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
	public class ExecuteECSActuatorSettings : ECSActuatorSettings, IMessage
	{
		public ExecuteECSActuatorSettings()
		{
			FieldFT = Const.FT_EXECUTE;
			FieldFC = new byte[1] { 0xB7 };
			// The third PD byte, 8, equals the length of the INFO array set below and by Init.
			FieldPD = new byte[3] { 0x05, 0x00, 0x08 };
			FieldINFO = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
		}

		public ExecuteECSActuatorSettings(
			byte enabled,
			byte centralunitlevel,
			byte ecslevel,
			byte EcsactuatoraddressA,
			byte EcsactuatoraddressP,
			byte Ecsinstallationphase,
			byte delay,
			byte status)
			: this()
		{
			Init(enabled, centralunitlevel, ecslevel, EcsactuatoraddressA, EcsactuatoraddressP, Ecsinstallationphase, delay, status);
		}

		public void Init(
			byte enabled,
			byte centralunitlevel,
			byte ecslevel,
			byte EcsactuatoraddressA,
			byte EcsactuatoraddressP,
			byte Ecsinstallationphase,
			byte delay,
			byte status)
		{
			// INFO byte order is enabled, central unit level, ECS level, address A, address P,
			// installation phase, delay, status. The properties are set from the same arguments,
			// so INFO and the properties match when both are changed through Init.
			FieldINFO = new byte[8]{
              enabled,centralunitlevel,ecslevel,
              EcsactuatoraddressA,EcsactuatoraddressP,
              Ecsinstallationphase,delay,
              status};
			Enabled = enabled;
			CentralUnitLevel = centralunitlevel;
			ECSLevel = ecslevel;
			ECSAddressA = EcsactuatoraddressA;
			ECSAddressPL = EcsactuatoraddressP;
			ECSInstallationPhase = Ecsinstallationphase;
			Delay = delay;
			Status = status;
		}

		public new String ToString()
		{
			return "ExecuteECSActuatorSettings";
		}

		public new IMessage Clone()
		{
			ExecuteECSActuatorSettings cm = new ExecuteECSActuatorSettings();
			// Init fills the properties and INFO from this instance's properties. The PD and INFO
			// copies that follow then replace the arrays, so the clone's bytes equal this
			// instance's bytes even if INFO was assigned directly.
			cm.Init(Enabled, CentralUnitLevel, ECSLevel, ECSAddressA, ECSAddressPL, ECSInstallationPhase, Delay, Status);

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
