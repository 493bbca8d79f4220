// Stand-in for the in-process COM server CS_DLL and its interop assembly: there is no COM here,
// so the component is this plain class, with just the members that the clients call. Like a COM
// object it is a MarshalByRefObject, so the out-of-process stand-in (stubs/CS_EXE) hosts it too.
using System;
using System.Diagnostics;

namespace CS_DLLLib
{
   public class CoCsDLLClass : MarshalByRefObject
   {
      int intValue;
      string strValue;

      /// <summary>The id of the process the object runs in.</summary>
      public int ProcessID
      {
         get { return Process.GetCurrentProcess().Id; }
      }

      public void NoParam()
      {
      }

      public void IntParam(int value)
      {
         intValue = value;
      }

      public void StrParam(string value)
      {
         strValue = value;
      }

      public int IntProp
      {
         get { return intValue; }
      }

      public string StrProp
      {
         get { return strValue; }
      }
   }
}
