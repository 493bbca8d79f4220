// Stand-in for the Borland VCL for .NET runtime (see README): the standard controls that the
// Delphi client's form uses, on the matching Windows Forms controls.
using System.Windows.Forms;
using Borland.Vcl.Classes;

namespace Borland.Vcl.StdCtrls
{
   public class Unit
   {
   }

   public enum TScrollStyle { ssNone, ssHorizontal, ssVertical, ssBoth }

   public class TButton : Button
   {
      /// <summary>Called with the button as sender when it is clicked.</summary>
      public new TNotifyEvent OnClick;

      public TButton()
      {
         Click += delegate { if (OnClick != null) OnClick(this); };
      }

      public string Caption
      {
         get { return Text; }
         set { Text = value; }
      }
   }

   public class TLabel : Label
   {
      public string Caption
      {
         get { return Text; }
         set { Text = value; }
      }
   }

   public class TMemo : TextBox
   {
      public TMemo()
      {
         Multiline = true;
         Lines = new TStrings(this);
      }

      public new readonly TStrings Lines;

      public new TScrollStyle ScrollBars
      {
         get { return (TScrollStyle)base.ScrollBars; }
         set { base.ScrollBars = (System.Windows.Forms.ScrollBars)value; }
      }
   }
}
