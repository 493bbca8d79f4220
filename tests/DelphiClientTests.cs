using DelphiNetCSClient;
using Xunit;

namespace Tests
{
   public class DelphiClientTests : IClassFixture<ServerFixture>
   {
      /// <summary>Makes and shows the form as the program does.</summary>
      static TForm1 CreateForm()
      {
         object form = null;
         // Only the first form the shared application creates becomes its main form; later forms
         // are still handed back through the form variable.
         Borland.Vcl.Forms.Unit.Application.CreateForm(TForm1.MetaTForm1.b, ref form);
         ((TForm1)form).Show();
         return (TForm1)form;
      }

      [Fact]
      public void StartsWithTheControlsOfItsFormFile()
      {
         using (TForm1 form = CreateForm())
         {
            Assert.Equal("Delphi.NET calls COM", form.Text);
            Assert.NotEmpty(form.Label1.Text);
            Assert.Same(form, form.Memo1.Parent);
            Assert.Equal("InProcEarly", form.bInProcEarly.Text);
            Assert.Equal("OutProcEarly", form.bOutProcEarly.Text);
         }
      }

      [Fact]
      public void InProcEarly()
      {
         using (TForm1 form = CreateForm())
         {
            form.bInProcEarly.PerformClick();
            ServerFixture.AssertBlock(form.Memo1.Text, "*** Delphi.NET - early binding ***", "in-process");
         }
      }

      [Fact]
      public void OutProcEarly()
      {
         using (TForm1 form = CreateForm())
         {
            form.bOutProcEarly.PerformClick();
            ServerFixture.AssertBlock(form.Memo1.Text, "*** Delphi.NET - early binding ***", "out-of-process");
         }
      }
   }
}
