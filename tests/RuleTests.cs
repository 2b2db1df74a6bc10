/*
 * Each fact pins a rule that several jobs share: how the FCS follows field changes, that calls
 * through IMessage reach the concrete class, and how codes and names are cut. Others cover how
 * pump and actuator INFO is capped and picks its PD, how a condition shrinks, and which PDs soft
 * responses refuse.
 */
using System.Linq;
using System.Text;
using Nit.Pelsario.Comm.Command;
using Xunit;

namespace Nit.Pelsario.Comm.Command.TiThermo.Tests
{
    /// <summary>The rules the jobs rest on, a grouped test each.</summary>
    public class RuleTests
    {
        [Fact]
        public void FcsFollowsFtFcPdAndInfo()
        {
            var contrast = new ExecuteContrast(7);
            Assert.Equal(0xA5, contrast.FieldFCS);              // 7D ^ DE ^ 01 ^ 07
            contrast.FieldPD = new byte[] { 0x02 };
            // Replacing PD 01 with 02: 7D ^ DE ^ 02 ^ 07 = A6.
            Assert.Equal(0xA6, contrast.FieldFCS);
            contrast.FieldFT = 0x7F;
            // Changing FT to 7F: 7F ^ DE = A1, then ^ 02 ^ 07 = A4.
            Assert.Equal(0xA4, contrast.FieldFCS);

            Assert.Equal(0xA0, new AskContrast().FieldFCS);      // no INFO: 7E ^ DE ^ 00

            // EDFCounterSettings never calls CalculateFCS itself
            var edf = new ExecuteEDFCounterSettings(1, 0x21);
            Assert.Equal(0xE7, edf.FieldFCS);                   // 7D ^ B8 ^ 02 ^ 01 ^ 21
            // A second FC byte 01 XORs one more 01 into E7, giving E6, so the setter inherited
            // from Message recomputes the FCS here too.
            edf.FieldFC = new byte[] { 0xB8, 0x01 };
            Assert.Equal(0xE6, edf.FieldFCS);
        }

        [Fact]
        public void CallsThroughIMessageReachTheClassItself()
        {
            IMessage[] messages =
            {
                new ExecuteContrast(7), new ExecuteRemoteControl(true), new ExecuteJourRouge(1, new byte[99]), new AskFilPilote(),
                new sfResponseActuator(SeasonEnum.Summer, 1, ActuatorTypeEnum.OnOff, new[] { 2 }),
            };
            foreach (IMessage msg in messages)
            {
                // Clone, ToString and the getters are all called through IMessage. Each copy must
                // be the same runtime class and have an equal PD, INFO and FCS.
                IMessage copy = msg.Clone();
                Assert.IsType(msg.GetType(), copy);
                // ToString must return exactly the class name, for example ExecuteContrast.
                Assert.Equal(msg.GetType().Name, msg.ToString());
                Assert.Equal(msg.FieldPD, copy.FieldPD);
                Assert.Equal(msg.FieldINFO, copy.FieldINFO);
                Assert.Equal(msg.FieldFCS, copy.FieldFCS);
            }
        }

        [Fact]
        public void CodesAreCutOrPaddedWithZeroToFiveCharacters()
        {
            // A code longer than five characters keeps only its first five.
            Assert.Equal("12345", new ExecuteUserCode(true, "1234567").Code);
            // A short code is padded on the right with '0', and a false flag becomes a leading 0
            // byte: '12' gives 00 and then '12000'.
            Assert.Equal(Encoding.ASCII.GetBytes("\u000012000"), new ExecuteUserCode(false, "12").FieldINFO);
            // A null code becomes five zeros.
            Assert.Equal("00000", new ExecuteUserCode(true, null).Code);

            // Maintenance codes follow the same cut and padding, with no flag byte in front.
            Assert.Equal(Encoding.ASCII.GetBytes("12345"), new ExecuteMaintCode("1234567").FieldINFO);
            Assert.Equal("70000", new ExecuteMaintCode("7").Code);
            Assert.Equal("00000", new ExecuteMaintCode(null).Code);
        }

        [Fact]
        public void PumpsAndActuatorsChooseTheirPdAndAreCappedAtTwelveBytes()
        {
            var one = new ExecutePump(SeasonEnum.Winter, 1, 3, new[] { 7 });
            // One pump gives four INFO bytes and the lone PD 04.
            Assert.Equal(new byte[] { 0x04 }, one.FieldPD);
            Assert.Equal(new byte[] { 1, 1, 3, 7 }, one.FieldINFO);

            var many = new ExecutePump(SeasonEnum.Winter, 1, 3, Enumerable.Range(1, 11).ToArray());
            // Eleven pumps would make 14 bytes, but INFO stops at 12 and keeps pumps 1 to 9; the
            // PD takes the three-byte form 05 00 0C.
            Assert.Equal(new byte[] { 0x05, 0x00, 0x0C }, many.FieldPD);
            Assert.Equal(new byte[] { 1, 1, 3, 1, 2, 3, 4, 5, 6, 7, 8, 9 }, many.FieldINFO);

            var none = new ExecutePump();
            // After Init2 the INFO is only season and zone, 00 02, with PD 02; the third argument
            // is not sent.
            none.Init2(SeasonEnum.Summer, 2, 3);
            Assert.Equal(new byte[] { 0x02 }, none.FieldPD);
            Assert.Equal(new byte[] { 0, 2 }, none.FieldINFO);

            Assert.Equal(new byte[] { 0x04 }, new ExecuteActuator(SeasonEnum.Winter, 1, ActuatorTypeEnum.OnOff, new[] { 7 }).FieldPD);
            var actuators = new ExecuteActuator(SeasonEnum.Winter, 1, ActuatorTypeEnum.OnOff, Enumerable.Range(1, 11).ToArray());
            Assert.Equal(new byte[] { 0x05, 0x00, 0x0C }, actuators.FieldPD);
            Assert.Equal(12, actuators.FieldINFO.Length);

            // The soft Execute variants keep to the same 12-byte cap.
            Assert.Equal(12, new sfExecutePump(SeasonEnum.Winter, 1, 3, Enumerable.Range(1, 11).ToArray()).FieldINFO.Length);
            Assert.Equal(12, new sfExecuteActuator(SeasonEnum.Winter, 1, ActuatorTypeEnum.OnOff, Enumerable.Range(1, 11).ToArray()).FieldINFO.Length);
        }

        [Fact]
        public void ConditionWithoutState1SendsItsNumberAlone()
        {
            var exec = new ExecuteCondition(4, ConditionSeasonEnum.Winter, 0, ConditionTestEnum.LessThan, ConditionOperatorEnum.OR, 6, ConditionTestEnum.LessThan);
            // With state1 at 0 the INFO holds only the condition number, yet the PD takes the
            // three-byte form 05 00 01.
            Assert.Equal(new byte[] { 0x05, 0x00, 0x01 }, exec.FieldPD);
            Assert.Equal(new byte[] { 4 }, exec.FieldINFO);
        }

        [Fact]
        public void SoftResponseRefusesAPdOutsideItsList()
        {
            // Each soft response accepts only its own PDs; these fall outside them, so IsValid
            // returns false and ReadSoft would fail its first assert.
            Assert.False(new sfResponseSchedule().IsValid(new byte[] { 0x04 }));
            Assert.False(new sfResponseScheduleName().IsValid(new byte[] { 0x03 }));
            Assert.False(new sfResponsePump().IsValid(new byte[] { 0x01 }));
            Assert.False(new sfResponseActuator().IsValid(new byte[] { 0x03 }));
            Assert.False(new sfResponseScenarioName().IsValid(new byte[] { 0x04 }));
            Assert.False(new sfResponseZoneName().IsValid(new byte[] { 0x04 }));
        }

        [Fact]
        public void NamesAreCutAtFourteenCharactersAndSentAsBigEndianUtf16()
        {
            // Seventeen characters, among them é and °; only the first 14 are sent.
            const string name = "Chambre d'\u00E9t\u00E9 n\u00B02";
            byte[] encoded = Encoding.BigEndianUnicode.GetBytes(name.Substring(0, 14));
            var messages = new (IMessage Msg, int Offset)[]
            {
                (new ExecuteZoneName(1, name), 1), (new sfResponseZoneName(1, name), 1),
                (new ExecuteConditionName(1, name), 1), (new ExecuteThermoStateName(1, name), 1),
                (new ExecuteScenarioName(SeasonEnum.Winter, 1, name), 2), (new ExecuteScheduleName(SeasonEnum.Winter, 1, name), 2),
            };
            foreach (var (msg, offset) in messages)
            {
                // The name bytes start after the header: one byte for a lone number, two for
                // season plus number.
                Assert.Equal(encoded, msg.FieldINFO.Skip(offset));
                // 14 characters at two bytes each make 28, so é (00 E9) counts as one character
                // like any other.
                Assert.Equal(offset + 28, msg.FieldINFO.Length);
            }
        }
    }
}
