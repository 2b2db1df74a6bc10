/*
 * Builds the response-type 0xD3 frame with the same PD bytes as the execute form; the string
 * constructor passes the code to MaintCode.Init, which fixes INFO at five ASCII bytes and
 * recalculates the checksum.
 */
using System;
using System.Runtime.InteropServices;
using Nit.Pelsario.Comm.Command;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    [Guid("CF41C1AD-EA58-4d78-B9BD-BCCFC7508D8D")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResponseMaintCode : MaintCode, IMessage, IParse
    {
        public ResponseMaintCode()
        {
            FieldFT = Const.FT_RESPONSE;
            FieldFC = new byte[] { 0xd3 }; //211
            FieldPD = new byte[] {0x05, 0x00, 0x05 };
        }

        public ResponseMaintCode(string code)
        {
            FieldFT = Const.FT_RESPONSE;
            FieldFC = new byte[] { 0xd3 }; //211
            FieldPD = new byte[] { 0x05, 0x00, 0x05 };
            Init(code);
        }


        
        private ResponseMaintCode(MaintCode sn)
            : base(sn)
        {
        }

        [DispId(50)]
        public new IMessage Clone()
        {
            // Rebuilds from Code, so INFO and the checksum are regenerated rather than copied; a
            // null Code becomes "00000".
            return new ResponseMaintCode(Code);
        }

        [DispId(51)]
        public new string ToString()
        {
            return "ResponseMaintCode";
        }
    }
}
