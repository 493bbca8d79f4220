/*
 * Times calls from a Windows Forms window into two COM components, one from CS_DLLLib and one from
 * CS_EXELib, each reached either through its interop class (early binding) or by name through
 * reflection (late binding). Each of the four button handlers follows the same steps. It times one
 * creation, then a batch of creations scaled to 100,000, then seven passes of calls scaled to one
 * million. Results are appended to textBox1 line by line. TestProcID labels each run in-process or
 * out-of-process, and msgs labels each pass by its index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using CS_DLLLib;
using CS_EXELib;

namespace CSharpCOMClient
{
    /// <summary>
    /// Zusammenfassung für Form1.
    /// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
      /// <summary>
      /// Entry i names switch case i in every handler's pass loop, so the order here must match the
      /// cases 0 to 6, and the count must match the loop bound i1 &lt; 7.
      /// </summary>
      string [] msgs = new string[] {"Empty loop", "NoParam", "IntParam","StrParam", "StrParam2","IntProp", "StrProp" };

      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.TextBox textBox1;
      private System.Windows.Forms.Button bTypeEarly;
      private System.Windows.Forms.Button bNetOutEarly;
      private System.Windows.Forms.Button bNetOutLate;
      private System.Windows.Forms.Button bTypeLate;
      /// <summary>
      /// Erforderliche Designervariable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      public Form1()
      {
         //
         // Erforderlich für die Windows Form-Designerunterstützung
         //
         InitializeComponent();
      }

      /// <summary>
      /// Die verwendeten Ressourcen bereinigen.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // InitializeComponent as shown never assigns components, so the null check keeps disposal
         // from throwing.
         if( disposing )
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Vom Windows Form-Designer generierter Code
      /// <summary>
      /// Erforderliche Methode für die Designerunterstützung. 
      /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
      /// </summary>
      private void InitializeComponent()
      {
         this.label1 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.bTypeEarly = new System.Windows.Forms.Button();
         this.bTypeLate = new System.Windows.Forms.Button();
         this.bNetOutEarly = new System.Windows.Forms.Button();
         this.bNetOutLate = new System.Windows.Forms.Button();
         this.textBox1 = new System.Windows.Forms.TextBox();
         this.SuspendLayout();
         // 
         // label1
         // 
         this.label1.Location = new System.Drawing.Point(16, 24);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(184, 56);
         this.label1.TabIndex = 0;
         this.label1.Text = "Laufzeitvergleiche für Aufrufe minimalistischer Methoden. Bestimmend sollte das M" +
            "arshalling der Parameter sein. ";
         // 
         // label2
         // 
         this.label2.Location = new System.Drawing.Point(16, 88);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(184, 80);
         this.label2.TabIndex = 1;
         this.label2.Text = "Bei später Bindung und out-of-process-Servern wird der Zeitbedarf für 1 Million A" +
            "ufrufe vom Programm hochgerechnet - sonst würde es recht lange dauern";
         // 
         // bTypeEarly
         // 
         this.bTypeEarly.Location = new System.Drawing.Point(16, 224);
         this.bTypeEarly.Name = "bTypeEarly";
         this.bTypeEarly.Size = new System.Drawing.Size(160, 24);
         this.bTypeEarly.TabIndex = 5;
         this.bTypeEarly.Text = "InProcEarly";
         this.bTypeEarly.Click += new System.EventHandler(this.bInProcEarly_Click);
         // 
         // bTypeLate
         // 
         this.bTypeLate.Location = new System.Drawing.Point(16, 320);
         this.bTypeLate.Name = "bTypeLate";
         this.bTypeLate.Size = new System.Drawing.Size(160, 24);
         this.bTypeLate.TabIndex = 6;
         this.bTypeLate.Text = "InProcLate";
         this.bTypeLate.Click += new System.EventHandler(this.bInProcLate_Click);
         // 
         // bNetOutEarly
         // 
         this.bNetOutEarly.Location = new System.Drawing.Point(16, 256);
         this.bNetOutEarly.Name = "bNetOutEarly";
         this.bNetOutEarly.Size = new System.Drawing.Size(160, 24);
         this.bNetOutEarly.TabIndex = 7;
         this.bNetOutEarly.Text = "OutProcEarly";
         this.bNetOutEarly.Click += new System.EventHandler(this.bOutProcEarly_Click);
         // 
         // bNetOutLate
         // 
         this.bNetOutLate.Location = new System.Drawing.Point(16, 352);
         this.bNetOutLate.Name = "bNetOutLate";
         this.bNetOutLate.Size = new System.Drawing.Size(160, 24);
         this.bNetOutLate.TabIndex = 8;
         this.bNetOutLate.Text = "OutProcLate";
         this.bNetOutLate.Click += new System.EventHandler(this.bOutProcLate_Click);
         // 
         // textBox1
         // 
         this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.textBox1.Location = new System.Drawing.Point(192, 16);
         this.textBox1.Multiline = true;
         this.textBox1.Name = "textBox1";
         this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         this.textBox1.Size = new System.Drawing.Size(224, 368);
         this.textBox1.TabIndex = 9;
         this.textBox1.Text = "";
         // 
         // Form1
         // 
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.ClientSize = new System.Drawing.Size(424, 397);
         this.Controls.Add(this.textBox1);
         this.Controls.Add(this.bNetOutLate);
         this.Controls.Add(this.bNetOutEarly);
         this.Controls.Add(this.bTypeLate);
         this.Controls.Add(this.bTypeEarly);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.label1);
         this.Name = "Form1";
         this.Text = "C# calls COM";
         this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// Sets the main thread's COM apartment to single-threaded, which Windows Forms requires;
      /// every COM object below is created and called on this UI thread.
      /// </summary>
      [STAThread]
       static void Main() 
      {
         Application.Run(new Form1());
      }

      /// <summary>
      /// Compares the process id reported by the COM object with this process's id; equal means the
      /// object runs inside this process. The leading line break starts a new line in textBox1.
      /// </summary>
      private string TestProcID(int pid)
      {
         if(pid ==Process.GetCurrentProcess().Id)
            return "\r\nin-process";
         else
            return "\r\n out-of-process";
      }
      private void bInProcEarly_Click(object sender, System.EventArgs e)
      {
         //time measures
         DateTime timeStart;
         TimeSpan timeDiff;
         CS_DLLLib.CoCsDLLClass    coDL;

         textBox1.Text  += "\r\n*** COM, early binding ***";
         //time uses for binding and instantiation
         timeStart = DateTime.Now;
         // This first creation is timed on its own, since it may include loading and binding costs
         // that later creations skip.
         coDL = new CS_DLLLib.CoCsDLLClass();		
         timeDiff = DateTime.Now-timeStart;
         textBox1.Text += TestProcID(coDL.ProcessID);
         textBox1.Text += "\r\nCreate (single): "+timeDiff.TotalMilliseconds.ToString();
         // The handler blocks the UI thread, so Refresh forces each result to show before the next
         // measurement starts.
         textBox1.Refresh();

         timeStart = DateTime.Now;
         // Only 10,000 creations; multiplying by 10 gives the figure labelled 100K, e.g. 42 ms
         // measured prints "420.00".
         for (int i = 0; i < 10000; i++)
            coDL = new CS_DLLLib.CoCsDLLClass();		
         timeDiff = DateTime.Now-timeStart;
         textBox1.Text += "\r\nCreate (100K): "+(10 * timeDiff.TotalMilliseconds).ToString("F");
         textBox1.Refresh();

         int i1,i2;
         // Each pass runs one switch case one million times; case 0 times the bare loop and
         // switch, as a baseline for the other passes.
         for(i1=0; i1 <7;i1++)
         {
            timeStart = DateTime.Now;
            for (i2=0;i2<1000000;i2++)
            {
               switch(i1)
               {
                  case 0: 
                     //empty loop
                     break;
                  case 1: 
                     coDL.NoParam();
                     break;
                  case 2: 
                     coDL.IntParam(4);
                     break;
                  case 3:
                     coDL.StrParam("Some string");
                     break;
                  case 4:
                     coDL.StrParam("Some string with twice as much characters");
                     break;
                  case 5:
                     // The property read is assigned to a local only so the getter call happens;
                     // the value is discarded.
                     int ii = coDL.IntProp;
                     break;
                  case 6:
                     string ss = coDL.StrProp;
                     break;
               }
            }
            timeDiff = DateTime.Now-timeStart;
            // No scaling here, because this pass already ran one million iterations.
            textBox1.Text += "\r\n" + msgs[i1]+": "+timeDiff.TotalMilliseconds.ToString("F");
            textBox1.Refresh();
         }
      }

      private void bInProcLate_Click(object sender, System.EventArgs e)
      {
         //time measures
         DateTime timeStart;
         TimeSpan timeDiff;
         CS_DLLLib.CoCsDLLClass    coDL;
         Type            typ;
         System.AppDomain aDom;

         textBox1.Text  += "\r\n*** COM, late binding ***";
         timeStart = DateTime.Now;
         aDom = System.AppDomain.CurrentDomain;
         // Resolves the type at runtime from the assembly name and type name, then casts to the
         // interop class so that ProcessID can be read directly.
         coDL = (CoCsDLLClass) aDom.CreateInstanceAndUnwrap("Interop.CS_DLLLib","CS_DLLLib.CoCsDLLClass");
         timeDiff = DateTime.Now-timeStart;
         textBox1.Text += TestProcID(coDL.ProcessID);
         textBox1.Text += "\r\nCreate (single): "+timeDiff.TotalMilliseconds.ToString();
         textBox1.Refresh();

         timeStart = DateTime.Now;
         // 100 creations times 1000 gives the 100K figure; the returned handles are discarded.
         for (int i = 0; i < 100; i++)
            aDom.CreateInstance("Interop.CS_DLLLib","CS_DLLLib.CoCsDLLClass");		
         timeDiff = DateTime.Now-timeStart;
         textBox1.Text += "\r\nCreate (100K): "+(1000 * timeDiff.TotalMilliseconds).ToString("F");
         textBox1.Refresh();

         // Reflection metadata for the interop class; InvokeMember below looks up each member by
         // its string name on every call.
         typ = coDL.GetType();

         int i1,i2;
         for(i1=0; i1 <7;i1++)
         {
            timeStart = DateTime.Now;
            // 100,000 iterations; the factor 10 at the report line scales the pass to one million
            // calls.
            for (i2=0;i2<100000;i2++)
            {
               switch(i1)
               {
                  case 0: 
                     //empty loop
                     break;
                  case 1: 
                     // A null argument list calls the method with no parameters; the string lookup
                     // happens inside the timed loop, so its cost is part of the result.
                     typ.InvokeMember("NoParam",System.Reflection.BindingFlags.InvokeMethod,null,coDL,null);
                     break;
                  case 2: 
                     // A new object array is built and the int boxed on every iteration, which is
                     // also part of the measured time.
                     typ.InvokeMember("IntParam",System.Reflection.BindingFlags.InvokeMethod,null,coDL,new Object[]{4});
                     break;
                  case 3:
                     typ.InvokeMember("StrParam",System.Reflection.BindingFlags.InvokeMethod,null,coDL,new Object[]{"Some string"});
                     break;
                  case 4:
                     typ.InvokeMember("StrParam",System.Reflection.BindingFlags.InvokeMethod,null,coDL,new Object[]{"Some string with twice as much characters"});
                     break;
                  case 5:
                     // GetProperty reads the property by name; the returned value is discarded.
                     typ.InvokeMember("IntProp",System.Reflection.BindingFlags.GetProperty,null,coDL,null);
                     break;
                  case 6:
                     typ.InvokeMember("StrProp",System.Reflection.BindingFlags.GetProperty,null,coDL,null);
                     break;
               }
            }
            timeDiff = DateTime.Now-timeStart;
            textBox1.Text += "\r\n" + msgs[i1]+": "+(10 * timeDiff.TotalMilliseconds).ToString("F") ;
            textBox1.Refresh();}
      }


      private void bOutProcEarly_Click(object sender, System.EventArgs e)
      {
         //time measures
         DateTime timeStart;
         TimeSpan timeDiff;
         CS_EXELib.CsExeClass      coEX;

         textBox1.Text  += "\r\n*** COM, early binding ***";
         //time uses for binding and instantiation
         timeStart = DateTime.Now;
         // Same steps as the in-process early-binding handler, but with the CS_EXELib class;
         // TestProcID then reports which process serves it.
         coEX = new CS_EXELib.CsExeClass();

         timeDiff = DateTime.Now-timeStart;
         textBox1.Text += TestProcID(coEX.ProcessID);
         textBox1.Text += "\r\nCreate (single): "+timeDiff.TotalMilliseconds.ToString();
         textBox1.Refresh();

         timeStart = DateTime.Now;
         // 100 creations times 1000 gives the 100K figure, e.g. 3 ms prints "3000.00".
         for (int i = 0; i < 100; i++)
            coEX = new CS_EXELib.CsExeClass();		
         timeDiff = DateTime.Now-timeStart;
         textBox1.Text += "\r\nCreate (100K): "+(1000 * timeDiff.TotalMilliseconds).ToString("F");
         textBox1.Refresh();

         int i1,i2;
         for(i1=0; i1 <7;i1++)
         {
            timeStart = DateTime.Now;
            // 10,000 iterations; the factor 100 at the report line scales the pass to one million
            // calls.
            for (i2=0;i2<10000;i2++)
            {
               switch(i1)
               {
                  case 0: 
                     //empty loop
                     break;
                  case 1: 
                     coEX.NoParam();
                     break;
                  case 2: 
                     coEX.IntParam(4);
                     break;
                  case 3:
                     coEX.StrParam("Some string");
                     break;
                  case 4:
                     coEX.StrParam("Some string with twice as much characters");
                     break;
                  case 5:
                     int ii = coEX.IntProp;
                     break;
                  case 6:
                     string ss = coEX.StrProp;
                     break;
               }
            }
            timeDiff = DateTime.Now-timeStart;
            textBox1.Text += "\r\n" + msgs[i1]+": "+(100 * timeDiff.TotalMilliseconds).ToString("F") ;
            textBox1.Refresh();
         }
      }

      private void bOutProcLate_Click(object sender, System.EventArgs e)
      {
         //time measures
         DateTime timeStart;
         TimeSpan timeDiff;
         CS_EXELib.CsExeClass      coEX;
         Type            typ;
         System.AppDomain aDom;

         textBox1.Text  += "\r\n*** COM, late binding ***";
         timeStart = DateTime.Now;
         aDom = System.AppDomain.CurrentDomain;
         // Late creation by assembly and type name, cast to the interop class so that ProcessID is
         // reachable for the process check.
         coEX = (CsExeClass) aDom.CreateInstanceAndUnwrap("Interop.CS_EXELib","CS_EXELib.CsExeClass");
         timeDiff = DateTime.Now-timeStart;
         textBox1.Text += TestProcID(coEX.ProcessID);
         textBox1.Text += "\r\nCreate (single): "+timeDiff.TotalMilliseconds.ToString();
         textBox1.Refresh();

         timeStart = DateTime.Now;
         // 100 creations times 1000 gives the 100K figure.
         for (int i = 0; i < 100; i++)
            aDom.CreateInstanceAndUnwrap ("Interop.CS_EXELib","CS_EXELib.CsExeClass");		
         timeDiff = DateTime.Now-timeStart;
         textBox1.Text += "\r\nCreate (100K): "+(1000 * timeDiff.TotalMilliseconds).ToString("F");
         textBox1.Refresh();

         // Member lookup for the passes below goes by name through this Type on every call.
         typ = coEX.GetType();
       
         int i1,i2;
         for(i1=0; i1 <7;i1++)
         {
            timeStart = DateTime.Now;
            // Only 1000 iterations, the fewest of the four handlers; the factor 1000 at the report
            // line scales to one million, e.g. 7.5 ms prints "7500.00".
            for (i2=0;i2<1000;i2++)
            {
               switch(i1)
               {
                  case 0: 
                     //empty loop
                     break;
                  case 1: 
                     typ.InvokeMember("NoParam",System.Reflection.BindingFlags.InvokeMethod,null,coEX,null);
                     break;
                  case 2: 
                     // The argument array is rebuilt on each call, so allocation and boxing are
                     // part of the measured time.
                     typ.InvokeMember("IntParam",System.Reflection.BindingFlags.InvokeMethod,null,coEX,new Object[]{4});
                     break;
                  case 3:
                     typ.InvokeMember("StrParam",System.Reflection.BindingFlags.InvokeMethod,null,coEX,new Object[]{"Some string"});
                     break;
                  case 4:
                     typ.InvokeMember("StrParam",System.Reflection.BindingFlags.InvokeMethod,null,coEX,new Object[]{"Some string with twice as much characters"});
                     break;
                  case 5:
                     typ.InvokeMember("IntProp",System.Reflection.BindingFlags.GetProperty,null,coEX,null);
                     break;
                  case 6:
                     typ.InvokeMember("StrProp",System.Reflection.BindingFlags.GetProperty,null,coEX,null);
                     break;
               }
            }
            timeDiff = DateTime.Now-timeStart;
            // The measured time is multiplied by 1000, so any timer resolution error in the
            // 1000-call pass grows by the same factor.
            textBox1.Text += "\r\n" + msgs[i1]+": "+(1000 * timeDiff.TotalMilliseconds).ToString("F");
            textBox1.Refresh();}
      }
   }
}
