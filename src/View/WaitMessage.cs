/*
 * A small dialog that shows a status text while CallAction runs an action on another thread. It
 * closes itself when the action ends; an exception the action threw is then thrown again to the
 * caller through ExceptionRethrower.
 */
namespace Renrizo.Catalog.EltaNo.View
{
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using Renrizo.Catalog.EltaNo.Helpers;
    using Renrizo.Catalog.EltaNo.Interfaces;
    using Renrizo.Catalog.EltaNo.Resources;

    /// <summary>
    /// Shows a waiting status message while an action runs.
    /// </summary>
    internal class WaitMessage : Form, IWaitMessage
    {
        private Action action;
        private Exception actionException;

        /// <summary>
        /// Initializes a new instance of the <see cref="WaitMessage"/> class.
        /// </summary>
        /// <param name="statusLabelTxt">The status text to show.</param>
        public WaitMessage(string statusLabelTxt)
        {
            Text = Resource.TitleWaitMessageForm;
            ClientSize = new Size(300, 60);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Name = "lblStatus", Text = Resource.LabelStatus + statusLabelTxt, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            Shown += (sender, e) => new Thread(RunAction) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Runs the action while the message shows, and throws again what the action threw.
        /// </summary>
        /// <param name="waitMessageDelegate">The action to run.</param>
        public void CallAction(Action waitMessageDelegate)
        {
            action = waitMessageDelegate;
            ShowDialog();
            Dispose();
            if (actionException != null)
            {
                actionException.Rethrow();
            }
        }

        private void RunAction()
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                actionException = e;
            }

            BeginInvoke(new MethodInvoker(Close));
        }
    }
}
