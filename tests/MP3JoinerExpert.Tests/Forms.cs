using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace MP3JoinerExpert.Tests
{
    /// <summary>
    /// Reaching a form's controls and handlers as a user's clicks would, and answering the
    /// dialogs it opens.
    /// </summary>
    static class Forms
    {
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Calls a method with no arguments, or an event handler with (null, null).
        /// </summary>
        public static object Call(object owner, string name)
        {
            MethodInfo m = owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return m.Invoke(owner, m.GetParameters().Length == 0 ? null : new object[] { null, null });
        }

        /// <summary>
        /// Runs act on the next form of type T that shows, a modal dialog included; stopping the
        /// timer returned gives up waiting.
        /// </summary>
        public static Timer WhenShown<T>(Action<T> act) where T : Form
        {
            List<Form> before = new List<Form>();
            foreach (Form f in Application.OpenForms)
            {
                before.Add(f);
            }
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T && f.Visible && !before.Contains(f))
                    {
                        t.Stop();
                        act((T)f);
                        return;
                    }
                }
            };
            t.Start();
            return t;
        }
    }
}
