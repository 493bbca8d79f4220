/*
 * Times COM calls from a VCL form. Each button handler creates a COM object, reports whether it
 * runs in this process and times repeated creation. It then times seven loops that each make one
 * method or property call many times, writing each elapsed time in milliseconds to Memo1. Loop
 * index M selects both the call in the switch and its label from Unit.Msgs, so the seven cases and
 * the seven labels must stay in the same order. Unit's class constructor fills Msgs and runs the
 * VCL unit initializers before the form is used.
 */
using Borland.Vcl;
using Borland.Vcl.StdCtrls;
using CS_DLLLib;
using CS_EXELib;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DelphiNetCSClient
{
	public partial class TForm1 : Borland.Vcl.Forms.TForm
	{
		public Borland.Vcl.StdCtrls.TButton bInProcEarly;
		public Borland.Vcl.StdCtrls.TButton bOutProcEarly;
		public Borland.Vcl.StdCtrls.TMemo Memo1;
		public Borland.Vcl.StdCtrls.TLabel Label1;

		/// <summary>
		/// Times the object reached through CoCsDLLClass at full counts: 100,000 creations, then
		/// 1,000,000 calls per loop.
		/// </summary>
		public void bInProcEarlyClick(object Sender)
		{
			Memo1.Lines.Add("*** Delphi.NET - early binding ***");

			DateTime time;
			CoCsDLLClass csDLL;
			int Count;

			time = System.DateTime.Now;
			csDLL = new CoCsDLLClass();
			// Each timing is the difference of two DateTime.Now readings, so its resolution is
			// that of the system clock; %.2f prints the milliseconds with two decimals.
			Memo1.Lines.Add(Borland.Vcl.SysUtils.Unit.Format("Create (single): %.2f", new object[] { (System.DateTime.Now - time).TotalMilliseconds }));

			// Equal process IDs mean the object lives in this process.
			if (Borland.Vcl.Windows.Unit.GetCurrentProcessId() == csDLL.ProcessID)
				Memo1.Lines.Add("in-process");
			else
				Memo1.Lines.Add("out-of-process");
			int M;

			time = System.DateTime.Now;
			Count = 100000;
			do
			{
				csDLL = new CoCsDLLClass();
				Count = (Count - 1);
			}
			while (Count != 0);
			Memo1.Lines.Add(Borland.Vcl.SysUtils.Unit.Format("Create (100K): %.2f", new object[] { (System.DateTime.Now - time).TotalMilliseconds }));
			// M runs from 0 to 6; with M = 0 no case matches, so that pass times only the loop
			// itself as a baseline for the others.
			for (M = 0;M <= 6;M = (M + 1))
			{
				time = System.DateTime.Now;
				Count = 1000000;
				do
				{
					switch (M)
					{
						case 1:
							csDLL.NoParam();
							break;
						case 2:
							csDLL.IntParam(4);
							break;
						case 3:
							csDLL.StrParam("Some string");
							break;
						case 4:
							csDLL.StrParam("Some String with twice as many characters");
							break;
						case 5:
							int I;

							I = csDLL.IntProp;
							break;
						case 6:
							bool B;

							// The comparison result is discarded; the pass times the read of
							// StrProp.
							B = csDLL.StrProp == "";
							break;
					}
					Count = (Count - 1);
				}
				while (Count != 0);
				Memo1.Lines.Add(Borland.Vcl.SysUtils.Unit.Format(Unit.Msgs[M] + ": %.2f", new object[] { (System.DateTime.Now - time).TotalMilliseconds }));
			}
		}

		/// <summary>
		/// Runs the same tests against CsExeClass with counts cut by 100, that is 1,000 creations
		/// and 10,000 calls, and multiplies each time by 100 so the figures line up with the
		/// in-process labels.
		/// </summary>
		public void bOutProcEarlyClick(object Sender)
		{
			DateTime time;
			CsExeClass csExe;
			int Count;

			Memo1.Lines.Add("*** Delphi.NET - early binding ***");

			time = System.DateTime.Now;
			csExe = new CsExeClass();
			Memo1.Lines.Add(Borland.Vcl.SysUtils.Unit.Format("Create (single): %.2f", new object[] { (System.DateTime.Now - time).TotalMilliseconds }));

			if (Borland.Vcl.Windows.Unit.GetCurrentProcessId() == csExe.ProcessID)
				Memo1.Lines.Add("in-process");
			else
				Memo1.Lines.Add("out-of-process");
			int M;

			time = System.DateTime.Now;
			Count = 1000;
			do
			{
				csExe = new CsExeClass();
				Count = (Count - 1);
			}
			while (Count != 0);
			// Example: 1,000 creations taking 50 ms are reported as 5000.00, an estimate for
			// 100,000.
			Memo1.Lines.Add(Borland.Vcl.SysUtils.Unit.Format("Create (100K): %.2f", new object[] { 100 * (System.DateTime.Now - time).TotalMilliseconds }));
			for (M = 0;M <= 6;M = (M + 1))
			{
				time = System.DateTime.Now;
				Count = 10000;
				do
				{
					switch (M)
					{
						case 1:
							csExe.NoParam();
							break;
						case 2:
							csExe.IntParam(4);
							break;
						case 3:
							csExe.StrParam("Some string");
							break;
						case 4:
							csExe.StrParam("Some String with twice as much characters");
							break;
						case 5:
							int I;

							I = csExe.IntProp;
							break;
						case 6:
							bool B;

							B = csExe.StrProp == "";
							break;
					}
					Count = (Count - 1);
				}
				while (Count != 0);
				Memo1.Lines.Add(Borland.Vcl.SysUtils.Unit.Format(Unit.Msgs[M] + ": %.2f", new object[] { 100 * (System.DateTime.Now - time).TotalMilliseconds }));
			}
		}

		/// <summary>
		/// Running Unit's class constructor here fills Msgs before any handler indexes it.
		/// </summary>
		static TForm1()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
		public TForm1(System.ComponentModel.Component AOwner) : 
				base(AOwner)
		{
		}

		public TForm1(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [In] [System.Runtime.InteropServices.DefaultParameterValueAttribute(Borland.Vcl.Forms.__n5282dcb73b7e25acd120ba7d.fmNormal)] Borland.Vcl.Forms.__n5282dcb73b7e25acd120ba7d c) : 
				base(AOwner, Dummy, c)
		{
		}
	}

	public class Unit
	{

		/// <summary>
		/// Holds the main form; the launcher passes it to CreateForm and stores the created form
		/// back here.
		/// </summary>
		public static TForm1 Form1;

		/// <summary>
		/// Seven labels indexed by the loop variable M; index 0 names the baseline pass.
		/// </summary>
		internal static readonly string[] Msgs;

		static Unit()
		{
			Msgs = new string[7];
			Msgs[0] = "Empty loop";
			Msgs[1] = "NoParam";
			Msgs[2] = "IntParam";
			Msgs[3] = "StrParam";
			Msgs[4] = "StrParam2";
			Msgs[5] = "IntProp";
			Msgs[6] = "StrProp";
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ComObj.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Variants.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
			// Called last, after the unit initializers; its body is empty.
			DelphiNetCSClient();
		}
		public static void DelphiNetCSClient()
		{
		}
	}
}
