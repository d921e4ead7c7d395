/*
 * Opens the Muhoortham window inside the main MDI window and asks for a ten-day Wedding graph
 * starting 1 March 2024. It then rebuilds each day's five strengths with a Muhoortham of its own,
 * for the place the form shows, and compares them with the chart point by point. Next it scans the
 * chart for a pixel whose hit test lands on the fourth day's column and invokes the form's private
 * click handler at that spot. Finally it checks that the day's date, text, panchanga list and rasi
 * picture follow that day.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Astrology;
using Xunit;

namespace PROPHET2024.Tests.App
{
    /// <summary>
    /// The Muhoortham explorer as FrmMain2 opens it (an MDI child): the graph of a range for an
    /// event type, and the details of a day clicked on it. Needs a display (Xvfb).
    /// </summary>
    public class MuhurthamTests
    {
        public MuhurthamTests()
        {
            TestData.Use();
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void GraphHoldsEachDaysStrengthsAndAClickedDayGetsItsDetails()
        {
            using (FrmMain2 main = new FrmMain2())
            using (FrmMuhurtham form = new FrmMuhurtham { MdiParent = main })
            {
                main.Show();
                form.Show();
                DateTime start = new DateTime(2024, 3, 1, 10, 0, 0);
                Find<DateTimePicker>(form, "StartDateTime").Value = start;
                Find<NumericUpDown>(form, "numericUpDownDays").Value = 10;
                Find<ComboBox>(form, "comboBoxEvent").SelectedItem = "Wedding";
                Find<Button>(form, "buttonGraph").PerformClick();

                string[] loc = Find<Label>(form, "labelLatLon").Text.Split('|');
                Assert.Equal("8:31 N", loc[0]);
                LatLonStr place = new LatLonStr { Latitude = loc[0], Longitude = loc[1], TimeZone = loc[2], State = "", Place = "TRIVANDRUM, KERALA" };
                // It is built with the language from the same registry options the form reads, so
                // its strengths are computed the same way.
                Muhoortham muhoortham = new Muhoortham(place, Miscellaneous.GetRegistryGenOptions().ConLanguage);
                Chart chart = Find<Chart>(form, "chart1");
                Assert.Equal(new[] { "Week", "Star", "Thithi", "Karanam", "NithayaYoga" }, chart.Series.Select(s => s.Name));
                for (int i = 0; i < 10; i++)
                {
                    PanchangaPower power = muhoortham.GetPanchangaPower(start.AddDays(i), "Wedding");
                    // Each point's X is its day as an OLE date, so point i of every series belongs
                    // to start plus i days.
                    Assert.All(chart.Series, s => Assert.Equal(start.AddDays(i).ToOADate(), s.Points[i].XValue));
                    // The Y values must equal the strengths in series order: week day, star,
                    // thithi, karanam, nithya yoga.
                    Assert.Equal(new double[] { power.DayPower, power.StarPower, power.ThithiPower, power.KaranaPower, power.NithyaYogaPower }, chart.Series.Select(s => s.Points[i].YValues[0]));
                }
                Assert.All(chart.Series, s => Assert.Equal(10, s.Points.Count));

                // A click on the fourth day's column, wherever the chart draws it.
                DateTime day = start.AddDays(3);
                // Scans from the bottom up in 4-pixel rows and 2-pixel columns for a pixel on a
                // data point dated the fourth day; First throws if no pixel hits it.
                var spot = (from y in Enumerable.Range(0, chart.Height / 4).Select(k => chart.Height - 1 - 4 * k)
                            from x in Enumerable.Range(0, chart.Width / 2).Select(k => 2 * k)
                            let hit = chart.HitTest(x, y)
                            where hit.ChartElementType == ChartElementType.DataPoint && ((DataPoint)hit.Object).XValue == day.ToOADate()
                            select new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)).First();
                // The handler is private, so it is invoked by reflection with the found point
                // rather than through a real mouse click.
                typeof(FrmMuhurtham).GetMethod("chart1_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { chart, spot });

                Assert.Equal(day, Find<DateTimePicker>(form, "dateTimePickerPanchanga").Value);
                string text = Find<RichTextBox>(form, "richTextBoxDay").Text;
                Assert.StartsWith(day.ToLongDateString(), text);
                // The weekday memo of that day (a Monday), not the start's Friday.
                string monday = SqlData.GetSqlDataLite(Miscellaneous.GetSQLiteProphetURI(), "MemoStrings", Miscellaneous.GetRegistryGenOptions().ConLanguage, "IdStr", "Day1").Split(':')[0];
                Assert.Contains(monday + " : ", text);
                ListView list = Find<ListView>(form, "listViewPanchagam");
                Assert.StartsWith(day.ToLongDateString(), list.Columns[1].Text);
                // More than 30 rows is taken to mean the day's panchanga list was filled.
                Assert.True(list.Items.Count > 30);
                Assert.NotNull(Find<PictureBox>(form, "pictureBoxRasi").Image);
            }
        }
    }
}
