/*
 * Request message for one zone's diagnostic: the constructor sets the ask frame type, function
 * code and one-byte PD. The zone is set afterwards through the inherited InitAsk.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
	[ClassInterface(ClassInterfaceType.AutoDual),
	GuidAttribute("25124A32-D9B9-4bc3-83B9-5F3F2DFFE3D3")]
  public class AskZoneDiagnostic : ZoneDiagnostic, IMessage
  {
    public AskZoneDiagnostic()
    {
      FieldFT = Const.FT_ASK;
      FieldFC = new byte[1] { 0xDD };
      FieldPD = new byte[1] { 0x01 };
    }

    [DispId(50)]
    public new IMessage Clone()
    {
      // The copy constructor copies FT before INFO, so the INFO rebuilt during the copy keeps the
      // one-byte ask layout.
      return new AskZoneDiagnostic(this);
    }

    [DispId(51)]
    public new String ToString()
    {
			return "AskZoneDiagnostic";
    }

    private AskZoneDiagnostic(ZoneDiagnostic sn)
      : base(sn)
    {
    }
  }
}
