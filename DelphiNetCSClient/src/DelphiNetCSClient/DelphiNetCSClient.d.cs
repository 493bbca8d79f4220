/*
 * Defines the metaclass through which the VCL creates TForm1. One shared instance, b, records
 * TForm1's type handle and its parent metaclass. Its overrides construct TForm1 through the
 * matching constructor.
 */
#pragma warning disable 1591

namespace DelphiNetCSClient {
    
    
    /// <summary>
    /// Delphi class implementation
    /// </summary>
    public partial class TForm1 {
        
        /// <summary>
        /// The meta class of TForm1
        /// </summary>
        [global::System.CLSCompliantAttribute(false)]
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class MetaTForm1 : Borland.Vcl.Forms.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            
            public static MetaTForm1 b;
            
            static MetaTForm1() {
                b = new MetaTForm1();
                // Creating b first and then running TForm1's class constructor means Unit's class
                // constructor, and with it Msgs, is initialized as soon as the metaclass is
                // touched.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForm1).TypeHandle);
            }
            
            public MetaTForm1() {
                FInstanceTypeHandle = typeof(TForm1).TypeHandle;
                FClassParent = Borland.Vcl.Forms.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Override taking only the owner; it returns a new TForm1 from the single-argument
            /// constructor.
            /// </summary>
            public override object __n44d8890f883820620ec58307(global::System.ComponentModel.Component AOwner) {
                return new TForm1(AOwner);
            }
            
            /// <summary>
            /// Override with the extra Dummy and mode arguments, which pass unchanged to the
            /// three-argument constructor; their defaults are 0 and fmNormal.
            /// </summary>
            public override object __n031d950c2947446590b0e203(global::System.ComponentModel.Component AOwner, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(Borland.Vcl.Forms.__n5282dcb73b7e25acd120ba7d.fmNormal)] Borland.Vcl.Forms.__n5282dcb73b7e25acd120ba7d c) {
                return new TForm1(AOwner, Dummy, c);
            }
        }
    }
}

#pragma warning restore 1591
