using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace App.Tests
{
    /// <summary>A window's private fields and load steps, as the binding tests reach them past its database-reading constructor.</summary>
    internal static class WindowMembers
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Field(object window, string name) => window.GetType().GetField(name, Members).GetValue(window);

        public static void Set(object window, string name, object value) => window.GetType().GetField(name, Members).SetValue(window, value);

        public static void Run(object window, params string[] methods)
        {
            foreach (string method in methods)
                window.GetType().GetMethod(method, Members, null, Type.EmptyTypes, null).Invoke(window, null);
        }

        /// <summary>
        /// Runs a test whose dialogs a timer answers on a thread of its own. An earlier test's form, finalized
        /// off its thread, posts its quit to the thread that holds the toolkit's parking window, and a modal loop
        /// run there would end at once.
        /// </summary>
        public static void OnItsOwnThread(Action test)
        {
            ExceptionDispatchInfo error = null;
            var thread = new Thread(() =>
            {
                try { test(); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            error?.Throw();
        }

        /// <summary>The controls of the container that stand over another of its controls.</summary>
        public static IEnumerable<Control> Overlapping(Control container)
        {
            var parts = container.Controls.Cast<Control>().ToList();
            return parts.Where(part => parts.Any(other => other != part && other.Bounds.IntersectsWith(part.Bounds)));
        }
    }
}
