using System;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary>
    /// IMessageSoft<br/>
    /// A soft message: the PD it carries is chosen from the ones it takes.<br/>
    /// </summary>
    public interface IMessageSoft : IMessage
    {
        /// <summary>
        /// Check IsValid(pd) first; the copy carries pd as its PD.
        /// </summary>
        IMessage Clone(byte[] pd);

        bool IsValid(byte[] pd);
    }
}
