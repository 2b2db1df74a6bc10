using System;
using Nit.Pelsario.Comm.Command;
using Nit.Pelsario.Comm.Command.TiThermo;

// Builds the Execute frame that writes a user code, then reads a Response from INFO bytes.
IMessage exec = new ExecuteUserCode(true, "4711");
Console.WriteLine("{0}: FT {1:X2} FC {2} PD {3} INFO {4} FCS {5:X2}", exec.ToString(), exec.FieldFT,
    Convert.ToHexString(exec.FieldFC), Convert.ToHexString(exec.FieldPD), Convert.ToHexString(exec.FieldINFO), exec.FieldFCS);

ResponseUserCode response = new ResponseUserCode();
((IMessage)response).FieldINFO = new byte[] { 0x01, 0x31, 0x32, 0x33, 0x34, 0x35 };
Console.WriteLine("{0}: Enabled {1} Code {2}", response.ToString(), response.Enabled, response.Code);
