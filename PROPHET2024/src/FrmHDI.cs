/*
 * Fills the preview tabs of a horoscope form from one shared Horoscope object, HoroM, which
 * DrawPapaValue builds from the birth date, the place and the lat|lon|timezone text in
 * labelLatLon. The other Draw methods only read HoroM, so it must be set before they run. Each
 * method clears its own list view, tree or image list, fetches localised heading strings from the
 * SQLite HeadStrings table, and fills rows and chart images from HoroM. Chart images are rendered
 * by DrawRasiChartNew with the chart style and font options. The CbRefresh handler redraws the
 * summary tab and shows the preview tab control.
 */
using Astrology;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PROPHET2024
{
  public partial class FrmHDI : Form
  {
	/// <summary>
	/// Builds HoroM again from the current form inputs and shows its Papa table and charts. It uses
	/// either the Rasi-based or the Bhava-based values, depending on which radio button is checked.
	/// </summary>
	private void DrawPapaValue()
	{
	  // labelLatLon must hold "lat|lon|tz" for the Split below to yield three parts; text shorter
	  // than five characters counts as no location yet, and nothing is updated.
	  if (labelLatLon.Text.Length < 5)
		return;
	  // The dasa date range is reset to run from birth to 120 years later, for example from a
	  // birth in 1990 to 2110. This runs even when the preview is hidden.
	  this.DTdasaFrom.Value = this.bDateTime.Value;
	  this.DTdasaTo.Value = this.DTdasaFrom.Value.AddYears(120);
	  this.SetFlagsDirty();
	  // Below this point, work is done only while the preview is visible. Otherwise HoroM is not
	  // rebuilt, and the other Draw methods go on reading the previous horoscope.
	  if (!this.tabControlPreview.Visible)
		return;
	  string[] latLonTZ = this.labelLatLon.Text.Split('|');
	  // The three parts of the location label go to the LatLonLoc constructor in the order
	  // latitude, longitude, timezone, with an empty state and the place combo text.
	  LatLonLoc latLonLoc = new LatLonLoc(latLonTZ[0], latLonTZ[1], latLonTZ[2], "", this.comboBoxPlace.Text);
	  // The exception flags are saved to a field before the Horoscope is built, because the same
	  // value is passed to the constructor and later to the heading text on labelPapa1.
	  this.papaExceptions = this.BuildPapaExceptionsFlags();
	  this.HoroM = new Horoscope("xxx", true, this.bDateTime.Value, latLonLoc, this.Language, CDpath, this.papaExceptions);
	  string connStr = Miscellaneous.GetSQLiteProphetURI();
	  this.listViewPapaRasi.Clear();
	  this.listViewPapaRasi.Font = this.labelPapa1.Font = this.labelPapa2.Font = this.labelPapa3.Font = this.listViewPapaCharts.Font = Font1;
	  // The Papa2 heading string holds the column titles separated by '?', and at least eight are
	  // needed for the loops that follow.
	  string[] headers = SqlData.GetSqlDataLite(connStr, "HeadStrings", "HED" + Language, "IdStr", "Papa2").Split('?');
	  // Both branches lay out the table the same way: one first column 100 pixels wide, seven more
	  // of 80, and rows taken from PapaStr[0] to PapaStr[2]. They differ only in the data source
	  // and in the charts drawn.
	  if (this.rbRasiBasedPapa.Checked)
	  {
		// PapaStr[3] is a summary line and not a table row; its '?' separators are removed before
		// it is appended to the localised heading.
		this.labelPapa2.Text = (SqlData.GetSqlDataLite(connStr, "HeadStrings", "HED" + Language, "IdStr", "Papa1a") + " " + this.HoroM.PapaValuesRasi.PapaStr[3].Replace("?", ""));
		this.listViewPapaRasi.Columns.Add(headers[0], 100, HorizontalAlignment.Left);
		for (int index = 1; index < 8; ++index)
		  this.listViewPapaRasi.Columns.Add(headers[index], 80, HorizontalAlignment.Left);
		for (int index = 0; index < 3; ++index)
		{
		  // Each PapaStr row is a '?'-separated string; every part becomes one cell, so part 0
		  // fills the first column.
		  string[] items = this.HoroM.PapaValuesRasi.PapaStr[index].Split('?');
		  this.listViewPapaRasi.Items.Add(new ListViewItem(items));
		}
		this.listViewPapaCharts.Clear();
		this.imageListPapaChart.Images.Clear();
		// In Rasi mode only one 200x200 chart, of chart kind 0, is shown, and the single list item
		// points at image 0.
		this.imageListPapaChart.Images.Add(this.HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 0, this.ChStyle, this.GenOpts.ConFontName, this.GenOpts.ConFontSize, this.GenOpts.RelSymbol));
		this.listViewPapaCharts.Items.Add(new ListViewItem(""));
		this.listViewPapaCharts.Items[0].ImageIndex = 0;
	  }
	  else
	  {
		this.labelPapa2.Text = (SqlData.GetSqlDataLite(connStr, "HeadStrings", "HED" + Language, "IdStr", "Papa1b") + " " + this.HoroM.PapaValuesBhava.PapaStr[3].Replace("?", ""));
		this.listViewPapaRasi.Columns.Add(headers[0], 100, HorizontalAlignment.Left);
		for (int index = 1; index < 8; ++index)
		  this.listViewPapaRasi.Columns.Add(headers[index], 80, HorizontalAlignment.Left);
		for (int index = 0; index < 3; ++index)
		{
		  string[] items = this.HoroM.PapaValuesBhava.PapaStr[index].Split('?');
		  this.listViewPapaRasi.Items.Add(new ListViewItem(items));
		}
		this.listViewPapaCharts.Clear();
		this.imageListPapaChart.Images.Clear();
		// In Bhava mode three charts of kinds 9, 10 and 11 are appended in that order. The loop
		// after them maps item i to image i, so adding the images and the items in the same order
		// keeps them paired.
		this.imageListPapaChart.Images.Add(this.HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 9, this.ChStyle, this.GenOpts.ConFontName, this.GenOpts.ConFontSize, this.GenOpts.RelSymbol));
		this.listViewPapaCharts.Items.Add(new ListViewItem(""));
		this.imageListPapaChart.Images.Add(this.HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 10, this.ChStyle, this.GenOpts.ConFontName, this.GenOpts.ConFontSize, this.GenOpts.RelSymbol));
		this.listViewPapaCharts.Items.Add(new ListViewItem(""));
		this.imageListPapaChart.Images.Add(this.HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 11, this.ChStyle, this.GenOpts.ConFontName, this.GenOpts.ConFontSize, this.GenOpts.RelSymbol));
		this.listViewPapaCharts.Items.Add(new ListViewItem(""));
		for (int index = 0; index < 3; ++index)
		  this.listViewPapaCharts.Items[index].ImageIndex = index;
	  }
	  // The image list is attached only after it has been filled. Its 200x200 size matches the
	  // size each chart was drawn at.
	  this.listViewPapaCharts.LargeImageList = this.imageListPapaChart;
	  this.listViewPapaCharts.LargeImageList.ImageSize = new Size(200, 200);
	  // This heading is looked up with GenOpts.ConLanguage, while the other Papa headings use
	  // Language, so the two can come from different language columns.
	  this.labelPapa1.Text = Miscellaneous.BuildExceptionsHeds(this.papaExceptions, SqlData.GetSqlDataLite(connStr, "HeadStrings", "HED" + this.GenOpts.ConLanguage, "IdStr", "PapaException"));
	  this.splitContainerPapa.Visible = true;
	}

	/// <summary>
	/// Shows the Ashtavarga table and a small chart for each of its rows. It reads HoroM.AshVarga
	/// and so needs HoroM to be built first.
	/// </summary>
	private void DrawAstakVarga()
	{
	  this.listViewAstakV.Font = Font1;
	  this.listViewAstakIm.Font = Font2;
	  this.labelAstak.Font = Font2;
	  this.labelAstak.Text = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "AHTAK1");
	  // AshStr[0] holds the '?'-separated column titles, and AshStr[1] to AshStr[8] hold one data
	  // row each. At least nine strings are needed.
	  string[] AshStr = this.HoroM.BuildAshtavargaString(this.HoroM.AshVarga);
	  string[] headers = AshStr[0].Split('?');
	  this.listViewAstakV.Clear();
	  this.listViewAstakIm.Clear();
	  this.imageListAstk.Images.Clear();
	  // Fourteen columns of 40 pixels are added, so the header string must split into at least
	  // fourteen parts.
	  for (int index = 0; index < 14; ++index)
		this.listViewAstakV.Columns.Add(headers[index], 40, HorizontalAlignment.Left);
	  for (int index = 1; index < 9; ++index)
	  {
		string[] cells = AshStr[index].Split('?');
		this.listViewAstakV.Items.Add(new ListViewItem(cells));
		// The image list view gets one blank-text item per row. Item index-1 is pointed at image
		// index-1 before that image is added a few lines down; the image list is only attached
		// after the loop.
		this.listViewAstakIm.Items.Add(new ListViewItem("  "));
		this.listViewAstakIm.Items[index - 1].ImageIndex = index - 1;
		// The chart is drawn from the same split cells that fill the table row, so the table and
		// the 100x100 chart always show the same row.
		this.imageListAstk.Images.Add(this.HoroM.DrawAshtakChartNew(cells, new Size(100, 100), this.ChStyle, this.GenOpts.ConFontName, this.GenOpts.ConFontSize));
	  }
	  this.listViewAstakIm.LargeImageList = this.imageListAstk;
	  this.listViewAstakIm.LargeImageList.ImageSize = new Size(100, 100);
	  this.splitterAstk.Visible = true;
	}

	/// <summary>
	/// Lists the Shadvarga positions of each planet index from 0 to 22, skipping 11, 12 and 13, so
	/// twenty rows are added.
	/// </summary>
	private void DrawShadVarga()
	{
	  this.labelShadV.Font = Font2;
	  this.listViewShadV.Font = Font1;
	  // The label joins two localised headings, SHAD1 and Prasna0, with a comma.
	  this.labelShadV.Text = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "SHAD1") + ", " + SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Prasna0");
	  // The SHAD2 header array gives the ten column titles and is then reused as the row buffer.
	  // Strings are immutable, so overwriting its elements for the next row does not change rows
	  // already added.
	  string[] items = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "SHAD2").Split('?');
	  this.listViewShadV.Clear();
	  for (int index = 0; index < 10; ++index)
		this.listViewShadV.Columns.Add(items[index], 70, HorizontalAlignment.Left);
	  for (int index = 0; index < 23; ++index)
	  {
		if (index != 11 && index != 12 && index != 13)
		{
		  items[0] = this.HoroM.ThePlanet[index].LongName;
		  // Columns 1 and 3 to 8 show a sign number and the short name of its ruling planet. For
		  // example, if SVargas[index, 0] is 5, the cell is "5-" followed by
		  // ThePlanet[GetKingPlanetofRasi(5)].ShortName.
		  items[1] = this.HoroM.SVargas[index, 0].ToString() + "-" + this.HoroM.ThePlanet[Planets.GetKingPlanetofRasi(this.HoroM.SVargas[index, 0])].ShortName;
		  // Columns 2 and 9 (SVargas slots 1 and 8) are used directly as planet indices, so only
		  // the planet's short name is shown.
		  items[2] = this.HoroM.ThePlanet[this.HoroM.SVargas[index, 1]].ShortName;
		  items[3] = this.HoroM.SVargas[index, 2].ToString() + "-" + this.HoroM.ThePlanet[Planets.GetKingPlanetofRasi(this.HoroM.SVargas[index, 2])].ShortName;
		  items[4] = this.HoroM.SVargas[index, 3].ToString() + "-" + this.HoroM.ThePlanet[Planets.GetKingPlanetofRasi(this.HoroM.SVargas[index, 3])].ShortName;
		  items[5] = this.HoroM.SVargas[index, 4].ToString() + "-" + this.HoroM.ThePlanet[Planets.GetKingPlanetofRasi(this.HoroM.SVargas[index, 4])].ShortName;
		  items[6] = this.HoroM.SVargas[index, 5].ToString() + "-" + this.HoroM.ThePlanet[Planets.GetKingPlanetofRasi(this.HoroM.SVargas[index, 5])].ShortName;
		  items[7] = this.HoroM.SVargas[index, 6].ToString() + "-" + this.HoroM.ThePlanet[Planets.GetKingPlanetofRasi(this.HoroM.SVargas[index, 6])].ShortName;
		  items[8] = this.HoroM.SVargas[index, 7].ToString() + "-" + this.HoroM.ThePlanet[Planets.GetKingPlanetofRasi(this.HoroM.SVargas[index, 7])].ShortName;
		  items[9] = this.HoroM.ThePlanet[this.HoroM.SVargas[index, 8]].ShortName;
		  this.listViewShadV.Items.Add(new ListViewItem(items));
		}
	  }
	  this.listViewShadV.Visible = true;
	  this.labelShadV.Visible = true;
	}

	/// <summary>
	/// Shows a twelve-row house table and a chart of kind 9 for the current HoroM.
	/// </summary>
	private void DrawBhava()
	{
	  this.listViewBhava.Clear();
	  // Loads the BHAVA heading group for entries 1 to 8. Entry 0 of the returned list is the
	  // label text, and entries 1 to 6 are the column titles.
	  List<string> stringGroupLite = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "BHAVA", 1, 8);
	  this.labelBhava0.Font = Font2;
	  this.labelBhava1.Font = Font2;
	  this.labelBhava1.Text = stringGroupLite[0];
	  this.listViewBhava.Font = Font1;
	  this.listViewBhava.Columns.Add(stringGroupLite[1], 40, HorizontalAlignment.Left);
	  this.listViewBhava.Columns.Add(stringGroupLite[2], 100, HorizontalAlignment.Left);
	  this.listViewBhava.Columns.Add(stringGroupLite[3], 100, HorizontalAlignment.Left);
	  this.listViewBhava.Columns.Add(stringGroupLite[4], 100, HorizontalAlignment.Left);
	  this.listViewBhava.Columns.Add(stringGroupLite[5], 70, HorizontalAlignment.Left);
	  this.listViewBhava.Columns.Add(stringGroupLite[6], 100, HorizontalAlignment.Left);
	  // BuildPlanetsBhavaRasiString(9) must return at least twelve '?'-separated strings, one per
	  // house, each with at least two parts.
	  string[] houseRasis = this.HoroM.BuildPlanetsBhavaRasiString(9);
	  for (int index = 0; index < 12; ++index)
	  {
		string[] cells = houseRasis[index].Split('?');
		// An empty second part is replaced by "-" so that the last column never looks blank.
		if (cells[1] == string.Empty)
		  cells[1] = "-";
		// Row cells: the house number starting at 1, the three degree values Bhava[index, 0..2]
		// formatted by DegreeToString, then the two parts of the house string.
		this.listViewBhava.Items.Add(new ListViewItem(new string[6]{ (index + 1).ToString(), Planets.DegreeToString(this.HoroM.Bhava[index, 0], false), Planets.DegreeToString(this.HoroM.Bhava[index, 1], false), Planets.DegreeToString(this.HoroM.Bhava[index, 2], false), cells[0], cells[1] }));
	  }
	  this.pictureBoxBhava.Image = this.HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 9, this.ChStyle, this.GenOpts.ConFontName, this.GenOpts.ConFontSize, this.GenOpts.RelSymbol);
	  this.labelBhava0.Text = "";
	  this.splitContainerBhava.Visible = true;
	}

	/// <summary>
	/// Works out the applicable yogas from the form inputs and binds them to the list box. It draws
	/// a chart of kind 0 from HoroM beside them.
	/// </summary>
	private void DrawYoga()
	{
	  this.pictureBox4.Image = this.HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 0, this.ChStyle, this.GenOpts.ConFontName, this.GenOpts.ConFontSize, this.GenOpts.RelSymbol);
	  // Unlike DrawPapaValue, this fills a HoroscopeInData struct from the form fields directly,
	  // and Yogas does its own calculation from it rather than reusing HoroM.
	  HoroscopeInData horoInData = default(HoroscopeInData);
	  horoInData.Name = this.TxbName.Text;
	  horoInData.Sex = this.RbtnMale.Checked;
	  horoInData.BirTime = this.bDateTime.Value;
	  // This split assumes the same "lat|lon|tz" label format as DrawPapaValue; it has no length
	  // guard here.
	  string[] latLonTZ = this.labelLatLon.Text.Split('|');
	  horoInData.Location.Latitude = latLonTZ[0];
	  horoInData.Location.Longitude = latLonTZ[1];
	  horoInData.Location.TimeZone = latLonTZ[2];
	  horoInData.Location.State = "";
	  horoInData.Location.Place = this.comboBoxPlace.Text;
	  horoInData.Language = this.Language;
	  this.ListOfYogas = new Yogas(horoInData);
	  this.lbxYoga.Font = this.tbxYoga.Font = Font1;
	  // DataSource is cleared first because WinForms does not allow Items.Clear on a list box that
	  // is still data-bound.
	  this.lbxYoga.DataSource = null;
	  this.lbxYoga.Items.Clear();
	  this.lbxYoga.SuspendLayout();
	  if (this.ListOfYogas.AllApplicableYogaList.Count > 0)
	  {
		// Items are shown by their YogaName, and YogaID is the selected value, so a selection
		// handler can read the ID without looking up the name.
		this.lbxYoga.DataSource = this.ListOfYogas.AllApplicableYogaList;
		this.lbxYoga.DisplayMember = "YogaName";
		this.lbxYoga.ValueMember = "YogaID";
	  }
	  else
		this.tbxYoga.Text = "No applicable yogas found";
	  this.lbxYoga.ResumeLayout();
	  this.splitContainerYoga.Visible = true;
	}

	/// <summary>
	/// Builds the astrologer's view: one comma-joined summary line, three charts, and a two-level
	/// dasa tree. All of them read HoroM.
	/// </summary>
	private void DrawForAstrologr()
	{
	  this.splitContainerAstrologer.Visible = true;
	  MalDateTimeString malDateTimeString = Horoscope.MalDateTimeStr(this.HoroM.MalDate, this.HoroM.Language);
	  // The summary line is built in three stages. The Malayalam-calendar date and time parts come
	  // first, then the panchanga and balance dasa, then the age and the current dasa and
	  // antardasa.
	  string str1 = malDateTimeString.Date + ", " + malDateTimeString.Week + ", " + malDateTimeString.Kalidhinam + ", " + malDateTimeString.Time + ", " + malDateTimeString.Ayanam + ", " + malDateTimeString.Rethu;
	  PanchagaString panchagaString = Horoscope.PanchangaStr(this.HoroM.Panchanga, this.Language);
	  string str2 = str1 + ", " + panchagaString.Star + ", " + panchagaString.StarPada + ", " + panchagaString.Thithi + ", " + panchagaString.Karanam + ", " + panchagaString.NithayYoga + ", " + panchagaString.StarMis1 + ", " + panchagaString.StarMis2 + ", " + Horoscope.BalanceDasaStr(this.HoroM.BalanceDasa, this.HoroM.Language);
	  // Age is measured from the birth time to the current clock time, and its text pattern comes
	  // from the YYMMDD heading in the ConLanguage column.
	  string str3 = str2 + ", Age now: " + new Age(DateTime.Now - this.bDateTime.Value, SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + this.GenOpts.ConLanguage, "IdStr", "YYMMDD")).AgeStringLong + ", " + Horoscope.NowDasaAntharDasa(this.HoroM.BalanceDasa, this.HoroM.Time, this.HoroM.Language);
	  this.textBoxAstro.Font = Font1;
	  this.textBoxAstro.Text = str3;
	  this.imageListChartAstro.Images.Clear();
	  this.listViewChartAstro.Clear();
	  this.listViewChartAstro.Font = Font2;
	  // Three 200x200 charts, of kinds 0, 4 and 9, are appended together with three blank items;
	  // the loop below pairs item i with image i.
	  this.imageListChartAstro.Images.Add(this.HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 0, this.ChStyle, this.GenOpts.ConFontName, this.GenOpts.ConFontSize, this.GenOpts.RelSymbol));
	  this.listViewChartAstro.Items.Add(new ListViewItem(""));
	  this.imageListChartAstro.Images.Add(this.HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 4, this.ChStyle, this.GenOpts.ConFontName, this.GenOpts.ConFontSize, this.GenOpts.RelSymbol));
	  this.listViewChartAstro.Items.Add(new ListViewItem(""));
	  this.imageListChartAstro.Images.Add(this.HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 9, this.ChStyle, this.GenOpts.ConFontName, this.GenOpts.ConFontSize, this.GenOpts.RelSymbol));
	  this.listViewChartAstro.Items.Add(new ListViewItem(""));
	  for (int index = 0; index < 3; ++index)
		this.listViewChartAstro.Items[index].ImageIndex = index;
	  this.listViewChartAstro.LargeImageList = this.imageListChartAstro;
	  this.listViewChartAstro.LargeImageList.ImageSize = new Size(200, 200);
	  this.listViewChartAstro.Visible = true;
	  this.DasaTreeAstro.Font = Font1;
	  this.DasaTreeAstro.Nodes.Clear();
	  // BuildDasaList must return at least nine periods, because the loop indexes 0 to 8 directly.
	  DasaPeriod[] dasaPeriodArray = Horoscope.BuildDasaList(this.HoroM.BalanceDasa, this.bDateTime.Value, this.Language);
	  this.DasaTreeAstro.BeginUpdate();
	  for (int index1 = 0; index1 < 9; ++index1)
	  {
		this.DasaTreeAstro.Nodes.Add(dasaPeriodArray[index1].StartDT.ToString("dd-MM-yyyy") + "..." + dasaPeriodArray[index1].EndDT.ToString("dd-MM-yyyy") + " - " + dasaPeriodArray[index1].DasaName + ", " + dasaPeriodArray[index1].AgeString);
		// Top-level nodes are tagged "N__0", where N is the dasa number. Children are tagged
		// "N_M", joining the dasa number and the antardasa number with a single underscore, so the
		// two levels can be told apart.
		this.DasaTreeAstro.Nodes[index1].Tag = dasaPeriodArray[index1].DasaNo.ToString() + "__0";
		List<DasaPeriod> dasaPeriodList = Horoscope.BuildAntardasaList(dasaPeriodArray[index1], this.bDateTime.Value, this.Language);
		for (int index2 = 0; index2 < dasaPeriodList.Count; ++index2)
		{
		  this.DasaTreeAstro.Nodes[index1].Nodes.Add(dasaPeriodList[index2].StartDT.ToString("dd-MM-yyyy") + "..." + dasaPeriodList[index2].EndDT.ToString("dd-MM-yyyy") + " - " + dasaPeriodList[index2].DasaName + ", " + dasaPeriodList[index2].AgeString);
		  this.DasaTreeAstro.Nodes[index1].Nodes[index2].Tag = dasaPeriodArray[index1].DasaNo.ToString() + "_" + dasaPeriodList[index2].DasaNo.ToString();
		}
	  }
	  this.DasaTreeAstro.EndUpdate();
	}

	/// <summary>
	/// Fills the summary tab: a two-column table of panchanga, age, calendar and sunrise data, and
	/// a position table for 23 planet indices.
	/// </summary>
	private void DrawFace()
	{
	  this.splitContainerFace.Visible = true;
	  this.listViewFace.Font = Font1;
	  PanchagaString panchagaString = Horoscope.PanchangaStr(this.HoroM.Panchanga, this.Language);
	  this.listViewFace.Clear();
	  // The list has no separate header row. The star heading and the star value become the two
	  // column titles, and the other items are added as rows below them.
	  this.listViewFace.Columns.Add(panchagaString.StarHD, 100, HorizontalAlignment.Left);
	  this.listViewFace.Columns.Add(panchagaString.Star + ", " + panchagaString.StarPada + ", " + panchagaString.StarNazika, 300, HorizontalAlignment.Left);
	  this.listViewFace.Items.Add(new ListViewItem(new string[2]
	  {
		panchagaString.ThithiHD,
		panchagaString.Thithi + ", " + panchagaString.ThithiNazika
	  }));
	  this.listViewFace.Items.Add(new ListViewItem(new string[2]
	  {
		panchagaString.KaranamHD,
		panchagaString.Karanam + ", " + panchagaString.KaranamNazika
	  }));
	  this.listViewFace.Items.Add(new ListViewItem(new string[2]
	  {
		panchagaString.NithayYogaHD,
		panchagaString.NithayYoga + ", " + panchagaString.NithayYogaNazika
	  }));
	  this.listViewFace.Items.Add(new ListViewItem(new string[2]
	  {
		panchagaString.StarMis1HD,
		panchagaString.StarMis1
	  }));
	  this.listViewFace.Items.Add(new ListViewItem(new string[2]
	  {
		panchagaString.StarMis2HD,
		panchagaString.StarMis2
	  }));
	  // Age is computed against DateTime.Now, so this row changes each time the tab is redrawn.
	  this.listViewFace.Items.Add(new ListViewItem(new string[2]
	  {
		"Age",
		new Age(DateTime.Now - this.bDateTime.Value, SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + this.GenOpts.ConLanguage, "IdStr", "YYMMDD")).AgeStringLong
	  }));
	  this.listViewFace.Items.Add(new ListViewItem(new string[2]
	  {
		SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + this.Language, "IdStr", "PG117"),
		Horoscope.BalanceDasaStr(this.HoroM.BalanceDasa, this.HoroM.Language)
	  }));
	  MalDateTimeString malDateTimeString = Horoscope.MalDateTimeStr(this.HoroM.MalDate, this.HoroM.Language);
	  this.listViewFace.Items.Add(new ListViewItem(new string[2]
	  {
		SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + this.Language, "IdStr", "PG16"),
		malDateTimeString.Date + ", " + malDateTimeString.Week + ", " + malDateTimeString.Kalidhinam
	  }));
	  // The calendar data takes three rows. The two rows after the PG16 row have an empty first
	  // cell, so they read as lines that continue it.
	  this.listViewFace.Items.Add(new ListViewItem(new string[2]
	  {
		"",
		malDateTimeString.Time
	  }));
	  this.listViewFace.Items.Add(new ListViewItem(new string[2]
	  {
		"",
		malDateTimeString.SakaDate + ", " + malDateTimeString.Ayanam + ", " + malDateTimeString.Rethu
	  }));
	  // Sunrise and sunset are formatted as 12-hour times with seconds and AM/PM.
	  this.listViewFace.Items.Add(new ListViewItem(new string[2]
	  {
		SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + this.Language, "IdStr", "PG15"),
		this.HoroM.SunRise.ToString("hh:mm:ss tt") + ", " + this.HoroM.SunSet.ToString("hh:mm:ss tt")
	  }));
	  this.listViewFace.Items.Add(new ListViewItem(new string[2]
	  {
		SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + this.Language, "IdStr", "PG115"),
		this.HoroM.AyanaStr
	  }));
	  this.listViewFace.Items.Add(new ListViewItem(new string[2]
	  {
		SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + this.Language, "IdStr", "PG116"),
		this.HoroM.SidTimeStr
	  }));
	  // The PLNPOS group is read for entries 0 to 12. Only entries 1 to 6, 11 and 12 are used, and
	  // entry 2 appears in two column titles.
	  List<string> stringGroupLite = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + this.Language, "IdStr", "PLNPOS", 0, 12);
	  this.listViewPos.Visible = true;
	  this.listViewPos.Font = Font1;
	  this.listViewPos.Clear();
	  this.listViewPos.Columns.Add(stringGroupLite[1], 60, HorizontalAlignment.Left);
	  this.listViewPos.Columns.Add(stringGroupLite[3] + ";" + stringGroupLite[2], 150, HorizontalAlignment.Left);
	  this.listViewPos.Columns.Add(stringGroupLite[11], 80, HorizontalAlignment.Left);
	  this.listViewPos.Columns.Add(stringGroupLite[4], 80, HorizontalAlignment.Left);
	  this.listViewPos.Columns.Add(stringGroupLite[12], 80, HorizontalAlignment.Left);
	  this.listViewPos.Columns.Add(stringGroupLite[5] + "," + stringGroupLite[6], 100, HorizontalAlignment.Left);
	  this.listViewPos.Columns.Add(stringGroupLite[2], 100, HorizontalAlignment.Left);
	  // One row per planet index from 0 to 22. ThePlanet must hold at least 23 entries, and the
	  // fourth cell is the short name of the ruler of that planet's sign.
	  for (int index = 0; index < 23; ++index)
		this.listViewPos.Items.Add(new ListViewItem(new string[7]
		{
		  this.HoroM.ThePlanet[index].LongName,
		  this.HoroM.ThePlanet[index].RasiName + "," + this.HoroM.ThePlanet[index].RasiDegree,
		  this.HoroM.ThePlanet[index].StrPosStreng,
		  this.HoroM.ThePlanet[Planets.GetKingPlanetofRasi(this.HoroM.ThePlanet[index].RasiNumber)].ShortName,
		  this.HoroM.ThePlanet[index].StrDhristi,
		  this.HoroM.ThePlanet[index].RasiStar,
		  this.HoroM.ThePlanet[index].DegreeString
		}));
	}

	/// <summary>
	/// Shows chart kind 0 of HoroM alone at 400x400 pixels.
	/// </summary>
	private void DrawBigRasiChart()
	{
	  this.pictureBoxBigRasi.Visible = true;
	  this.pictureBoxBigRasi.Image = this.HoroM.DrawRasiChartNew(Application.StartupPath, new Size(400, 400), 0, this.ChStyle, this.GenOpts.ConFontName, this.GenOpts.ConFontSize, this.GenOpts.RelSymbol);
	}

	/// <summary>
	/// Shows seven 200x200 charts in the fixed order 0, 4, 2, 3, 5, 6, 7. Each image is added
	/// together with one blank list item, so item i maps to image i.
	/// </summary>
	private void DrawRasiChars()
	{
	  this.listViewChart.Clear();
	  this.listViewChart.Font = Font2;
	  this.imageListChart.Images.Clear();
	  this.imageListChart.Images.Add(this.HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 0, this.ChStyle, this.GenOpts.ConFontName, this.GenOpts.ConFontSize, this.GenOpts.RelSymbol));
	  this.listViewChart.Items.Add(new ListViewItem(""));
	  this.imageListChart.Images.Add(this.HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 4, this.ChStyle, this.GenOpts.ConFontName, this.GenOpts.ConFontSize, this.GenOpts.RelSymbol));
	  this.listViewChart.Items.Add(new ListViewItem(""));
	  this.imageListChart.Images.Add(this.HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 2, this.ChStyle, this.GenOpts.ConFontName, this.GenOpts.ConFontSize, this.GenOpts.RelSymbol));
	  this.listViewChart.Items.Add(new ListViewItem(""));
	  this.imageListChart.Images.Add(this.HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 3, this.ChStyle, this.GenOpts.ConFontName, this.GenOpts.ConFontSize, this.GenOpts.RelSymbol));
	  this.listViewChart.Items.Add(new ListViewItem(""));
	  this.imageListChart.Images.Add(this.HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 5, this.ChStyle, this.GenOpts.ConFontName, this.GenOpts.ConFontSize, this.GenOpts.RelSymbol));
	  this.listViewChart.Items.Add(new ListViewItem(""));
	  this.imageListChart.Images.Add(this.HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 6, this.ChStyle, this.GenOpts.ConFontName, this.GenOpts.ConFontSize, this.GenOpts.RelSymbol));
	  this.listViewChart.Items.Add(new ListViewItem(""));
	  this.imageListChart.Images.Add(this.HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 7, this.ChStyle, this.GenOpts.ConFontName, this.GenOpts.ConFontSize, this.GenOpts.RelSymbol));
	  this.listViewChart.Items.Add(new ListViewItem(""));
	  for (int index = 0; index < 7; ++index)
		this.listViewChart.Items[index].ImageIndex = index;
	  this.listViewChart.LargeImageList = this.imageListChart;
	  this.listViewChart.LargeImageList.ImageSize = new Size(200, 200);
	  this.listViewChart.Visible = true;
	}

	/// <summary>
	/// Fills the full dasa tree, three levels deep, from HoroM.BalanceDasa and the birth time, and
	/// selects the first sub-period.
	/// </summary>
	private void DrawDasa()
	{
	  this.splitContainerDasa.Visible = true;
	  this.DasaTree.Font = Font1;
	  this.DasaTree.Nodes.Clear();
	  DasaPeriod[] dasaPeriodArray = Horoscope.BuildDasaList(this.HoroM.BalanceDasa, this.bDateTime.Value, this.Language);
	  this.DasaTree.BeginUpdate();
	  for (int index1 = 0; index1 < 9; ++index1)
	  {
		this.DasaTree.Nodes.Add(dasaPeriodArray[index1].StartDT.ToString("dd-MM-yyyy") + "..." + dasaPeriodArray[index1].EndDT.ToString("dd-MM-yyyy") + " - " + dasaPeriodArray[index1].DasaName + ", " + dasaPeriodArray[index1].AgeString);
		this.DasaTree.Nodes[index1].Tag = dasaPeriodArray[index1].DasaNo.ToString() + "__0";
		List<DasaPeriod> dasaPeriodList1 = Horoscope.BuildAntardasaList(dasaPeriodArray[index1], this.bDateTime.Value, this.Language);
		for (int index2 = 0; index2 < dasaPeriodList1.Count; ++index2)
		{
		  this.DasaTree.Nodes[index1].Nodes.Add(dasaPeriodList1[index2].StartDT.ToString("dd-MM-yyyy") + "..." + dasaPeriodList1[index2].EndDT.ToString("dd-MM-yyyy") + " - " + dasaPeriodList1[index2].DasaName + ", " + dasaPeriodList1[index2].AgeString);
		  this.DasaTree.Nodes[index1].Nodes[index2].Tag = dasaPeriodArray[index1].DasaNo.ToString() + "_" + dasaPeriodList1[index2].DasaNo.ToString();
		  // The third level needs both the parent dasa number and the antardasa period. Its nodes
		  // are tagged with the period's own DasaPrdIndxStr rather than an "N_M" string.
		  List<DasaPeriod> dasaPeriodList2 = Horoscope.BuildPraAntardasaList(dasaPeriodArray[index1].DasaNo, dasaPeriodList1[index2], this.bDateTime.Value, this.Language);
		  for (int index3 = 0; index3 < dasaPeriodList2.Count; ++index3)
		  {
			this.DasaTree.Nodes[index1].Nodes[index2].Nodes.Add(dasaPeriodList2[index3].StartDT.ToString("dd-MM-yyyy") + "..." + dasaPeriodList2[index3].EndDT.ToString("dd-MM-yyyy") + " - " + dasaPeriodList2[index3].DasaName + ", " + dasaPeriodList2[index3].AgeString);
			this.DasaTree.Nodes[index1].Nodes[index2].Nodes[index3].Tag = dasaPeriodList2[index3].DasaPrdIndxStr;
		  }
		}
	  }
	  this.DasaTree.EndUpdate();
	  // The selection needs the first dasa to have at least one antardasa; Nodes[0].Nodes[0]
	  // throws if either list is empty.
	  this.DasaTree.SelectedNode = this.DasaTree.Nodes[0].Nodes[0];
	}

	/// <summary>
	/// Redraws the summary tab whenever the refresh box changes state, whether it was checked or
	/// unchecked, and then makes the preview tab control visible.
	/// </summary>
	private void CbRefresh_CheckedChanged(object sender, EventArgs e)
	{
	  this.DrawFace();
	  this.tabControlPreview.Visible = true;
	}
  }
}
