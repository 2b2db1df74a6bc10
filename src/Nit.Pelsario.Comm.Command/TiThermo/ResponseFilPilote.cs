/*
 * Response form of the FilPilote message, carrying one enabled byte. The constructors set the
 * response frame type, function code, a one-byte PD and a one-byte INFO. Init stores the enabled
 * value both as that INFO byte and in the inherited Enabled property.
 */
using System;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
  public class ResponseFilPilote : FilPilote, IMessage
  {
    public ResponseFilPilote()
    {
      FieldFT = Const.FT_RESPONSE;
      FieldFC = new byte[1] { 0xBB };
      FieldPD = new byte[1] { 0x01 };
      // The single INFO byte starts at zero, so without Init the message reports enabled = 0.
      FieldINFO = new byte[1];
    }

    public ResponseFilPilote(
			byte enabled) : this()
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
      return "ResponseFilPilote";
    }

    public new IMessage Clone()
    {
      // FT and FC come from this constructor. PD and INFO are duplicated into new arrays, and
      // Enabled is copied on its own since nothing here reads it back from INFO.
      ResponseFilPilote cm = new ResponseFilPilote();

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
