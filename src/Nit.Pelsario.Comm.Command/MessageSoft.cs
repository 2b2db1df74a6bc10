using System;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary>
    /// MessageSoft<br/>
    /// A message whose PD is chosen when it is received: IsValid tells whether it takes a PD,<br/>
    /// Clone(pd) makes the message that carries it.<br/>
    /// </summary>
    public class MessageSoft : Message, IMessageSoft
    {
        /// <summary>
        /// Clone this message with another PD.
        /// </summary>
        /// <param name="pd">PD of the copy.</param>
        /// <returns>A copy carrying pd and a copy of the INFO.</returns>
        public virtual IMessage Clone(byte[] pd)
        {
            // base.Clone copies the arrays; FieldPD is then replaced by pd as given and FCS is
            // recalculated.
            MessageSoft msg = (MessageSoft)base.Clone();
            msg.FieldPD = pd;
            return msg;
        }

        public virtual bool IsValid(byte[] pd)
        {
            // Any non-empty PD is accepted; null or empty is refused.
            return pd != null && pd.Length > 0;
        }
    }
}
