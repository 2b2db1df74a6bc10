using System;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary>
    /// IParse<br/>
    /// Setting FieldINFO parses the INFO into the message's own fields.<br/>
    /// </summary>
    public interface IParse
    {
        /// <summary>
        /// Setting this also refreshes the message's own fields from the bytes given.
        /// </summary>
        byte[] FieldINFO { get; set; }
    }
}
