using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using SelnoVel.Stars;
using SelnoVel.Stars.Forms;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// The designer code of the largest windows: InitializeComponent, as each window's constructor runs it first,
    /// creates every control the window declares and leaves to it, places it in the window, and wires each handler
    /// named after a control to that control's event. The rest of each constructor reads the database, so the
    /// main form and the configuration stand as the program has them before the configuration is loaded.
    /// The course details window cannot run it under Mono (see the README).
    /// </summary>
    public class DesignerTests
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        [Theory]
        [InlineData("SelnoVel.Stars.Forms.OfferDetailsWindow")]
        [InlineData("SelnoVel.Stars.Forms.SystemConfigurationWindow")]
        [InlineData("SelnoVel.Stars.Forms.Wizards.LanguageEnrolChangeWizard")]
        [InlineData("SelnoVel.Stars.Forms.Wizards.ModuleEnrolChangeWizard")]
        [InlineData("SelnoVel.Stars.Forms.StudentDetailsWindow")]
        public void InitializeComponentCreatesPlacesAndWiresEveryDeclaredControl(string typeName)
        {
            Globals.Configuration = new StarsConfiguration();
            using (new StarsForm(false, true))
            {
            Type type = typeof(StartupScreen).Assembly.GetType(typeName, true);
            var window = (Form)FormatterServices.GetUninitializedObject(type);
            type.BaseType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(window, null);
            MethodInfo initializeComponent = type.GetMethod("InitializeComponent", Members);
            initializeComponent.Invoke(window, null);

            // What the window's other code (its lambdas' closure classes too) assigns or attaches itself is not the designer's to create or wire.
            MethodBase[] otherCode = type.GetMethods(Members).Concat(type.GetNestedTypes(BindingFlags.NonPublic).SelectMany(t => t.GetMethods(Members)))
                .Cast<MethodBase>().Concat(type.GetConstructors(Members))
                .Where(m => m != initializeComponent && m.GetMethodBody() != null).ToArray();
            bool UsedElsewhere(MemberInfo member, byte opcode, bool twoByteOpcode) => otherCode.Any(m => Uses(m, member.MetadataToken, opcode, twoByteOpcode));

            var problems = new List<string>();
            var fields = type.GetFields(Members).Where(f => !f.IsStatic && typeof(IComponent).IsAssignableFrom(f.FieldType)).ToDictionary(f => f.Name);
            foreach (FieldInfo field in fields.Values.Where(f => !UsedElsewhere(f, 0x7D, false)))
            {
                object value = field.GetValue(window);
                if (value == null)
                    problems.Add(field.Name + " is not created");
                else if (value is Control control && !(value is ToolStripDropDown) && !(value is Form) && control.Parent == null)
                    problems.Add(field.Name + " is not placed");
                else if (value is ToolStripItem item && item.Owner == null && item.OwnerItem == null)
                    problems.Add(field.Name + " is in no tool strip or menu");
                else if (value is DataGridViewColumn column && column.DataGridView == null)
                    problems.Add(field.Name + " is in no grid");
            }

            foreach (MethodInfo handler in type.GetMethods(Members).Where(IsHandler))
            {
                int split = handler.Name.LastIndexOf('_');
                if (split < 1 || UsedElsewhere(handler, 0x06, true))
                    continue;
                string owner = handler.Name.Substring(0, split), eventName = handler.Name.Substring(split + 1);
                object source = owner == type.Name ? window : fields.TryGetValue(owner, out FieldInfo field) ? field.GetValue(window) : null;
                if (source == null || source.GetType().GetEvent(eventName) == null)
                    continue;
                if (!Delegates(source).Any(d => d.GetInvocationList().Any(h => h.Method == handler && h.Target == window)))
                    problems.Add(handler.Name + " is not wired");
            }

            Assert.True(problems.Count == 0, string.Join(Environment.NewLine, problems));
            }
        }

        [Theory]
        [InlineData("SelnoVel.Stars.Forms.Wizards.LanguageEnrolChangeWizard")]
        [InlineData("SelnoVel.Stars.Forms.Wizards.ModuleEnrolChangeWizard")]
        public void TheEnrolChangeWizardsTitleAndConfirmRowsReadClearly(string typeName)
        {
            Globals.Configuration = new StarsConfiguration();
            using (new StarsForm(false, true))
            {
            Type type = typeof(StartupScreen).Assembly.GetType(typeName, true);
            var wizard = (Form)FormatterServices.GetUninitializedObject(type);
            type.BaseType.GetConstructor(Type.EmptyTypes).Invoke(wizard, null);
            type.GetMethod("InitializeComponent", Members).Invoke(wizard, null);
            var confirm = (Control)type.GetField("PageConfirm", Members).GetValue(wizard);
            foreach (Control page in confirm.Parent.Controls)
                page.Visible = page == confirm;
            wizard.Show();

            // The window reads as the wizard's welcome names it; on the confirm page no row stands over the next.
            Assert.Equal("Extensions and Changes Wizard", wizard.Text);
            Assert.Empty(WindowMembers.Overlapping(confirm));
            wizard.Close();
            }
        }

        private static bool IsHandler(MethodInfo method)
        {
            ParameterInfo[] parameters = method.GetParameters();
            return !method.IsStatic && parameters.Length == 2 && parameters[0].ParameterType == typeof(object) && typeof(EventArgs).IsAssignableFrom(parameters[1].ParameterType);
        }

        /// <summary>Whether the method's IL holds the opcode with the member's token (stfld for a field, ldftn for a handler).</summary>
        private static bool Uses(MethodBase method, int token, byte opcode, bool twoByteOpcode)
        {
            byte[] il = method.GetMethodBody().GetILAsByteArray();
            int start = twoByteOpcode ? 2 : 1;
            for (int i = 0; i + start + 4 <= il.Length; i++)
                if ((twoByteOpcode ? il[i] == 0xFE && il[i + 1] == opcode : il[i] == opcode) && BitConverter.ToInt32(il, i + start) == token)
                    return true;
            return false;
        }

        /// <summary>Every delegate attached to the component: its event list, keyed by the static fields of its classes, and its delegate fields.</summary>
        private static IEnumerable<Delegate> Delegates(object source)
        {
            var events = typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic);
            var list = source is Component ? (EventHandlerList)events.GetValue(source) : null;
            for (Type t = source.GetType(); t != null; t = t.BaseType)
                foreach (FieldInfo field in t.GetFields(Members))
                {
                    if (field.IsStatic && list != null && field.FieldType == typeof(object) && field.GetValue(null) is object key && list[key] is Delegate listed)
                        yield return listed;
                    else if (!field.IsStatic && typeof(Delegate).IsAssignableFrom(field.FieldType) && field.GetValue(source) is Delegate held)
                        yield return held;
                }
        }
    }
}
