// Stand-in for the frame's part in showing a DTM's screens: it finds the screen (ProgId) of a function
// in the DTM's function menu, creates the class with that ProgId from the DTM's assembly, hands it the
// DTM instance and shows it in a window. Commands: open <functionId>, wait <seconds> (lets the windows
// run until they are closed or the time is up).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;
using Jigfdt.Fdt100;

namespace Frame
{
    public partial class FdtFrame
    {
        private readonly List<Form> m_Windows = new List<Form>();

        /// <summary>The screens' windows open now.</summary>
        public IList<Form> Windows { get { return m_Windows; } }

        partial void AddScreenCommands();

        partial void AddScreenCommands()
        {
            m_Commands["open"] = a => Print(Open(int.Parse(a)) != null ? "opened function " + a : "no screen for function " + a);
            m_Commands["wait"] = a =>
            {
                // wait SECONDS: that long; wait: until the windows are closed
                DateTime end = a == "" ? DateTime.MaxValue : DateTime.Now.AddSeconds(double.Parse(a, System.Globalization.CultureInfo.InvariantCulture));
                while (DateTime.Now < end && (a != "" || m_Windows.Count > 0)) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            };
        }

        /// <summary>Opens the screen of a function of the DTM's menu in a window; null when the function has no screen.</summary>
        public Form Open(int functionId)
        {
            string progId = XElement.Parse(((IDtm)Dtm).GetFunctions("")).Elements()
                .Where(f => (int?)f.Attribute("functionId") == functionId).Select(f => (string)f.Attribute("progId")).FirstOrDefault();
            Type type = string.IsNullOrEmpty(progId) ? null : DtmType.Assembly.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ProgIdAttribute>()?.Value == progId);
            if (type == null)
                return null;
            if (Environment.OSVersion.Platform == PlatformID.Unix && string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
            {
                Print("no display for the screen " + progId + " (run under xvfb-run)");
                return null;
            }
            var screen = (Control)Activator.CreateInstance(type);
            type.GetMethod("Init").Invoke(screen, new[] { Dtm });
            var form = new Form { Text = progId, StartPosition = FormStartPosition.Manual, Location = new Point(20 * m_Windows.Count, 20 * m_Windows.Count), ClientSize = screen.Size };
            screen.Dock = DockStyle.Fill;
            form.Controls.Add(screen);
            form.FormClosed += (s, e) => m_Windows.Remove(form);
            m_Windows.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
