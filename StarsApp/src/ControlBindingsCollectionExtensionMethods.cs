/*
 * Pushes every binding in a control's collection in one direction at once: ReadAllValues copies
 * data-source values into the bound control properties, and WriteAllValues copies the control
 * values back to the data source.
 */
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public static class ControlBindingsCollectionExtensionMethods
    {
        public static void ReadAllValues(this ControlBindingsCollection bindings)
        {
            foreach (Binding binding in bindings)
                binding.ReadValue();
        }

        public static void WriteAllValues(this ControlBindingsCollection bindings)
        {
            foreach (Binding binding in bindings)
                binding.WriteValue();
        }
    }
}
