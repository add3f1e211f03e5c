/*
 * Base class for every test: it builds and shows one XPAC_Utility form and reaches its private
 * fields by reflection. It sets device state as environment variables and restores them on
 * Dispose. It reads and writes HKEY_LOCAL_MACHINE. Click clicks a control while a 50 ms timer
 * closes each message box and records its text in Messages. Parallel runs are turned off because
 * tests share environment variables, the registry and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XPAC_Utility.Tests
{
    // Each test drives the form as the program shows it, through its own wired controls.
    public abstract class FormTest : IDisposable
    {
        /// <summary>
        /// The binding flags for private instance fields and methods, used for the form's controls,
        /// Control.OnClick, Timer.OnTick and the message box's text.
        /// </summary>
        protected const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        protected readonly XPAC_Utility Form = new XPAC_Utility();
        // The texts of the message boxes shown, in order.
        protected readonly List<string> Messages = new List<string>();
        // The device state (stand-ins' environment variables) a test set, with the values to restore.
        private readonly Dictionary<string, string> device = new Dictionary<string, string>();

        protected FormTest()
        {
            Form.Show();
        }

        public void Dispose()
        {
            // The form is disposed first; then each variable goes back to its value from before
            // the test. A value that was unset is saved as null, and setting null removes the
            // variable again.
            Form.Dispose();
            foreach (KeyValuePair<string, string> saved in device)
            {
                Environment.SetEnvironmentVariable(saved.Key, saved.Value);
            }
        }

        protected void SetDevice(string variable, string value)
        {
            // Keeps only the first saved value, so a test that sets a variable twice still
            // restores the original.
            if (!device.ContainsKey(variable))
            {
                device[variable] = Environment.GetEnvironmentVariable(variable);
            }
            Environment.SetEnvironmentVariable(variable, value);
        }

        protected T Get<T>(string name)
        {
            return (T)typeof(XPAC_Utility).GetField(name, Private).GetValue(Form);
        }

        // Clicks the control or menu item as a user does, answering each message box it shows.
        protected void Click(string name, DialogResult answer = DialogResult.OK)
        {
            // A message box runs its own modal loop, which still raises this Windows Forms timer.
            // Without the timer, Click would block until someone closed the box.
            Timer closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                // ToList copies the matches, because setting DialogResult closes the box and
                // changes OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Messages.Add((string)box.GetType().GetField("msgbox_text", Private).GetValue(box));
                    // Setting DialogResult ends the modal box and returns answer to the form's
                    // code.
                    box.DialogResult = answer;
                }
            };
            closer.Start();
            try
            {
                object control = Get<object>(name);
                // MenuItem has PerformClick; controls have only the protected OnClick, which
                // raises Click without needing focus.
                if (control is MenuItem)
                {
                    ((MenuItem)control).PerformClick();
                }
                else
                {
                    typeof(Control).GetMethod("OnClick", Private).Invoke(control, new object[] { EventArgs.Empty });
                }
            }
            finally
            {
                // Disposing the timer stops it, so it cannot answer boxes shown after this Click.
                closer.Dispose();
            }
        }

        protected static object Reg(string key, string name)
        {
            using (RegistryKey opened = Registry.LocalMachine.OpenSubKey(key))
            {
                return opened.GetValue(name);
            }
        }

        protected static void SetReg(string key, string name, object value)
        {
            // Registry.SetValue creates the key if it is missing; an int is stored as a DWORD and
            // a string as a string value.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + key, name, value);
        }
    }
}
