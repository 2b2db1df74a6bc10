/*
 * Check compares each field of a frame with expected bytes and recomputes the checksum itself.
 * Read and ReadSoft feed INFO in through the interfaces; ReadSoft first clones a prototype with
 * the received PD.
 */
using System.Linq;
using Nit.Pelsario.Comm.Command;
using Xunit;

namespace Nit.Pelsario.Comm.Command.TiThermo.Tests
{
    /// <summary>Checks a frame and reads INFO bytes back the way a caller does, through the interfaces.</summary>
    internal static class Frame
    {
        public static void Check(IMessage msg, byte ft, byte fc, byte[] pd, byte[] info)
        {
            Assert.Equal(ft, msg.FieldFT);
            Assert.Equal(new[] { fc }, msg.FieldFC);
            Assert.Equal(pd, msg.FieldPD);
            Assert.Equal(info, msg.FieldINFO);
            // The expected FCS is FT XOR the single FC byte, then XOR every PD and INFO byte, with
            // a null field counting as empty.
            byte fcs = (byte)(ft ^ fc);
            foreach (byte b in (pd ?? new byte[0]).Concat(info ?? new byte[0]))
            {
                fcs ^= b;
            }
            Assert.Equal(fcs, msg.FieldFCS);
        }

        public static T Read<T>(T response, byte[] info) where T : IMessage
        {
            IMessage msg = response;
            msg.FieldINFO = info;
            return response;
        }

        public static T ReadSoft<T>(IMessageSoft proto, byte[] pd, byte[] info)
        {
            // A PD that the prototype refuses fails here, before any clone is made.
            Assert.True(proto.IsValid(pd));
            IMessage msg = proto.Clone(pd);
            msg.FieldINFO = info;
            Assert.Equal(pd, msg.FieldPD);
            return Assert.IsType<T>(msg);
        }
    }
}
