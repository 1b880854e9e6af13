using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace WinContactConveter.Tests
{
    /// <summary>
    /// Drives the program's windows as a person would: a timer, running in the modal loops that the
    /// program's own calls start, takes each step in turn once its window is open.
    /// </summary>
    public static class Driver
    {
        /// <summary>
        /// Private members are included because the tests reach the windows' own fields and
        /// handlers by name.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Each tick takes at most one step, in order. A step that returns false is tried again on
        /// the next tick. The call may sit in a modal loop, and that loop still runs the timer.
        /// </summary>
        public static void Driving(Action call, params Func<bool>[] steps)
        {
            int next = 0;
            string open = "";
            DateTime deadline = DateTime.Now.AddSeconds(30);
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // The deadline is looked at only on a tick that took no step.
                    if (next < steps.Length && steps[next]())
                    {
                        next++;
                    }
                    else if (DateTime.Now > deadline)
                    {
                        timer.Stop();
                        // The open windows are listed before the modal ones are closed, so the
                        // failure message shows what was waiting. Closing them lets the blocked
                        // call return.
                        open = string.Join(", ", OpenForms().Select(f => f.GetType().Name + " '" + f.Text + "'"));
                        OpenForms().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                    }
                };
                timer.Start();
                call();
                // Where the call returned without a modal loop, messages are pumped here until the
                // steps are done or the deadline passes.
                while (next < steps.Length && DateTime.Now < deadline)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
            Assert.That(next, Is.EqualTo(steps.Length), "steps taken; open at the deadline: " + open);
        }

        /// <summary>Clicks the button of that text in the open window of that type, once this tick is over.</summary>
        public static Func<bool> Press(string window, string button)
        {
            return () =>
            {
                // "&" marks a mnemonic in button text, so "&OK" matches "OK".
                Button found = Window(window) == null ? null : Controls(Window(window)).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == button);
                // The click is posted rather than made here. A click that opens a modal window
                // would otherwise run that window's loop inside this tick, and the later steps
                // would wait behind it.
                found?.BeginInvoke(new MethodInvoker(found.PerformClick));
                return found != null;
            };
        }

        /// <summary>
        /// Answers the open message box, once it says what is expected, and again each second until it
        /// has closed: a click posted to a box that another thread shows can be lost.
        /// </summary>
        public static Func<bool> Answer(string message, string button)
        {
            // MinValue means no click yet. The step succeeds only once a box it has clicked is
            // gone, or no longer shows the message.
            DateTime pressed = DateTime.MinValue;
            return () =>
            {
                Form box = Window("MessageBoxForm");
                if (box == null || !Field<string>(box, "msgbox_text").Contains(message))
                {
                    return pressed != DateTime.MinValue;
                }
                if (DateTime.Now > pressed.AddSeconds(1) && Press("MessageBoxForm", button)())
                {
                    pressed = DateTime.Now;
                }
                return false;
            };
        }

        /// <summary>Picks the folder in the open folder browser and clicks OK.</summary>
        public static Func<bool> PickFolder(string folder)
        {
            return () =>
            {
                Form form = Window("DialogForm");
                if (form == null)
                {
                    return false;
                }
                // The path is set on the object the dialog form belongs to, in place of choosing
                // it in the tree.
                SetField(Field<object>(form, "owner"), "selectedPath", folder);
                return Press("DialogForm", "OK")();
            };
        }

        /// <summary>Does something with the open window of that type, such as reading it.</summary>
        public static Func<bool> On(string window, Action<Form> act)
        {
            return () =>
            {
                Form form = Window(window);
                if (form != null)
                {
                    act(form);
                }
                return form != null;
            };
        }

        public static Form Window(string type)
        {
            // The last match is the most recently opened window, so a second window of the same
            // type wins over the first.
            return OpenForms().LastOrDefault(f => f.GetType().Name == type && f.Visible);
        }

        public static IEnumerable<Control> Controls(Control parent)
        {
            // Depth-first, each control before its children.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        public static T Field<T>(object owner, string name)
        {
            // GetField does not return a base class's private fields, so each base type is
            // searched in turn.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Members);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void SetField(object owner, string name, object value)
        {
            // Unlike Field, this looks only on the object's own type.
            owner.GetType().GetField(name, Members).SetValue(owner, value);
        }

        /// <summary>Calls an event handler of the window, as its control does.</summary>
        public static void Click(object window, string handler)
        {
            // Sender and event arguments are both null, so only handlers that ignore them can be
            // driven this way.
            window.GetType().GetMethod(handler, Members).Invoke(window, new object[] { null, null });
        }

        /// <summary>The web page that the program hands to the browser (xdg-open, through $BROWSER).</summary>
        public static string OpenedPage(Action call)
        {
            string folder = Folder();
            string script = Path.Combine(folder, "browser");
            string opened = Path.Combine(folder, "opened");
            // The script writes to a .part file and then renames it, so Taken never reads a
            // half-written page.
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" > \"" + opened + ".part\" && mv \"" + opened + ".part\" \"" + opened + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            Environment.SetEnvironmentVariable("BROWSER", script);
            try
            {
                System.Diagnostics.Process.Start("http://localhost/");
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                Assert.Ignore("This Mono does not hand web pages to xdg-open: " + e.Message);
            }
            Assert.That(Taken(opened), Is.EqualTo("http://localhost/"), "the browser stand-in works");
            call();
            return Taken(opened);
        }

        /// <summary>The text of the file, once it is written, and the file taken away; null after 10 s.</summary>
        private static string Taken(string file)
        {
            // 200 tries × 50 ms gives the 10 s.
            for (int i = 0; i < 200 && !File.Exists(file); i++)
            {
                Thread.Sleep(50);
            }
            if (!File.Exists(file))
            {
                return null;
            }
            string text = File.ReadAllText(file).Trim();
            // The file is deleted so that the next page opened through the same script is not
            // mistaken for this one.
            File.Delete(file);
            return text;
        }

        public static string Folder()
        {
            // A GUID makes every call's folder new. Nothing here removes it.
            string folder = Path.Combine(Path.GetTempPath(), "WinContactConveter.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static List<Form> OpenForms()
        {
            return Application.OpenForms.Cast<Form>().ToList();
        }
    }
}
