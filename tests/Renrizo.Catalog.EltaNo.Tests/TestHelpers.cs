/*
 * Test helpers: the ZALVERO stand-in started on the loopback address of the tests' config, a
 * driver that works a modal dialog from a timer while the code under test shows it, and a run in
 * a comma-decimal culture.
 */
namespace Renrizo.Catalog.EltaNo.Tests
{
    using System;
    using System.Configuration;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Renrizo.Catalog.Framework.Common;
    using Renrizo.Catalog.Framework.Host;
    using Renrizo.Catalog.EltaNo.Helpers;
    using ZALVEROService;

    internal static class StandIn
    {
        private static ServiceStandIn service;

        public static void Start()
        {
            if (service == null)
            {
                service = new ServiceStandIn(ConfigurationManager.AppSettings["ZALVEROServiceAddress"], Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml"));
                service.Start();
            }
        }

        public static void Stop()
        {
            service.Stop();
            service = null;
        }

        /// <summary>
        /// A vendor whose qualifier holds the login and password, with the stand-in running.
        /// </summary>
        public static Vendor Vendor(string login = "shop1", string password = "secret1")
        {
            Start();
            return new Vendor { Name = "ZALVERO", Qualifier = Utilities.Serialize(new ZALVEROVendorQualifier { LoginId = login, Password = password }) };
        }
    }

    internal static class Ui
    {
        /// <summary>
        /// Runs the action with German number formats (comma decimal, dot group) on this thread
        /// and on threads it starts.
        /// </summary>
        public static void InCommaDecimalCulture(Action action)
        {
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            try
            {
                action();
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
                CultureInfo.DefaultThreadCurrentCulture = null;
            }
        }

        /// <summary>
        /// Runs show, and the steps on the first visible form of type T once it shows; a form
        /// the steps leave open is closed. What the steps throw is thrown after show returns.
        /// </summary>
        public static void Drive<T>(Action show, Action<T> steps) where T : Form
        {
            Exception failure = null;
            var done = false;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (done || form == null)
                {
                    return;
                }

                done = true;
                timer.Stop();
                try
                {
                    steps(form);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }

                if (!form.IsDisposed && form.Visible)
                {
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                show();
            }
            finally
            {
                timer.Dispose();
            }

            if (failure != null)
            {
                throw new InvalidOperationException("The dialog steps failed: " + failure.Message, failure);
            }

            if (!done)
            {
                throw new InvalidOperationException("The dialog never showed.");
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
