/*
 * Base for the 0xD3 frames, keeping a five-character Code and the INFO bytes in step. Init,
 * InitAsk and the FieldINFO setter all end in UpdateFieldINFO, which encodes Code into INFO and
 * recalculates the checksum, so subclasses set FieldFT before calling them.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Nit.Pelsario.Comm.Command;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    [Guid("3CEA749D-D2A1-414d-8F1B-E2B849EC47B5")]
    public class MaintCode : Message, IMessage, IParse
    {
        [DispId(46)]
        public string Code;

        public MaintCode()
        {
        }

        protected MaintCode(MaintCode sn)
        {
            FieldFT  = sn.FieldFT;
            FieldFC  = sn.FieldFC;
            FieldPD  = sn.FieldPD;
            // Uses the FieldINFO setter below, which decodes Code from the source bytes and
            // rebuilds INFO; FieldFCS is copied afterwards, so the source checksum replaces the
            // recalculated one.
            FieldINFO = sn.FieldINFO;
            FieldFCS = sn.FieldFCS;
        }


        [DispId(40)]
        public void Init(string code)
        {
            Code = code;
            UpdateFieldINFO();
        }

        [DispId(41)]
        public void InitAsk()
        {
            Code = string.Empty;
            UpdateFieldINFO();
        }

        [DispId(43)]
        public new IMessage Clone()
        {
            return new MaintCode(this);
        }

        [DispId(44)]
        public new string ToString()
        {
            return "MaintCode";
        }

        [DispId(45)]
        public new byte[] FieldINFO
        {
            get { return base.FieldINFO; }
            set 
            { 
                base.FieldINFO = value;
                // Null or shorter input leaves the previous Code, and INFO is then rebuilt from
                // that.
                if(value != null && value.Length >= 5)
                {
                    Code = Encoding.ASCII.GetString(value, 0, 5);
                }
                UpdateFieldINFO();
            }
        }

        protected void UpdateFieldINFO()
        {
            // Ask frames carry no code, so INFO is null whatever Code holds.
            if (FieldFT == Const.FT_ASK)
                base.FieldINFO = null;
            else
            {
                base.FieldINFO = new byte[5];
                if(Code == null)
                    Code = "00000";
                if(Code.Length > 5)
                    Code = Code.Substring(0, 5);
                // For example "12" becomes "12000", and "1234567" was already cut to "12345".
                Code = Code.PadRight(5, '0');
                Encoding.ASCII.GetBytes(Code, 0, 5, base.FieldINFO, 0);
            }
            CalculateFCS();
        }
    }
}
