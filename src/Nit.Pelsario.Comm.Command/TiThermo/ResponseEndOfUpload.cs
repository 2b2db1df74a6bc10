/*
 * Response form of the end-of-upload message: the constructor sets the response frame type, its
 * function code and a one-byte PD. Clone goes through the base copy constructor, which takes every
 * frame field, checksum included, from this instance.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
  [ClassInterface(ClassInterfaceType.AutoDual),
  GuidAttribute("86B47AD4-57CA-437c-8A26-DF609E81F4EC")]
  public class ResponseEndOfUpload : EndOfUpload, IMessage
  {
		public ResponseEndOfUpload()
		{
			FieldFT = Const.FT_RESPONSE;
			FieldFC = new byte[1] { 0x21 };
			FieldPD = new byte[1] { 0x00 };
		}

    [DispId(50)]
    public new IMessage Clone()
    {
			return new ResponseEndOfUpload(this);
    }

    [DispId(51)]
    public new String ToString()
    {
      return "ResponseEndOfUpload";
    }

    private ResponseEndOfUpload(EndOfUpload sn)
      : base(sn)
    {
    }
  }
}
