/*
 * Gives the ConfigMain tests a registry of their own that each test empties and can seed with a
 * sample configuration. It also provides a timer-driven responder for the modal boxes a click
 * opens, and reflection access to the form's private controls and console output. Parallel runs
 * are off for the assembly, since all tests share the one registry path, the environment
 * variables, the static Constants flags and Console.Out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartSuite.Tests
{
    // Keeps every test off the machine's own Mono registry and starts each from a clean store.
    static class Store
    {
        /// <summary>
        /// This runs before Store's first use, the Clean call in each test's constructor, so the
        /// registry is redirected to a folder under the temp path before Clean touches Registry.
        /// </summary>
        static Store()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "smartsuite-tests-registry"));
        }

        public static void Clean()
        {
            // With false a missing key is no error, so Clean works on a fresh store too.
            Registry.LocalMachine.DeleteSubKeyTree("CONTROLPANEL", false);
            Registry.LocalMachine.DeleteSubKeyTree("init", false);
            Environment.SetEnvironmentVariable("SMARTSUITE_IMSI", null);
            Environment.SetEnvironmentVariable("SMARTSUITE_CONTACTS", null);
            // These static flags outlive a test within the one process.
            Constants.ISUPDATED = false;
            Constants.ACTRULESLOADED = false;
        }

        public static string Value(string name)
        {
            // With null as default this gives null whether the key or the value is missing, so a
            // test can tell an unwritten value from an empty string.
            return (string)Registry.GetValue(Constants.REGISTRY_NODE, name, null);
        }

        public static SmartRegistry Sample()
        {
            SmartRegistry registry = new SmartRegistry();
            registry.FullName = "Ann Owner";
            registry.Password = "s3cret";
            // Each count matches its one-item array; Password is plain text here.
            registry.ImsiCount = 1;
            registry.Imsi = new String[] { "515021234567890" };
            registry.ContactNumCount = 1;
            registry.ContactNum = new String[] { "Bob;09171234567" };
            registry.FolderCount = 1;
            registry.Folders = new String[] { "/home/ann/Documents" };
            return registry;
        }
    }

    // Answers the modal dialogs that a handler opens (MessageBox is modal under Mono too) and records what they said.
    class Dialogs : IDisposable
    {
        public readonly List<string> Shown = new List<string>();
        private readonly Func<Form, DialogResult> answer;
        private readonly List<Form> answered = new List<Form>();
        /// <summary>
        /// A Windows Forms timer ticks through the UI thread's message loop, and a modal box runs
        /// such a loop of its own, so Tick runs while the clicked handler waits inside it.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Dialogs(DialogResult answer) : this(form => answer)
        {
        }

        public Dialogs(Func<Form, DialogResult> answer)
        {
            this.answer = answer;
            timer.Interval = 50;
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            // The open forms are copied first, since answering a form closes it and changes
            // Application.OpenForms during the loop.
            foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                // A form answered with None stays open but is not answered again every 50 ms.
                if (!form.Modal || answered.Contains(form))
                {
                    continue;
                }
                answered.Add(form);
                // A form with a private msgbox_text field is recorded by that field, so message
                // boxes give their message; any other dialog gives its caption.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Shown.Add(text != null ? (string)text.GetValue(form) : form.Text);
                DialogResult result = answer(form);
                // Setting DialogResult on a modal form closes it and ends its ShowDialog with that
                // result.
                if (result != DialogResult.None)
                {
                    form.DialogResult = result;
                }
            }
        }

        public void Dispose()
        {
            // The timer stops, so a box opened afterwards is left unanswered and blocks the test.
            timer.Dispose();
        }
    }

    static class Ui
    {
        // Application.Exit ends the next message loop of its thread, so a handler that calls it runs on a thread of its own.
        public static void OnOwnThread(Action test)
        {
            // An exception in the thread is rethrown here after Join with its original stack, so
            // the test fails as if the code had run inline.
            ExceptionDispatchInfo failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    test();
                }
                catch (Exception e)
                {
                    failure = ExceptionDispatchInfo.Capture(e);
                }
            });
            thread.Start();
            thread.Join();
            if (failure != null)
            {
                failure.Throw();
            }
        }

        public static T Field<T>(object owner, string name)
        {
            // Only fields declared on the runtime type are found; a wrong name makes GetField
            // return null, and a wrong T throws InvalidCastException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        // What the stand-ins write to standard output while the action runs.
        public static string Output(Action action)
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            // Console.Out is swapped for the whole process; finally restores it even if the action
            // throws.
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }
    }
}
