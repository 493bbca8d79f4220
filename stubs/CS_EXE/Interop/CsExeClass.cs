// Stand-in for the interop assembly of the out-of-process COM server CS_EXE. COM's activation and
// marshalling are replaced by .NET Remoting over IPC: each CsExeClass creates its own object in
// the server program (stubs/CS_EXE/Server, which must be running) and forwards every call to it.
using System;
using System.Runtime.Remoting.Activation;
using CS_DLLLib;

namespace CS_EXELib
{
   public class CsExeClass
   {
      /// <summary>The server program's IPC port name.</summary>
      public const string PortName = "CS_EXE";

      readonly CoCsDLLClass server = (CoCsDLLClass)Activator.CreateInstance(typeof(CoCsDLLClass), null,
         new object[] { new UrlAttribute("ipc://" + PortName) });

      public int ProcessID
      {
         get { return server.ProcessID; }
      }

      public void NoParam()
      {
         server.NoParam();
      }

      public void IntParam(int value)
      {
         server.IntParam(value);
      }

      public void StrParam(string value)
      {
         server.StrParam(value);
      }

      public int IntProp
      {
         get { return server.IntProp; }
      }

      public string StrProp
      {
         get { return server.StrProp; }
      }
   }
}
