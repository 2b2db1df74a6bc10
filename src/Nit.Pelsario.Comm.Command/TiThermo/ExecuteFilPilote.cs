/*
 * Execute form of the FilPilote message, carrying one enabled byte. The constructors set the frame
 * type, function code, a one-byte PD and a one-byte INFO. Init writes the enabled value both as
 * the only INFO byte and into the inherited Enabled property.
 */
using System;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
  public class ExecuteFilPilote : FilPilote, IMessage
  {
    public ExecuteFilPilote()
    {
      FieldFT = Const.FT_EXECUTE;
      FieldFC = new byte[1] { 0xBB };
      FieldPD = new byte[1] { 0x01 };
      // INFO starts as a single zero byte, so a message built without Init carries enabled = 0.
      FieldINFO = new byte[1];
    }

    public ExecuteFilPilote(
      byte enabled)
      : this()
    {
      Init(
        enabled);
    }

    public void Init(
		byte enabled)
    {
      FieldINFO = new byte[1]{
              enabled};
      Enabled = enabled;
    }

    public new String ToString()
    {
      return "ExecuteFilPilote";
    }

    public new IMessage Clone()
    {
      // The new instance gets FT and FC from its constructor. PD and INFO are copied into new
      // arrays, and Enabled is copied separately because it is not read back from INFO here.
      ExecuteFilPilote cm = new ExecuteFilPilote();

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
      cm.Enabled = this.Enabled;

      return cm;
    }
  }
}
