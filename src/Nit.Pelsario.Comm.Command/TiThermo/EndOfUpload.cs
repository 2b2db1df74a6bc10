/*
 * Message with no payload fields of its own: Init does nothing and the FieldINFO property passes
 * straight through to the base. Clone uses a protected copy constructor that takes the frame type,
 * function code, PD, INFO and checksum from the source.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
	[GuidAttribute("FF093084-CF64-4392-B955-0B891E36064C")]
  public class EndOfUpload : Message, IMessage
  {
    public EndOfUpload()
    {
    }

		[DispId(40)]
		public void Init()
		{
		}

    [DispId(43)]
    public new IMessage Clone()
		{
			return new EndOfUpload(this);
		}

    [DispId(44)]
    public new String ToString()
    {
      return "EndOfUpload";
    }

    [DispId(45)]
    public new byte[] FieldINFO
    {
      get
      {
        return base.FieldINFO;
      }
      set
      {
        base.FieldINFO = value;
      }
    }

    protected EndOfUpload(EndOfUpload sn)
    {
      this.FieldFT = sn.FieldFT;
      this.FieldFC = sn.FieldFC;
      this.FieldPD = sn.FieldPD;
      this.FieldINFO = sn.FieldINFO;
      this.FieldFCS = sn.FieldFCS;
    }
  }
}
