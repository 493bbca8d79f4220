// Stand-in for the Borland VCL for .NET runtime (see README): the runtime units that the Delphi
// client initialises and calls, with only the members that it calls. The unit classes' static
// constructors are where the units' initialisation would run; these units need none.
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Borland.Delphi.System
{
   public class Unit
   {
   }

   /// <summary>The base of the metaclasses: the class's type and its parent's metaclass.</summary>
   public class __na21253d601aa31a4612b438b
   {
      public RuntimeTypeHandle FInstanceTypeHandle;
      public __na21253d601aa31a4612b438b FClassParent;
   }
}

namespace Borland.Vcl.Classes
{
   public class Unit
   {
   }

   public delegate void TNotifyEvent(object Sender);

   /// <summary>The lines of a memo.</summary>
   public class TStrings
   {
      readonly TextBoxBase box;

      public TStrings(TextBoxBase box)
      {
         this.box = box;
      }

      public void Add(string S)
      {
         box.AppendText(box.TextLength == 0 ? S : "\r\n" + S);
      }
   }
}

namespace Borland.Vcl.SysUtils
{
   public class Unit
   {
      /// <summary>Delphi's Format for %d, %s and %.Nf (N decimals, 2 when left out), each filled
      /// from the next argument.</summary>
      public static string Format(string Format, object[] Args)
      {
         int next = 0;
         return Regex.Replace(Format, @"%(?:\.(\d+))?([dsf])", m =>
         {
            object arg = Args[next++];
            if (m.Groups[2].Value != "f")
               return Convert.ToString(arg);
            return Convert.ToDouble(arg).ToString("F" + (m.Groups[1].Success ? m.Groups[1].Value : "2"));
         });
      }
   }
}

namespace Borland.Vcl.Windows
{
   public class Unit
   {
      public static int GetCurrentProcessId()
      {
         return Process.GetCurrentProcess().Id;
      }
   }
}

namespace Borland.Vcl.ComObj { public class Unit { } }
namespace Borland.Vcl.Messages { public class Unit { } }
namespace Borland.Vcl.Variants { public class Unit { } }
namespace Borland.Vcl.Graphics { public class Unit { } }
namespace Borland.Vcl.Controls { public class Unit { } }
namespace Borland.Vcl.Dialogs { public class Unit { } }
