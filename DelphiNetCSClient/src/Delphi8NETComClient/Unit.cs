/*
 * Starts the VCL application. The static constructor forces the runtime, SysUtils, Forms and form
 * units to initialize first. Main then initializes Application, creates the main form and runs the
 * message loop.
 */
using Borland.Vcl;
using DelphiNetCSClient;

namespace Delphi8NETComClient
{
	public class Unit
	{

		static Unit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelphiNetCSClient.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
		}
		[System.STAThreadAttribute()]
		public static void Delphi8NETComClient()
		{
			Borland.Vcl.Forms.Unit.Application.Initialize();
			// CreateForm takes the form by reference, so the current Form1 goes in and the created
			// instance, cast back to TForm1, is stored in Form1.
			object form = DelphiNetCSClient.Unit.Form1;
			Borland.Vcl.Forms.Unit.Application.CreateForm(DelphiNetCSClient.TForm1.MetaTForm1.b, ref form);
			DelphiNetCSClient.Unit.Form1 = form as DelphiNetCSClient.TForm1;
			Borland.Vcl.Forms.Unit.Application.Run();
		}

		[System.STAThreadAttribute()]
		static void Main()
		{
			Delphi8NETComClient();
		}
	}
}
