/*
 * Response form of the 0xB6 pump message on the sfPump base. Its constructors set frame type and
 * function code but no PD, and Clone(byte[]) pairs a given PD with this message's information
 * bytes. Because the frame type is the response type, a message without a pump list still carries
 * its delay as a third information byte.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// response pump command
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("7AFE6EFC-D962-43bd-B4EB-B7A1B9442E49")]
    public class sfResponsePump : sfPump, IMessageSoft, IMessage, IParse
    {
        /// <summary>
        /// constructor
        /// </summary>
        public sfResponsePump()
        {
            base.FieldFT = Const.FT_RESPONSE;
            base.FieldFC = new byte[] { 0xB6 };
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="season">season</param>
        /// <param name="zone">zone</param>
        /// <param name="delay">delay</param>
        /// <param name="pumps">pumps</param>
        public sfResponsePump(SeasonEnum season, int zone, int delay, int[] pumps)
        {
            base.FieldFT = Const.FT_RESPONSE;
            base.FieldFC = new byte[] { 0xB6 };
            // FieldFT is set first so the rebuild follows the response rules, including the delay
            // byte when pumps is null.
            Init(season, zone, delay, ref pumps);
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sn"></param>
        private sfResponsePump(sfPump sn)
            : base(sn)
        {
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns></returns>
        [DispId(62)]
        public new IMessage Clone()
        {
            // The new message shares this one's Pumps array, because Init stores the reference.
            return new sfResponsePump(Season, Zone, Delay, Pumps);
        }

        /// <summary>
        /// reture message ToString
        /// </summary>
        /// <returns></returns>
        [DispId(63)]
        public new string ToString()
        {
            return "sfResponsePump";
        }

        /// <summary>
        /// create message by PD field
        /// </summary>
        /// <param name="pd"></param>
        /// <returns></returns>
        [DispId(64)]
        public new IMessage Clone(byte[] pd)
        {
            // Already FT_RESPONSE, so the FieldINFO assignment below uses the response layout; a
            // null FieldINFO on this message gives the new one {default season, 0, 0}.
            sfResponsePump msn = new sfResponsePump();
            // Kept as given, since sfPump never writes FieldPD during a rebuild.
            msn.FieldPD = pd;
            byte[] info = null;
            if (FieldINFO != null)
            {
                // Element-by-element copy so the new message is not given this message's array.
                info = new byte[FieldINFO.Length];
                for (int i = 0; i < FieldINFO.Length; i++)
                {
                    info[i] = FieldINFO[i];
                }
            }
            msn.FieldINFO = info;
            return msn;
        }

        /// <summary>
        /// PD is valid
        /// </summary>
        /// <param name="pd"></param>
        /// <returns></returns>
        [DispId(65)]
        public bool IsValid(byte[] pd)
        {
            // Accepts 0x03 in addition to 0x02, 0x04 and 0x05; only pd[0] is checked, and a null
            // or empty pd throws.
            byte[] validValue = new byte[] { 0x02, 0x03, 0x04, 0x05 };
            bool isValid = false;
            for (int i = 0; i < validValue.Length; i++)
            {
                if (validValue[i] == pd[0])
                {
                    isValid = true;
                    break;
                }
            }
            return isValid;
        }
    }
}
