// Stand-in for the out-of-process COM server CS_EXE.exe: a program of its own that serves
// client-activated CoCsDLLClass objects over an IPC channel until it is ended. It writes one line
// once it takes calls.
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using CS_DLLLib;
using CS_EXELib;

namespace CS_EXE
{
   static class Program
   {
      static void Main()
      {
         ChannelServices.RegisterChannel(new IpcServerChannel(CsExeClass.PortName), false);
         RemotingConfiguration.RegisterActivatedServiceType(typeof(CoCsDLLClass));
         Console.WriteLine("CS_EXE ready on ipc://" + CsExeClass.PortName);
         Thread.Sleep(Timeout.Infinite);
      }
   }
}
