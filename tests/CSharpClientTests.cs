/*
 * Tests the C# client's window: each test builds a Form1, shows it, clicks one button by name and
 * checks the benchmark block left in textBox1. The class fixture runs the out-of-process server
 * program around these tests.
 */
using System.Windows.Forms;
using CSharpCOMClient;
using Xunit;

namespace Tests
{
   public class CSharpClientTests : IClassFixture<ServerFixture>
   {
      static string Click(string button)
      {
         using (var form = new Form1())
         {
            // The form is shown first, since PerformClick raises Click only when the button can be
            // selected.
            form.Show();
            ((Button)form.Controls[button]).PerformClick();
            return form.Controls["textBox1"].Text;
         }
      }

      [Fact]
      public void StartsWithItsWindow()
      {
         using (var form = new Form1())
         {
            form.Show();
            Assert.Equal("C# calls COM", form.Text);
            Assert.True(form.Controls["bTypeEarly"].Visible);
         }
      }

      [Fact]
      public void InProcEarly()
      {
         ServerFixture.AssertBlock(Click("bTypeEarly"), "*** COM, early binding ***", "in-process");
      }

      [Fact]
      public void InProcLate()
      {
         ServerFixture.AssertBlock(Click("bTypeLate"), "*** COM, late binding ***", "in-process");
      }

      [Fact]
      public void OutProcEarly()
      {
         // Here the expected out-of-process line starts with a space, and AssertBlock matches
         // whole lines.
         ServerFixture.AssertBlock(Click("bNetOutEarly"), "*** COM, early binding ***", " out-of-process");
      }

      [Fact]
      public void OutProcLate()
      {
         ServerFixture.AssertBlock(Click("bNetOutLate"), "*** COM, late binding ***", " out-of-process");
      }
   }
}
