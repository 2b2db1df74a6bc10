/*
 * Base for the ECS actuator settings messages: eight byte-valued settings held in private fields
 * behind properties with internal setters, plus a Clone that builds an independent copy. The
 * Execute and Response subclasses set frame type, function code and PD in their constructors.
 * Their Init fills both the properties and INFO from the same arguments.
 */
using System;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
	public class ECSActuatorSettings : Message, IMessage
	{
		private byte enabled;
		private byte delay;
		private byte status;
		private byte ecsinstallationphase;
		private byte ecsactuatoraddressa;
		private byte ecsactuatoraddresspl;
		private byte ecslevel;
		private byte centralunitlevel;

		public ECSActuatorSettings()
		{
		}

		public new String ToString()
		{
			return "ECSActuatorSettings";
		}

		public new IMessage Clone()
		{
			ECSActuatorSettings cm = new ECSActuatorSettings();

			// PD and INFO are copied element by element into new arrays, so changing a byte in the
			// clone's arrays leaves the source's arrays alone. A null array stays null.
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
			// FT and FC are taken from the source because this class's constructor sets neither.
			// FC is handed over as the same array, not copied here.
			cm.FieldFT = this.FieldFT;
			cm.FieldFC = this.FieldFC;
			// The settings properties are not derived from INFO here, so they are copied
			// separately for the clone to match.
			cm.Enabled = this.Enabled;
			cm.CentralUnitLevel = this.CentralUnitLevel;
			cm.ECSLevel = this.ECSLevel;
			cm.ECSAddressA = this.ECSAddressA;
			cm.ECSAddressPL = this.ECSAddressPL;
			cm.ECSInstallationPhase = this.ECSInstallationPhase;
			cm.Delay = this.Delay;
			cm.Status = this.Status;

			return cm;
		}
		/// <summary>
		/// The internal setters mean code outside the assembly changes these values only through a
		/// subclass Init.
		/// </summary>
		public byte Enabled
		{
			get { return enabled; }
			internal set { enabled = value; }
		}

		public byte Delay
		{
			get { return delay; }
			internal set { delay = value; }
		}
		public byte Status
		{
			get { return status; }
			internal set { status = value; }
		}

		public byte ECSInstallationPhase
		{
			get { return ecsinstallationphase; }
			internal set { ecsinstallationphase = value; }
		}
		public byte ECSAddressA
		{
			get { return ecsactuatoraddressa; }
			internal set { ecsactuatoraddressa = value; }
		}
		public byte ECSAddressPL
		{
			get { return ecsactuatoraddresspl; }
			internal set { ecsactuatoraddresspl = value; }
		}

		public byte ECSLevel
		{
			get { return ecslevel; }
			internal set { ecslevel = value; }
		}
		public byte CentralUnitLevel
		{
			get { return centralunitlevel; }
			internal set { centralunitlevel = value; }
		}
	}
}
