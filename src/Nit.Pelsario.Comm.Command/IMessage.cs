using System;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary>
    /// IMessage "FT FC PD INFO FCS"<br/>
    /// What a caller uses to send or read any message.<br/>
    /// </summary>
    public interface IMessage
    {
        byte FieldFT { get; set; }

        byte[] FieldFC { get; set; }

        byte[] FieldPD { get; set; }

        byte[] FieldINFO { get; set; }

        /// <summary>
        /// In Message every field setter recalculates this, so set it last to keep a given
        /// checksum.
        /// </summary>
        byte FieldFCS { get; set; }

        /// <summary>
        /// A caller may change the returned message without touching this one only where the arrays
        /// are copied.
        /// </summary>
        IMessage Clone();

        string ToString();
    }
}
