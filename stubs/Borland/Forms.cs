// Stand-in for the Borland VCL for .NET runtime (see README): forms, made from their form files,
// and the application that creates and runs them, on Windows Forms.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Borland.Delphi.System;

namespace Borland.Vcl.Forms
{
   public enum __n5282dcb73b7e25acd120ba7d { fmNormal = 0 }

   public class TForm : Form
   {
      /// <summary>The metaclass of TForm.</summary>
      public class __n5b1e0a34e8ae09a62a0eb5a3 : __na21253d601aa31a4612b438b
      {
         public static readonly __n5b1e0a34e8ae09a62a0eb5a3 __nb235c1e93c71e7796b98d39c = new __n5b1e0a34e8ae09a62a0eb5a3();

         public virtual object __n44d8890f883820620ec58307(Component AOwner)
         {
            return new TForm(AOwner);
         }

         public virtual object __n031d950c2947446590b0e203(Component AOwner, int Dummy, __n5282dcb73b7e25acd120ba7d c)
         {
            return new TForm(AOwner, Dummy, c);
         }
      }

      /// <summary>Makes the form from the form file of its class, the text form embedded in the
      /// class's assembly as "ClassName.nfm": each child object becomes a control of the class
      /// named, stored in the form's field of its name; properties are set and events joined to
      /// the form's methods by name.</summary>
      public TForm(Component AOwner)
      {
         Control current = this;
         using (var reader = new StreamReader(GetType().Assembly.GetManifestResourceStream(GetType().Name + ".nfm")))
            for (string line; (line = reader.ReadLine()) != null; )
            {
               line = line.Trim();
               Match match = Regex.Match(line, @"^object (\w+): (\w+)$");
               // The form's own object comes first and gives the form its name; the others are its
               // controls.
               if (match.Success && Name != "")
               {
                  Type type = typeof(TForm).Assembly.GetExportedTypes().First(t => t.Name == match.Groups[2].Value);
                  current = (Control)Activator.CreateInstance(type);
                  Controls.Add(current);
                  GetType().GetField(match.Groups[1].Value).SetValue(this, current);
               }
               if (match.Success)
                  current.Name = match.Groups[1].Value;
               else if (line == "end")
                  current = this;
               else if ((match = Regex.Match(line, @"^(\w+) = (.+)$")).Success)
                  SetProperty(current, match.Groups[1].Value, match.Groups[2].Value);
            }
      }

      /// <summary>Makes an empty form.</summary>
      public TForm(Component AOwner, int Dummy, __n5282dcb73b7e25acd120ba7d c)
      {
      }

      public string Caption
      {
         get { return Text; }
         set { Text = value; }
      }

      /// <summary>Sets a field or property from a form file's value: a quoted string, an enum's
      /// name, the name of one of this form's methods for an event, else an integer.</summary>
      void SetProperty(Control target, string name, string text)
      {
         MemberInfo member = null;
         for (Type t = target.GetType(); member == null; t = t.BaseType)
            member = t.GetMember(name, MemberTypes.Field | MemberTypes.Property, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).FirstOrDefault();
         var field = member as FieldInfo;
         var property = member as PropertyInfo;
         Type type = field != null ? field.FieldType : property.PropertyType;
         object value;
         if (text.StartsWith("'"))
            value = text.Substring(1, text.Length - 2).Replace("''", "'");
         else if (type.IsEnum)
            value = Enum.Parse(type, text);
         else if (typeof(Delegate).IsAssignableFrom(type))
            value = Delegate.CreateDelegate(type, this, text);
         else
            value = int.Parse(text);
         if (field != null)
            field.SetValue(target, value);
         else
            property.SetValue(target, value, null);
      }
   }

   /// <summary>The application: creates the forms, as their owner, and runs the main form.</summary>
   public class TApplication : Component
   {
      TForm mainForm;

      /// <summary>Nothing is left to initialise here.</summary>
      public void Initialize()
      {
      }

      /// <summary>Creates a form through its metaclass, with the application as owner; the first
      /// form created becomes the main form.</summary>
      public void CreateForm(__na21253d601aa31a4612b438b InstanceClass, ref object Reference)
      {
         Reference = ((TForm.__n5b1e0a34e8ae09a62a0eb5a3)InstanceClass).__n44d8890f883820620ec58307(this);
         if (mainForm == null)
            mainForm = (TForm)Reference;
      }

      public void Run()
      {
         System.Windows.Forms.Application.Run(mainForm);
      }
   }

   public class Unit
   {
      public static readonly TApplication Application = new TApplication();
   }
}
