using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
   /// <summary>Runs the out-of-process server program for the tests of one class.</summary>
   public sealed class ServerFixture : IDisposable
   {
      readonly Process server = Process.Start(new ProcessStartInfo("mono",
         Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CS_EXE.exe"))
      { UseShellExecute = false, RedirectStandardOutput = true });

      public ServerFixture()
      {
         server.StandardOutput.ReadLine();
      }

      public void Dispose()
      {
         server.Kill();
         server.WaitForExit();
      }

      /// <summary>Checks one benchmark block: its heading, where the server ran, both Create
      /// lines and the seven timing lines, each with a number.</summary>
      public static void AssertBlock(string text, string heading, string where)
      {
         var lines = Regex.Split(text, "\r?\n");
         Assert.Contains(heading, lines);
         Assert.Contains(where, lines);
         string[] labels = { "Create (single)", "Create (100K)", "Empty loop", "NoParam", "IntParam", "StrParam", "StrParam2", "IntProp", "StrProp" };
         foreach (string label in labels)
            Assert.Contains(lines, l => Regex.IsMatch(l, "^" + Regex.Escape(label) + @": \d+([.,]\d+)?$"));
      }
   }
}
