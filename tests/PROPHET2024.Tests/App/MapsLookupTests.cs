using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Astrology;
using Stubs;
using Xunit;

namespace PROPHET2024.Tests
{
    /// <summary>
    /// FrmHDI's Google button against the maps stand-in, with every message box answered Yes.
    /// </summary>
    public class MapsLookupTests
    {
        // One stand-in for the run: Program reads PROPHET2024_MAPS_URL once, at the first look-up.
        static MapsLookupTests()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            new MapsServer(port).Start();
            Environment.SetEnvironmentVariable("PROPHET2024_MAPS_URL", "http://127.0.0.1:" + port);
        }

        public MapsLookupTests()
        {
            TestData.Use();
        }

        [Fact]
        public void LookUpFillsPlaceAndZoneAndAddsThePlace()
        {
            var (form, captions) = LookUp("st. john's");
            string label = form.Controls.Find("labelLatLon", true)[0].Text;
            Assert.Equal(new[] { "Place from Google data" }, captions);
            Assert.Equal("St. John's, NL, Canada", form.Controls.Find("comboBoxPlace", true)[0].Text);
            // A negative half-hour zone keeps its minutes positive, so it reads back as -3.5 h.
            Assert.Equal("47:33 N|52:42 W|-3:30, Newfoundland Standard Time", label);
            string[] parts = label.Split('|');
            LatLonLoc place = new LatLonLoc(parts[0], parts[1], parts[2], "", "");
            Assert.Equal(-3.5 + 12, place.TimeZoneValue);
            // Read back, the place prints as the label gave it.
            Assert.Equal(parts[0], LatLonLoc.ParseLatitude(place.LatValue));
            Assert.Equal("-3:30", Row("St. John's, NL, Canada"));
            form.Dispose();
        }

        [Fact]
        public void UnknownPlaceShowsTheErrorAndAddsNothing()
        {
            var (form, captions) = LookUp("Atlantis");
            Assert.Equal(new[] { "" }, captions);
            Assert.Equal("Atlantis", form.Controls.Find("comboBoxPlace", true)[0].Text);
            Assert.Null(Row("Atlantis"));
            form.Dispose();
        }

        // Shows the dialog, types the place and presses the look-up button, pumping messages
        // until the wait cursor is off; returns the captions of the boxes answered (all Yes).
        private static (FrmHDI, List<string>) LookUp(string place)
        {
            SynchronizationContext old = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            FrmHDI form = new FrmHDI("Evl", 0);
            form.Show();
            form.Controls.Find("comboBoxPlace", true)[0].Text = place;
            List<string> captions = TestData.Answer(() =>
            {
                ((Button)form.Controls.Find("btnGoogle", true)[0]).PerformClick();
                for (DateTime end = DateTime.UtcNow.AddSeconds(30); form.UseWaitCursor && DateTime.UtcNow < end; Thread.Sleep(10))
                    Application.DoEvents();
            });
            SynchronizationContext.SetSynchronizationContext(old);
            Assert.False(form.UseWaitCursor, "look-up did not finish");
            return (form, captions);
        }

        // The place's zone as the LatLon table gives it back ("hours:minutes"), or null.
        private static string Row(string place)
        {
            using (SQLiteConnection conn = new SQLiteConnection(Miscellaneous.GetSQLiteLatLonURI()))
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT TZHour || ':' || TZMin FROM LatLon WHERE PLACE = @P", conn))
            {
                conn.Open();
                cmd.Parameters.AddWithValue("@P", place);
                return (string)cmd.ExecuteScalar();
            }
        }
    }
}
