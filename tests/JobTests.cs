/*
 * Each fact walks one job end to end: the Ask frame, the Execute frame built from typed values,
 * and the values read back. The values come back either by feeding the Execute INFO into a fresh
 * message or by building a response from the same bytes. Several facts also clone through IMessage
 * and through a base-class cast, to show that copies keep both the bytes and the typed fields. In
 * every fact here a one-byte PD equals the INFO length, and a three-byte PD is 05 00 followed by
 * the INFO length, except UserCode, which starts with 06.
 */
using System.Linq;
using System.Text;
using Nit.Pelsario.Comm.Command;
using Xunit;

namespace Nit.Pelsario.Comm.Command.TiThermo.Tests
{
    /// <summary>One test a job of ../shared/JOBS.md: Ask frame, Execute frame, values read back from its INFO.</summary>
    public class JobTests
    {
        /// <summary>
        /// Returns count consecutive values starting at first, each cast to byte: Bytes(8, 1) gives
        /// 1 to 8. Values above 255 would wrap; the calls here go no higher than 198.
        /// </summary>
        private static byte[] Bytes(int count, int first)
        {
            return Enumerable.Range(first, count).Select(i => (byte)i).ToArray();
        }

        [Fact]
        public void OverloadManage()
        {
            // An Ask without arguments carries PD 00 and no INFO, so its FCS is just 7E ^ B9 ^ 00.
            Frame.Check(new AskOverloadManage(), 0x7E, 0xB9, new byte[] { 0x00 }, null);
            byte[] settings = Bytes(99, 1);
            var exec = new ExecuteOverloadManage(1, settings);
            // INFO is the enable byte followed by the 99 settings, 100 bytes in all, hence PD 05
            // 00 64.
            Frame.Check(exec, 0x7D, 0xB9, new byte[] { 0x05, 0x00, 0x64 }, new byte[] { 1 }.Concat(settings).ToArray());

            // The response is built from the same values instead of being parsed, so the check
            // shows that its constructor yields the identical INFO and PD while FT becomes 7F.
            var resp = new ResponseOverloadManage(exec.FieldINFO[0], exec.FieldINFO.Skip(1).ToArray());
            Frame.Check(resp, 0x7F, 0xB9, new byte[] { 0x05, 0x00, 0x64 }, exec.FieldINFO);
            Assert.Equal(1, resp.Enabled);
            Assert.Equal(settings, resp.OverloadZoneSettings);

            // a clone keeps the values, also when cloned through the base class
            var copy = Assert.IsType<ResponseOverloadManage>(((IMessage)resp).Clone());
            // Clone is called with the static type OverloadManage. The copy must still carry the
            // Execute frame and its Enabled and settings, so the Clone reached that way has to
            // copy the derived fields too.
            OverloadManage baseCopy = (OverloadManage)((OverloadManage)exec).Clone();
            Frame.Check(baseCopy, 0x7D, 0xB9, new byte[] { 0x05, 0x00, 0x64 }, exec.FieldINFO);
            Assert.Equal(new byte[] { 1, 1 }, new[] { copy.Enabled, baseCopy.Enabled });
            Assert.Equal(settings, copy.OverloadZoneSettings);
            Assert.Equal(settings, baseCopy.OverloadZoneSettings);
        }

        [Fact]
        public void RemoteControl()
        {
            Frame.Check(new AskRemoteControl(), 0x7E, 0xD1, new byte[] { 0x00 }, null);
            var exec = new ExecuteRemoteControl(true);
            // ExecuteRemoteControl(true) sends the single byte 01 with PD 01. Feeding that byte to
            // a fresh response must read back Enabled as true.
            Frame.Check(exec, 0x7D, 0xD1, new byte[] { 0x01 }, new byte[] { 0x01 });
            Assert.True(Frame.Read(new ResponseRemoteControl(), exec.FieldINFO).Enabled);
        }

        [Fact]
        public void Schedule()
        {
            // Winter goes out as 1 and Monday as 1, so the INFO is season, schedule number, day,
            // zone: 1, 2, 1, 3, with the one-byte PD 04.
            Frame.Check(new AskSchedule(SeasonEnum.Winter, 2, DayOfWeekEnum.Monday, 3), 0x7E, 0xB1, new byte[] { 0x04 }, new byte[] { 1, 2, 1, 3 });
            // Each Interval adds a temperature byte and a change-time byte after the four header
            // bytes: 4 + 2 * 2 = 8 bytes, so PD 05 00 08.
            var exec = new ExecuteSchedule(SeasonEnum.Winter, 2, DayOfWeekEnum.Monday, 3, new[] { new Interval(40, 12), new Interval(38, 30) });
            Frame.Check(exec, 0x7D, 0xB1, new byte[] { 0x05, 0x00, 0x08 }, new byte[] { 1, 2, 1, 3, 40, 12, 38, 30 });

            // The soft response takes the Execute PD as if it had been received. ReadSoft checks
            // that IsValid accepts it and that the clone is an sfResponseSchedule.
            var resp = Frame.ReadSoft<sfResponseSchedule>(new sfResponseSchedule(), exec.FieldPD, exec.FieldINFO);
            Assert.Equal(SeasonEnum.Winter, resp.Season);
            Assert.Equal(2, resp.ScheduleNum);
            Assert.Equal(DayOfWeekEnum.Monday, resp.Dow);
            Assert.Equal(3, resp.Zone);
            // Flattening the intervals back into temperature and time pairs must give the bytes in
            // sending order.
            Assert.Equal(new[] { 40, 12, 38, 30 }, resp.Intervals.SelectMany(i => new[] { i.Temperature, i.ChangeTime }));
        }

        [Fact]
        public void Contact()
        {
            Frame.Check(new AskContact(), 0x7E, 0xDB, new byte[] { 0x00 }, null);
            var exec = new ExecuteContact(new[] { 1, 2, 3 });
            // The expected INFO pads the three given contacts with 96 bytes of 0xFF to 99 bytes,
            // hence PD 05 00 63.
            byte[] info = new byte[] { 1, 2, 3 }.Concat(Enumerable.Repeat((byte)0xFF, 96)).ToArray();
            Frame.Check(exec, 0x7D, 0xDB, new byte[] { 0x05, 0x00, 0x63 }, info);

            var resp = Frame.Read(new ResponseContact(), exec.FieldINFO);
            // The 0xFF padding is read back as contacts too, so Contacts has 99 entries here, not
            // 3.
            Assert.Equal(new[] { 1, 2, 3, 0xFF }, resp.Contacts.Take(4));
            Assert.Equal(99, resp.Contacts.Length);

            var ask = new AskContact();
            ask.FieldPD = new byte[] { 0x01 };
            ask.FieldINFO = info;
            var askCopy = (AskContact)((IMessage)ask).Clone();
            // INFO was assigned to this Ask, yet the clone must report a null INFO and an FCS
            // computed without those bytes. Its Contacts must still equal the original's.
            Frame.Check(askCopy, 0x7E, 0xDB, new byte[] { 0x01 }, null);
            Assert.Equal(ask.Contacts, askCopy.Contacts);
        }

        [Fact]
        public void Contrast()
        {
            Frame.Check(new AskContrast(), 0x7E, 0xDE, new byte[] { 0x00 }, null);
            // The FCS of this frame is 7D ^ DE ^ 01 ^ 07 = A5; the value 7 travels as the single
            // INFO byte.
            var exec = new ExecuteContrast(7);
            Frame.Check(exec, 0x7D, 0xDE, new byte[] { 0x01 }, new byte[] { 0x07 });
            Assert.Equal(7, Frame.Read(new ResponseContrast(), exec.FieldINFO).Value);
        }

        [Fact]
        public void ThermoStateName()
        {
            // Asking for a state name sends only the state number, as a one-byte INFO with PD 01.
            Frame.Check(new AskThermoStateName(3), 0x7E, 0xD6, new byte[] { 0x01 }, new byte[] { 0x03 });
            var exec = new ExecuteThermoStateName(3, "Eco");
            // The name follows the state number as big-endian UTF-16, so 'E' becomes 00 45; three
            // characters make 1 + 6 = 7 bytes.
            Frame.Check(exec, 0x7D, 0xD6, new byte[] { 0x05, 0x00, 0x07 }, new byte[] { 3, 0, 0x45, 0, 0x63, 0, 0x6F });

            var resp = Frame.Read(new ResponseThermoStateName(), exec.FieldINFO);
            Assert.Equal(3, resp.StateNum);
            Assert.Equal("Eco", resp.Name);
        }

        [Fact]
        public void UserCode()
        {
            Frame.Check(new AskUserCode(), 0x7E, 0xD2, new byte[] { 0x00 }, null);
            var exec = new ExecuteUserCode(true, "12345");
            // INFO is the enabled flag as 1, then the five ASCII digits 31 to 35. This is the one
            // three-byte PD here that starts with 06 rather than 05.
            Frame.Check(exec, 0x7D, 0xD2, new byte[] { 0x06, 0x00, 0x06 }, new byte[] { 1, 0x31, 0x32, 0x33, 0x34, 0x35 });

            var resp = Frame.Read(new ResponseUserCode(), exec.FieldINFO);
            Assert.True(resp.Enabled);
            Assert.Equal("12345", resp.Code);
        }

        [Fact]
        public void EDFCounterSettings()
        {
            Frame.Check(new AskEDFCounterSettings(), 0x7E, 0xB8, new byte[] { 0x00 }, null);
            // Enabled and address take one byte each, giving the two-byte INFO 01 21 and the
            // one-byte PD 02.
            var exec = new ExecuteEDFCounterSettings(1, 0x21);
            Frame.Check(exec, 0x7D, 0xB8, new byte[] { 0x02 }, new byte[] { 0x01, 0x21 });

            // Built from the two INFO bytes, the response must reproduce the same INFO, with FT 7F
            // and an FCS that follows it.
            var resp = new ResponseEDFCounterSettings(exec.FieldINFO[0], exec.FieldINFO[1]);
            Frame.Check(resp, 0x7F, 0xB8, new byte[] { 0x02 }, exec.FieldINFO);
            Assert.Equal(1, resp.Enabled);
            Assert.Equal(0x21, resp.Address);

            var copy = (ResponseEDFCounterSettings)((IMessage)resp).Clone();
            Assert.Equal(new byte[] { 1, 0x21 }, new[] { copy.Enabled, copy.Address });
            // A clone reached through the EDFCounterSettings type must keep the Execute frame and
            // both typed values, just as the IMessage clone of the response does.
            var baseCopy = (EDFCounterSettings)((EDFCounterSettings)exec).Clone();
            Frame.Check(baseCopy, 0x7D, 0xB8, new byte[] { 0x02 }, exec.FieldINFO);
            Assert.Equal(new byte[] { 1, 0x21 }, new[] { baseCopy.Enabled, baseCopy.Address });
        }

        [Fact]
        public void Condition()
        {
            // AskCondition sends only the condition number.
            Frame.Check(new AskCondition(4), 0x7E, 0xD9, new byte[] { 0x01 }, new byte[] { 0x04 });
            var exec = new ExecuteCondition(4, ConditionSeasonEnum.Winter, 5, ConditionTestEnum.LessThan, ConditionOperatorEnum.OR, 6, ConditionTestEnum.GreaterThan);
            // The enums go out as bytes: ConditionSeasonEnum.Winter is 2 (SeasonEnum.Winter
            // elsewhere is 1), LessThan is 1, OR is 1 and GreaterThan is 0. The INFO order is
            // number, season, state1, test1, operator, state2, test2.
            Frame.Check(exec, 0x7D, 0xD9, new byte[] { 0x05, 0x00, 0x07 }, new byte[] { 4, 2, 5, 1, 1, 6, 0 });

            var resp = Frame.Read(new ResponseCondition(), exec.FieldINFO);
            Assert.Equal(4, resp.ConditionNum);
            Assert.Equal(ConditionSeasonEnum.Winter, resp.Season);
            Assert.Equal(5, resp.State1);
            Assert.Equal(ConditionTestEnum.LessThan, resp.Test1);
            Assert.Equal(ConditionOperatorEnum.OR, resp.Oper);
            Assert.Equal(6, resp.State2);
            Assert.Equal(ConditionTestEnum.GreaterThan, resp.Test2);
        }

        [Fact]
        public void EndOfUpload()
        {
            // This job is checked only as a response frame: FT 7F, FC 21, PD 00 and no INFO.
            Frame.Check(new ResponseEndOfUpload(), 0x7F, 0x21, new byte[] { 0x00 }, null);

            // a clone keeps a received PD and INFO
            IMessage received = new ResponseEndOfUpload();
            // A received frame may carry a PD and INFO that the constructor never set. Clone must
            // copy both, and the FCS follows them: 7F ^ 21 ^ 01 ^ 05 = 5A.
            received.FieldPD = new byte[] { 0x01 };
            received.FieldINFO = new byte[] { 0x05 };
            Frame.Check(received.Clone(), 0x7F, 0x21, new byte[] { 0x01 }, new byte[] { 0x05 });
        }

        [Fact]
        public void Scenario()
        {
            // Summer is 0, so asking for scenario 1 sends 00 01.
            Frame.Check(new AskScenario(SeasonEnum.Summer, 1), 0x7E, 0xB3, new byte[] { 0x02 }, new byte[] { 0, 1 });
            // 99 temperatures from 10 to 59 in half-degree steps.
            float[] temperatures = Enumerable.Range(0, 99).Select(i => 10 + i / 2.0f).ToArray();
            var exec = new ExecuteScenario(SeasonEnum.Summer, 1, temperatures);
            // Each temperature is sent doubled in one byte: 10 becomes 20, 10.5 becomes 21 and 59
            // becomes 118, matching Bytes(99, 20). Two header bytes plus 99 give PD 05 00 65.
            Frame.Check(exec, 0x7D, 0xB3, new byte[] { 0x05, 0x00, 0x65 }, new byte[] { 0, 1 }.Concat(Bytes(99, 20)).ToArray());

            var resp = Frame.Read(new ResponseScenario(), exec.FieldINFO);
            Assert.Equal(SeasonEnum.Summer, resp.Season);
            Assert.Equal(1, resp.ScenarioNum);
            // Half-degree values survive the round trip, so the floats can be compared exactly.
            Assert.Equal(temperatures, resp.Temperatures);
        }

        [Fact]
        public void ZoneDiagnostic()
        {
            var ask = new AskZoneDiagnostic();
            // AskZoneDiagnostic is built empty and given its zone by InitAsk, which must produce
            // PD 01 and INFO 02.
            ask.InitAsk(2);
            Frame.Check(ask, 0x7E, 0xDD, new byte[] { 0x01 }, new byte[] { 0x02 });
            // The diagnostic is sent as a response frame: after the zone byte, each of the six
            // flags becomes 1 or 0.
            var sent = new ResponseZoneDiagnostic(2, true, false, true, false, true, false);
            Frame.Check(sent, 0x7F, 0xDD, new byte[] { 0x05, 0x00, 0x07 }, new byte[] { 2, 1, 0, 1, 0, 1, 0 });

            // Parsing must return the flags in the order they were given to the constructor.
            var resp = Frame.Read(new ResponseZoneDiagnostic(), sent.FieldINFO);
            Assert.Equal(2, resp.Zone);
            Assert.Equal(new[] { true, false, true, false, true, false },
                new[] { resp.ActuatorKO, resp.SlaveKO, resp.TempKO, resp.EEpromKO, resp.PumpKO, resp.SondaNR });
        }

        [Fact]
        public void MaintCode()
        {
            Frame.Check(new AskMaintCode(), 0x7E, 0xD3, new byte[] { 0x00 }, null);
            var exec = new ExecuteMaintCode("98765");
            // The maintenance code has no enable byte, so the INFO is only the five ASCII
            // characters and the PD is 05 00 05.
            Frame.Check(exec, 0x7D, 0xD3, new byte[] { 0x05, 0x00, 0x05 }, Encoding.ASCII.GetBytes("98765"));
            Assert.Equal("98765", Frame.Read(new ResponseMaintCode(), exec.FieldINFO).Code);
        }

        [Fact]
        public void JourRouge()
        {
            Frame.Check(new AskJourRouge(), 0x7E, 0xBA, new byte[] { 0x00 }, null);
            byte[] settings = Bytes(99, 100);
            var exec = new ExecuteJourRouge(1, settings);
            // Same layout as OverloadManage under FC BA: an enable byte then 99 settings, 100
            // bytes in all.
            Frame.Check(exec, 0x7D, 0xBA, new byte[] { 0x05, 0x00, 0x64 }, new byte[] { 1 }.Concat(settings).ToArray());

            var resp = new ResponseJourRouge(exec.FieldINFO[0], exec.FieldINFO.Skip(1).ToArray());
            Frame.Check(resp, 0x7F, 0xBA, new byte[] { 0x05, 0x00, 0x64 }, exec.FieldINFO);
            Assert.Equal(1, resp.Enabled);

            Assert.Equal(1, ((ResponseJourRouge)((IMessage)resp).Clone()).Enabled);
            // A clone through the JourRouge type must keep the full Execute frame and Enabled.
            var baseCopy = (JourRouge)((JourRouge)exec).Clone();
            Frame.Check(baseCopy, 0x7D, 0xBA, new byte[] { 0x05, 0x00, 0x64 }, exec.FieldINFO);
            Assert.Equal(1, baseCopy.Enabled);
        }

        [Fact]
        public void Pump()
        {
            Frame.Check(new AskPump(SeasonEnum.Winter, 2), 0x7E, 0xB6, new byte[] { 0x02 }, new byte[] { 1, 2 });
            // INFO is season, zone and delay, then one byte per pump: 1, 2, 10, 1, 0, 1, which is
            // 6 bytes.
            var exec = new ExecutePump(SeasonEnum.Winter, 2, 10, new[] { 1, 0, 1 });
            Frame.Check(exec, 0x7D, 0xB6, new byte[] { 0x05, 0x00, 0x06 }, new byte[] { 1, 2, 10, 1, 0, 1 });

            // An ExecutePump, not a response, reads the INFO back here, so the Execute class has
            // to fill Season, Zone, Delay and Pumps from INFO.
            var read = Frame.Read(new ExecutePump(), exec.FieldINFO);
            Assert.Equal(SeasonEnum.Winter, read.Season);
            Assert.Equal(2, read.Zone);
            Assert.Equal(10, read.Delay);
            Assert.Equal(new[] { 1, 0, 1 }, read.Pumps);

            // an empty pump list (season, zone, delay) read into the same message
            Frame.Read(read, new ExecutePump(SeasonEnum.Winter, 2, 7, new int[0]).FieldINFO);
            // After the second INFO, which holds only season, zone and delay, Delay must be 7 and
            // Pumps empty rather than keeping the earlier three values.
            Assert.Equal(7, read.Delay);
            Assert.Empty(read.Pumps);
            // The frame now follows the shorter INFO: three bytes with PD 05 00 03.
            Frame.Check(read, 0x7D, 0xB6, new byte[] { 0x05, 0x00, 0x03 }, new byte[] { 1, 2, 7 });
        }

        [Fact]
        public void PumpSoftMode()
        {
            // The soft Execute leaves its PD null, so the FCS covers only FT, FC and the four INFO
            // bytes.
            var exec = new sfExecutePump(SeasonEnum.Summer, 1, 5, new[] { 1 });
            Frame.Check(exec, 0x7D, 0xB6, null, new byte[] { 0, 1, 5, 1 });

            // PD 04 is supplied as the received PD. sfResponsePump must accept it and parse the
            // same layout as ExecutePump.
            var resp = Frame.ReadSoft<sfResponsePump>(new sfResponsePump(), new byte[] { 0x04 }, exec.FieldINFO);
            Assert.Equal(SeasonEnum.Summer, resp.Season);
            Assert.Equal(1, resp.Zone);
            Assert.Equal(5, resp.Delay);
            Assert.Equal(new[] { 1 }, resp.Pumps);

            // an empty pump list keeps its delay when cloned
            var empty = new sfExecutePump(SeasonEnum.Summer, 1, 5, new int[0]);
            // Clone(pd) on a message with an empty pump list must keep the INFO 00 01 05, delay
            // included.
            Assert.Equal(new byte[] { 0, 1, 5 }, empty.Clone(new byte[] { 0x03 }).FieldINFO);
        }

        [Fact]
        public void Actuator()
        {
            Frame.Check(new AskActuator(SeasonEnum.Winter, 3), 0x7E, 0xB5, new byte[] { 0x02 }, new byte[] { 1, 3 });
            var exec = new ExecuteActuator(SeasonEnum.Winter, 3, ActuatorTypeEnum.OpenClose, new[] { 2, 4 });
            // INFO is season, zone and actuator type (OpenClose is 1), then one byte per actuator.
            Frame.Check(exec, 0x7D, 0xB5, new byte[] { 0x05, 0x00, 0x05 }, new byte[] { 1, 3, 1, 2, 4 });

            // As with pumps, an empty ExecuteActuator fills its own typed fields from the INFO.
            var read = Frame.Read(new ExecuteActuator(), exec.FieldINFO);
            Assert.Equal(SeasonEnum.Winter, read.Season);
            Assert.Equal(3, read.Zone);
            Assert.Equal(ActuatorTypeEnum.OpenClose, read.ActuatorType);
            Assert.Equal(new[] { 2, 4 }, read.Actuators);

            // no actuators (season, zone, type) read into the same message
            Frame.Read(read, new ExecuteActuator(SeasonEnum.Winter, 3, ActuatorTypeEnum.FanCoil3, new int[0]).FieldINFO);
            // Reading the shorter INFO must replace the type with FanCoil3, sent as 3, and empty
            // Actuators.
            Assert.Equal(ActuatorTypeEnum.FanCoil3, read.ActuatorType);
            Assert.Empty(read.Actuators);
            Frame.Check(read, 0x7D, 0xB5, new byte[] { 0x05, 0x00, 0x03 }, new byte[] { 1, 3, 3 });
        }

        [Fact]
        public void ActuatorSoftMode()
        {
            var exec = new sfExecuteActuator(SeasonEnum.Winter, 0, ActuatorTypeEnum.FanCoil3, new[] { 5, 6 });
            // The soft Execute again carries no PD; zone 0 and FanCoil3 give the INFO 01 00 03 05
            // 06.
            Frame.Check(exec, 0x7D, 0xB5, null, new byte[] { 1, 0, 3, 5, 6 });

            // The three-byte PD 05 00 05 is accepted here, while RuleTests shows that a lone 03 is
            // refused.
            var resp = Frame.ReadSoft<sfResponseActuator>(new sfResponseActuator(), new byte[] { 0x05, 0x00, 0x05 }, exec.FieldINFO);
            Assert.Equal(SeasonEnum.Winter, resp.Season);
            Assert.Equal(0, resp.Zone);
            Assert.Equal(ActuatorTypeEnum.FanCoil3, resp.ActuatorType);
            Assert.Equal(new[] { 5, 6 }, resp.Actuators);

            // no actuators keeps the type when cloned
            var empty = new sfExecuteActuator(SeasonEnum.Winter, 0, ActuatorTypeEnum.FanCoil3, new int[0]);
            // Cloning with PD 03 keeps all three header bytes, the type included.
            Assert.Equal(new byte[] { 1, 0, 3 }, empty.Clone(new byte[] { 0x03 }).FieldINFO);
        }

        [Fact]
        public void ContactSettings()
        {
            Frame.Check(new AskContactSettings(), 0x7E, 0xDC, new byte[] { 0x00 }, null);
            var exec = new ExecuteContactSettings(true, 10, 20);
            // INFO is the enable flag, then the reaction time and reactivation time, one byte
            // each, so PD 03.
            Frame.Check(exec, 0x7D, 0xDC, new byte[] { 0x03 }, new byte[] { 1, 10, 20 });

            var resp = Frame.Read(new ResponseContactSettings(), exec.FieldINFO);
            Assert.True(resp.Enabled);
            Assert.Equal(10, resp.ReactionTime);
            Assert.Equal(20, resp.ReactivationTime);
        }

        [Fact]
        public void Temperatures()
        {
            Frame.Check(new AskTemperatures(SeasonEnum.Winter, 2), 0x7E, 0xB4, new byte[] { 0x02 }, new byte[] { 1, 2 });
            var exec = new ExecuteTemperatures(SeasonEnum.Winter, 2, 19.5f, 17f, 12f, 7.5f);
            // Temperatures are sent doubled after season and zone: 19.5, 17, 12 and 7.5 become 39,
            // 34, 24 and 15.
            Frame.Check(exec, 0x7D, 0xB4, new byte[] { 0x05, 0x00, 0x06 }, new byte[] { 1, 2, 39, 34, 24, 15 });

            var resp = Frame.Read(new ResponseTemperatures(), exec.FieldINFO);
            Assert.Equal(SeasonEnum.Winter, resp.Season);
            Assert.Equal(2, resp.Zone);
            // The four floats must come back exactly, T1 to T3 and then TStar.
            Assert.Equal(new[] { 19.5f, 17f, 12f, 7.5f }, new[] { resp.T1, resp.T2, resp.T3, resp.TStar });
        }

        [Fact]
        public void ScenarioName()
        {
            Frame.Check(new AskScenarioName(SeasonEnum.Summer, 3), 0x7E, 0xB2, new byte[] { 0x02 }, new byte[] { 0, 3 });
            var exec = new ExecuteScenarioName(SeasonEnum.Summer, 3, "Jour");
            // Summer 0 and scenario 3, then 'Jour' as big-endian UTF-16: 2 + 8 = 10 bytes, so PD
            // 05 00 0A.
            Frame.Check(exec, 0x7D, 0xB2, new byte[] { 0x05, 0x00, 0x0A }, new byte[] { 0, 3, 0, 0x4A, 0, 0x6F, 0, 0x75, 0, 0x72 });

            // The soft name response must accept the Execute's PD 05 00 0A.
            var resp = Frame.ReadSoft<sfResponseScenarioName>(new sfResponseScenarioName(), exec.FieldPD, exec.FieldINFO);
            Assert.Equal(SeasonEnum.Summer, resp.Season);
            Assert.Equal(3, resp.ScenarioNum);
            Assert.Equal("Jour", resp.Name);
        }

        [Fact]
        public void ConditionEvents()
        {
            // Asking for the events of condition 5 sends that number alone.
            Frame.Check(new AskConditionEvents(5), 0x7E, 0xDA, new byte[] { 0x01 }, new byte[] { 5 });
            var events = new[]
            {
                new TiThermo.ConditionEvents.ConditionEvent { DeviceType = 1, Zone = 2, N = 3, Action = 4 },
                new TiThermo.ConditionEvents.ConditionEvent { DeviceType = 5, Zone = 6, N = 7, Action = 8 },
            };
            var exec = new ExecuteConditionEvents(5, events);
            // Each event adds four bytes (device type, zone, N, action) after the condition
            // number: 1 + 2 * 4 = 9, so PD 05 00 09.
            Frame.Check(exec, 0x7D, 0xDA, new byte[] { 0x05, 0x00, 0x09 }, new byte[] { 5, 1, 2, 3, 4, 5, 6, 7, 8 });

            var resp = Frame.Read(new ResponseConditionEvents(), exec.FieldINFO);
            Assert.Equal(5, resp.ConditionNum);
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, resp.Events.SelectMany(e => new[] { e.DeviceType, e.Zone, e.N, e.Action }));
        }

        [Fact]
        public void DeleteZone()
        {
            // Delete zone is checked only as an Execute frame carrying the zone number, under FC
            // 20.
            Frame.Check(new ExecuteDeleteZone(3), 0x7D, 0x20, new byte[] { 0x01 }, new byte[] { 3 });
        }

        [Fact]
        public void ThermoState()
        {
            Frame.Check(new AskThermoState(4), 0x7E, 0xD7, new byte[] { 0x01 }, new byte[] { 4 });
            // A clone through the ThermoState type must keep the Ask's PD and INFO.
            Frame.Check(((ThermoState)new AskThermoState(4)).Clone(), 0x7E, 0xD7, new byte[] { 0x01 }, new byte[] { 4 });
            var exec = new ExecuteThermoState(4, 1, 2, 3, 0, 20);
            // Six single-byte values in constructor order, read back in the same order at the end
            // of the fact.
            Frame.Check(exec, 0x7D, 0xD7, new byte[] { 0x05, 0x00, 0x06 }, new byte[] { 4, 1, 2, 3, 0, 20 });

            var resp = Frame.Read(new ResponseThermoState(), exec.FieldINFO);
            Assert.Equal(new[] { 4, 1, 2, 3, 0, 20 }, new[] { resp.StateNum, resp.SensorType, resp.Zone, resp.N, resp.Input, resp.Threshold });
        }

        [Fact]
        public void ConditionName()
        {
            Frame.Check(new AskConditionName(7), 0x7E, 0xD8, new byte[] { 0x01 }, new byte[] { 7 });
            var exec = new ExecuteConditionName(7, "Gel");
            // The condition number, then 'Gel' in big-endian UTF-16: 1 + 6 = 7 bytes.
            Frame.Check(exec, 0x7D, 0xD8, new byte[] { 0x05, 0x00, 0x07 }, new byte[] { 7, 0, 0x47, 0, 0x65, 0, 0x6C });

            var resp = Frame.Read(new ResponseConditionName(), exec.FieldINFO);
            Assert.Equal(7, resp.ConditionNum);
            Assert.Equal("Gel", resp.Name);
        }

        [Fact]
        public void ZoneName()
        {
            Frame.Check(new AskZoneName(1), 0x7E, 0xD0, new byte[] { 0x01 }, new byte[] { 1 });
            var exec = new ExecuteZoneName(1, "Salon");
            // The zone number, then 'Salon': 1 + 10 = 11 bytes, so PD 05 00 0B.
            Frame.Check(exec, 0x7D, 0xD0, new byte[] { 0x05, 0x00, 0x0B }, new byte[] { 1, 0, 0x53, 0, 0x61, 0, 0x6C, 0, 0x6F, 0, 0x6E });

            // The zone name response is read through the soft path with the Execute's PD.
            var resp = Frame.ReadSoft<sfResponseZoneName>(new sfResponseZoneName(), exec.FieldPD, exec.FieldINFO);
            Assert.Equal(1, resp.Zone);
            Assert.Equal("Salon", resp.Name);
        }

        [Fact]
        public void ScheduleName()
        {
            IMessage ask = new AskScheduleName(SeasonEnum.Winter, 2);
            // The Ask is cloned through IMessage before the check, so the copy alone must carry
            // season 1 and schedule 2.
            Frame.Check(ask.Clone(), 0x7E, 0xB0, new byte[] { 0x02 }, new byte[] { 1, 2 });
            var exec = new ExecuteScheduleName(SeasonEnum.Winter, 2, "Nuit");
            // Season and schedule number, then 'Nuit' as 8 bytes: 10 bytes, so PD 05 00 0A.
            Frame.Check(exec, 0x7D, 0xB0, new byte[] { 0x05, 0x00, 0x0A }, new byte[] { 1, 2, 0, 0x4E, 0, 0x75, 0, 0x69, 0, 0x74 });

            var resp = Frame.ReadSoft<sfResponseScheduleName>(new sfResponseScheduleName(), exec.FieldPD, exec.FieldINFO);
            Assert.Equal(SeasonEnum.Winter, resp.Season);
            Assert.Equal(2, resp.ScheduleNum);
            Assert.Equal("Nuit", resp.Name);
        }

        [Fact]
        public void ECSActuatorSettings()
        {
            Frame.Check(new ASKECSActuatorSettings(), 0x7E, 0xB7, new byte[] { 0x00 }, null);
            var exec = new ExecuteECSActuatorSettings(1, 2, 3, 4, 5, 6, 7, 8);
            // The eight one-byte settings, 1 to 8, go out in constructor order.
            Frame.Check(exec, 0x7D, 0xB7, new byte[] { 0x05, 0x00, 0x08 }, Bytes(8, 1));

            byte[] i = exec.FieldINFO;
            var resp = new ResponseECSActuatorSettings(i[0], i[1], i[2], i[3], i[4], i[5], i[6], i[7]);
            Frame.Check(resp, 0x7F, 0xB7, new byte[] { 0x05, 0x00, 0x08 }, i);
            // The response properties map the eight bytes in that same order, Enabled first and
            // Status last.
            Assert.Equal(Bytes(8, 1), new[] { resp.Enabled, resp.CentralUnitLevel, resp.ECSLevel, resp.ECSAddressA,
                resp.ECSAddressPL, resp.ECSInstallationPhase, resp.Delay, resp.Status });

            var copy = (ResponseECSActuatorSettings)((IMessage)resp).Clone();
            // This base-type clone comes from a response, so it must keep FT 7F.
            var baseCopy = (ECSActuatorSettings)((ECSActuatorSettings)resp).Clone();
            Frame.Check(baseCopy, 0x7F, 0xB7, new byte[] { 0x05, 0x00, 0x08 }, i);
            // Both copies are read through the shared ECSActuatorSettings type, whose properties
            // must hold the same eight values.
            foreach (ECSActuatorSettings c in new[] { copy, baseCopy })
            {
                Assert.Equal(Bytes(8, 1), new[] { c.Enabled, c.CentralUnitLevel, c.ECSLevel, c.ECSAddressA,
                    c.ECSAddressPL, c.ECSInstallationPhase, c.Delay, c.Status });
            }
        }

        [Fact]
        public void FilPilote()
        {
            Frame.Check(new AskFilPilote(), 0x7E, 0xBB, new byte[] { 0x00 }, null);
            var exec = new ExecuteFilPilote(1);
            // ExecuteFilPilote(1) sends one enable byte with PD 01.
            Frame.Check(exec, 0x7D, 0xBB, new byte[] { 0x01 }, new byte[] { 0x01 });

            var resp = new ResponseFilPilote(exec.FieldINFO[0]);
            Frame.Check(resp, 0x7F, 0xBB, new byte[] { 0x01 }, exec.FieldINFO);
            Assert.Equal(1, resp.Enabled);

            Assert.Equal(1, ((ResponseFilPilote)((IMessage)resp).Clone()).Enabled);
            // A base-type clone of the Execute keeps FT 7D, its INFO and Enabled.
            var baseCopy = (FilPilote)((FilPilote)exec).Clone();
            Frame.Check(baseCopy, 0x7D, 0xBB, new byte[] { 0x01 }, exec.FieldINFO);
            Assert.Equal(1, baseCopy.Enabled);
        }
    }
}
