/*
 * Shows a WaitForm modally over an owner form, then closes and releases it. Show starts a
 * background STA thread that has the owner's UI thread run ShowDialog. CloseDialog ends that modal
 * display, and DisposeDialog frees the form so Show can run again.
 */
using System;
using System.Windows.Forms;


namespace FiscalProjectWizard
{
    public class WaitOperation
    {

        private WaitForm wait;
        private System.Threading.Thread showThread;

        public void Show(Form owner)
        {
            // Until DisposeDialog clears the form, repeated Show calls do nothing.
            if (wait != null)
            {
                return;
            }
            wait = new WaitForm();
            wait.StartPosition = FormStartPosition.CenterParent;

            showThread = new System.Threading.Thread(ShowDialog);
            showThread.IsBackground = true;
            showThread.SetApartmentState(System.Threading.ApartmentState.STA);
            // Invoke in ShowDialog blocks this thread until the dialog closes.
            showThread.Start(owner);
        }

        private void ShowDialog(object owner)
        {
            // If owner is not a Form, nothing is shown.
            if (owner is Form ownerWin)
            {
                ownerWin.Invoke((MethodInvoker)(() =>
                {
                    // CloseDialog on a form not shown yet disposes it, so a display still queued
                    // here after it shows nothing.
                    if (wait != null && !wait.IsDisposed)
                    {
                        wait.ShowDialog(ownerWin);
                    }
                }));
            }
        }

        private static readonly System.Object _locker = new System.Object();
        public void CloseDialog()
        {
            if (wait != null)
            {
                wait.Close();
            }
        }

        public void DisposeDialog()
        {
            lock (_locker)
            {
                if (wait != null)
                {
                    wait.Dispose();
                    // Clearing the field lets a later Show create a new form.
                    wait = null;
                    showThread = null;
                }
            }
        }
    }
}
