using System;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary>
    /// Const "FT : 7E ask, 7D execute, 7F response"<br/>
    /// </summary>
    public static class Const
    {
        /// <summary>
        /// A FieldFT of FT_ASK makes UpdateFieldINFO build the short ask INFO layout.
        /// </summary>
        public const int FT_ASK = 0x7E;
        public const int FT_EXECUTE = 0x7D;
        public const int FT_RESPONSE = 0x7F;
    }
}
