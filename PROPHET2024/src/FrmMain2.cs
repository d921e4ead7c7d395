/*
 * Runs the main MDI window of the astrology program, where menus and toolbar buttons start each
 * job. Report handlers share one order: show a modal input dialog, cast its Tag to the typed
 * input, and build either a FormChildPDF child window or an AstroWordDocument from it. Each then
 * resets the status text and cursor and disposes the dialog. Other items open FormDatabase editors
 * driven by a query string stored in the menu item's Tag, or arrange and close child windows. The
 * rest copy database files between the per-user application data folder and a chosen place, or
 * clear saved option keys in the registry.
 */
using System;
using System.Windows.Forms;
using Astrology;
using System.IO;
using Microsoft.Win32;
namespace PROPHET2024
{
    public class FrmMain2 : Form
    {
       
        /// <summary>
        /// Holds components created with a container, such as the ToolTip; Dispose releases them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip;
        private ToolStrip toolStrip;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem tileHorizontalToolStripMenuItem;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem viewMenu;
        private ToolStripMenuItem toolBarToolStripMenuItem;
        private ToolStripMenuItem statusBarToolStripMenuItem;
        private ToolStripMenuItem windowsMenu;
        private ToolStripMenuItem cascadeToolStripMenuItem;
        private ToolStripMenuItem tileVerticalToolStripMenuItem;
        private ToolStripMenuItem closeAllToolStripMenuItem;
        private ToolStripMenuItem arrangeIconsToolStripMenuItem;
        private ToolStripButton HoroscopeToolStripButton;
        private ToolStripButton MatchToolStripButton;
        private ToolTip ToolTip;
        private ToolStripStatusLabel StatusLabel1;
        /// <summary>
        /// Left-hand status text; report handlers set it to a progress message and back to "Ready".
        /// </summary>
        private ToolStripStatusLabel StatusLabel0;
        /// <summary>
        /// Passed into FormChildPDF and AstroWordDocument constructors, so they can also write
        /// progress to this strip.
        /// </summary>
        private StatusStrip statusStrip1;
        private ToolStripMenuItem HoroscopeMenu;
        private ToolStripMenuItem marriageCompatibilityToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemPrasanam;
        private ToolStripButton toolStripButtonPrasanam;
        
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem latitudeLongitudeToolStripMenuItem;
        private ToolStripMenuItem customerToolStripMenuItem;
        private ToolStripMenuItem prophetToolStripMenuItem;
        private ToolStripMenuItem headStringsToolStripMenuItem;
        private ToolStripMenuItem thithiToolStripMenuItem;
        private ToolStripMenuItem nakshathraToolStripMenuItem;
        private ToolStripMenuItem toolisToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem mahaYogasToolStripMenuItem;
        private ToolStripMenuItem generalPredictionsFemaleToolStripMenuItem;
        private ToolStripMenuItem generalPredictionsMaleToolStripMenuItem;
        private ToolStripMenuItem bhavaPredictionsFemaleToolStripMenuItem;
        private ToolStripMenuItem bhavaPredictionsMaleToolStripMenuItem;
        private ToolStripMenuItem dasaPredictionsUptoAge10ToolStripMenuItem;
        private ToolStripMenuItem dasaPredictionsUptoAge10ToolStripMenuItem1;
        private ToolStripMenuItem fontsToolStripMenuItem;
       private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem MenuItemPanchangam;
        private ToolStripButton toolStripButtonEphemeris;
        private ToolStripMenuItem muhoorthamToolStripMenuItem;
        private ToolStripMenuItem bestDayForToolStripMenuItem;
        
        private ToolStripMenuItem toolStripMenuRasiTurn;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem toolStripMenuYearlyPanchanga;
        private ToolStripMenuItem muhoorthamToolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItemRestore;
        private ToolStripMenuItem toolStripMenuItemBackup;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButton1;
        private ToolStripMenuItem toolStripMarriageBureau;

        /// <summary>
        /// Passed to FrmHDI, FrmMatch, FormChildPDF and AstroWordDocument; every constructor sets
        /// it to the same value as this initializer.
        /// </summary>
        string CDPath="Evl";
        #region form
        /// <summary>
        /// Builds the controls first, because the lines after it reference menuStrip and toolStrip,
        /// which only exist after InitializeComponent. It then sets the caption and enables the
        /// window along with both strips.
        /// </summary>
        public FrmMain2()
        {
            InitializeComponent();
            CDPath = "Evl";
            this.Text = "Soldavo PROPHET2024 Evalauation - Date is limited between 01/01/2022 and 31/12/2026";
            this.Enabled = true;
            menuStrip.Enabled = this.Enabled;
            toolStrip.Enabled = this.Enabled;
        }
        /// <summary>
        /// Does the same set-up as the parameterless constructor; the argument is not read.
        /// </summary>
        public FrmMain2(string Path)
        {
            InitializeComponent();
            CDPath = "Evl";
            this.Text = "Soldavo PROPHET2024 Evalauation - Date is limited between 01/01/2022 and 31/12/2026";
            this.Enabled = true;
            menuStrip.Enabled = this.Enabled;
            toolStrip.Enabled = this.Enabled;
        }
        /// <summary>
        /// Does the same set-up as the parameterless constructor; the argument is not read.
        /// </summary>
        public FrmMain2(int Mode)
        {
            InitializeComponent();
            CDPath = "Evl";
            this.Text = "Soldavo PROPHET2024 Evalauation - Date is limited between 01/01/2022 and 31/12/2026";
            this.Enabled = true;
            menuStrip.Enabled = this.Enabled;
            toolStrip.Enabled = this.Enabled;
        }
        private bool ValidateDrive(string CDPath)
        {
            
            return false;
        }

        private bool ValidateMe(string Path)
        {
            return false;
        }
        /// <summary>
        /// Enables the form again on Load and copies that state to the menu and tool strips,
        /// matching what the constructors do.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
         this.Enabled = true;
                menuStrip.Enabled = this.Enabled;
                toolStrip.Enabled = this.Enabled;
                string[] args = Environment.GetCommandLineArgs();
        }
        #endregion
        private bool ValidateMe2(string Path)
        {
        return false;
        }

        /// <summary>
        /// Closes every MDI child first so each can run its own closing logic. It then closes and
        /// disposes this form and ends the message loop with Application.Exit.
        /// </summary>
        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseAllToolStripMenuItem_Click(sender, e);
            this.Close();
            Dispose();
            Application.Exit();
           
        }

        /// <summary>
        /// CheckOnClick flips Checked before Click is raised, so the toolbar's visibility follows
        /// the new check state.
        /// </summary>
        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStrip.Visible = toolBarToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Same pattern as the toolbar toggle: the status strip is shown only while the menu item
        /// is checked.
        /// </summary>
        private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            statusStrip1.Visible = statusBarToolStripMenuItem.Checked;
        }

        /// <summary>
        /// The four layout handlers only call LayoutMdi, which repositions the current MDI children
        /// and has no effect when there are none.
        /// </summary>
        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void TileVerticleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        /// <summary>
        /// MdiChildren returns an array snapshot, so closing forms during the loop does not disturb
        /// the enumeration. A child that cancels its own closing stays open.
        /// </summary>
        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form fl in this.MdiChildren)
                fl.Close();
        }

        /// <summary>
        /// Both the Horoscope menu item and the toolbar star button are wired here. FrmHDI is
        /// opened with mode 0, and the button the user ends it with picks the output: Yes opens a
        /// maximized FormChildPDF child, OK builds an AstroWordDocument. Any other result skips
        /// straight to the clean-up.
        /// </summary>
        private void horoscopeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            FrmHDI Ff = new FrmHDI(CDPath, 0);
            DialogResult DR = Ff.ShowDialog(this);
            if (DR == DialogResult.Yes)
            {
                StatusLabel0.Text = "Initializing Horoscope ... Please Wait...";
                // Refresh repaints the strip at once, since the report build that follows runs on
                // the UI thread and would otherwise leave the old text on screen.
                statusStrip1.Refresh();

                Cursor = Cursors.WaitCursor;
                // The dialog hands its input back through Tag. This cast and the DTdasaFrom and
                // DTdasaTo reads must happen before Ff.Dispose at the end.
                HoroscopeInData Data = (HoroscopeInData)Ff.Tag;

                Cursor = Cursors.WaitCursor;
                FormChildPDF f = new FormChildPDF(Data, Ff.DTdasaFrom.Value, Ff.DTdasaTo.Value, statusStrip1,CDPath);

                // Setting MdiParent before Show makes the viewer open inside this window and
                // appear in the Windows menu list.
                f.MdiParent = this;
                f.Text = "Horoscope: " + Data.Name;
                f.Tag = "PDF";
                f.Show();
                f.WindowState = FormWindowState.Maximized;
            }
            else if (DR == DialogResult.OK)
            {
                StatusLabel0.Text = "Initializing Horoscope ... Please Wait...";
                statusStrip1.Refresh();

                Cursor = Cursors.WaitCursor;
                HoroscopeInData Data = (HoroscopeInData)Ff.Tag;

                Cursor = Cursors.WaitCursor;
                // The reference is not stored; the constructor does all the work.
                AstroWordDocument WD = new AstroWordDocument(Data, Ff.DTdasaFrom.Value, Ff.DTdasaTo.Value, statusStrip1,CDPath);

            }
            StatusLabel0.Text = "Ready";
            statusStrip1.Refresh();
            Cursor = Cursors.Default;
            // Disposes the input dialog only after all its data has been read, on every path
            // including cancel.
            Ff.Dispose();

        }
              

       

        /// <summary>
        /// Shared by the menu item and the toolbar Match button. The meaning of the dialog results
        /// is reversed compared with the other report handlers: OK opens the FormChildPDF child,
        /// and Yes builds the AstroWordDocument.
        /// </summary>
        private void marriageCompatiblityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            FrmMatch Ff = new FrmMatch(CDPath);
            DialogResult DR = Ff.ShowDialog(this);
            if (DR == DialogResult.OK)
            {
                StatusLabel0.Text = "Initializing Marriage compatability ... Please Wait...";
                statusStrip1.Refresh();
                Cursor = Cursors.WaitCursor;
                MatchInData Data = (MatchInData)Ff.Tag;
                // The child signals a failed load by setting its caption to "Not loded"; in that
                // case it is disposed instead of shown.
                FormChildPDF f = new FormChildPDF(Data,statusStrip1);
                if (f.Text == "Not loded")
                { f.Dispose();
                }
                else
                {
                f.MdiParent = this;
                Cursor = Cursors.WaitCursor;
                // The title is built from both inputs, so FrmMatch must supply a MatchInData with
                // FemaleHoroscopeInput and MaleHoroscopeInput filled.
                f.Text = "Marriage compatability: " + Data.FemaleHoroscopeInput.Name + " & " +
                    Data.MaleHoroscopeInput.Name;
                f.WindowState = FormWindowState.Maximized;
                StatusLabel0.Text = "Marrage compatability ready";
                statusStrip1.Refresh();
                f.Show();
                }
                  Cursor = Cursors.Default;
                StatusLabel0.Text = "Ready";
                statusStrip1.Refresh();
            }
            else if (DR == DialogResult.Yes)
            {
              Cursor = Cursors.WaitCursor;
                StatusLabel0.Text = "Initializing Marriage compatability ... Please Wait...";
                statusStrip1.Refresh();
                AstroWordDocument WD = new AstroWordDocument((MatchInData)Ff.Tag,statusStrip1,CDPath);
            }
            Cursor = Cursors.Default;
            StatusLabel0.Text = "Ready";
            statusStrip1.Refresh();
            Ff.Dispose();
        }

        /// <summary>
        /// Used by both the Prasnam menu item and its toolbar button. FrmHDI is opened with mode 1,
        /// and Yes shows a FormChildPDF child while OK builds an AstroWordDocument.
        /// </summary>
        private void toolStripMenuItemPrasanam_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
             FrmHDI Ff = new FrmHDI(CDPath, 1);
            DialogResult DR = Ff.ShowDialog(this);
            if (DR == DialogResult.Yes)
            {
                StatusLabel0.Text = "Initializing Prasnam ... Please Wait...";
                statusStrip1.Refresh();

                Cursor = Cursors.WaitCursor;
                HoroscopeInData Data = (HoroscopeInData)Ff.Tag;

                Cursor = Cursors.WaitCursor;
                // Uses the two-argument FormChildPDF constructor, unlike the horoscope handler,
                // which also passes the dasa date range and CDPath.
                FormChildPDF f = new FormChildPDF(Data, statusStrip1);
                // A "Not loded" caption marks a failed load, so the window is disposed without
                // being shown.
                if (f.Text == "Not loded")
                {
                    f.Dispose();
                    Cursor = Cursors.Default;
                }
                else
                {
                        f.MdiParent = this;
                        f.Show();
                        // The caption is set after Show, which overwrites whatever the child set
                        // for itself while loading.
                        f.Text = "Prasnam: " + Data.Name;
                        f.WindowState = FormWindowState.Maximized;
                        Cursor = Cursors.Default;
                }
            }
            else if (DR == DialogResult.OK)
            {
                StatusLabel0.Text = "Initializing Horoscope ... Please Wait...";
                statusStrip1.Refresh();

                Cursor = Cursors.WaitCursor;
                HoroscopeInData Data = (HoroscopeInData)Ff.Tag;

                Cursor = Cursors.WaitCursor;
                AstroWordDocument WD = new AstroWordDocument(Data, statusStrip1,CDPath);
            }
            Ff.Dispose();
            Cursor = Cursors.Default;
            StatusLabel0.Text = "Ready";
            statusStrip1.Refresh();
        }

        private void toolStripMenuItemOnePageHoro_Click(object sender, EventArgs e)
        {
            
        }


        
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            

        }

        /// <summary>
        /// Shows the Options dialog modally and disposes it when it returns, so each click builds a
        /// fresh instance.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Options opt= new Options();
            opt.ShowDialog(this);
            opt.Dispose();
        }

        private void SaveAsMenu_Click(object sender, EventArgs e)
        {
           

        }

        /// <summary>
        /// Opens the latitude and longitude editor as a non-modal MDI child; it is passed 0.
        /// </summary>
        private void latitudeLongitudeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmLatLon fl = new FrmLatLon(0);
            fl.MdiParent = this;
            fl.Show();
        }

        /// <summary>
        /// Opens FormCustomer as an MDI child with the arguments false and 5; the Marriage bureau
        /// handler uses the same form with 2.
        /// </summary>
        private void customerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormCustomer fc = new FormCustomer(false, 5);
            fc.MdiParent = this;
            fc.Show();

        }

        /// <summary>
        /// Serves every item under the Prophet data submenu. The sender's Text becomes the window
        /// caption and its Tag the query, for example the Thithi item passes "Select * From TITHI".
        /// Every item routed here needs a non-null Tag, or the ToString call throws.
        /// </summary>
        private void ProphetDataEditMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripDropDownItem mi = (ToolStripDropDownItem)sender;
            FormDatabase FD= new FormDatabase(mi.Text, mi.Tag.ToString());
            FD.MdiParent = this;
            FD.WindowState = FormWindowState.Maximized;
            FD.Show();
        }

        /// <summary>
        /// Same behaviour as the earlier Options handler: a modal dialog, disposed after it closes.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Options opt = new Options();
            opt.ShowDialog(this);
            opt.Dispose();
        }

        private void backupToolStripMenuItem_Click(object sender, EventArgs e)
        {
          
        }

        private void OpenBureauToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
            
        }

        private void editBureauToolStripMenuItem1_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Opens FrmMuhurtham as a non-modal MDI child. The wait cursor lasts only while the form
        /// is created and shown.
        /// </summary>
        private void muhoorthamToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FrmMuhurtham fm = new FrmMuhurtham();
            fm.MdiParent = this;
            fm.Show();
            this.Cursor = Cursors.Default;
        }

        private void toolStripMenuItemLatitudeLongitude_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// FormPanchangaTurn collects a RasiTurnDataIn in its Tag. Yes shows it in a FormChildPDF
        /// child and OK builds an AstroWordDocument from it.
        /// </summary>
        private void toolStripMenuRasiTurn_Click(object sender, EventArgs e) //Rasi turn
        {
            Cursor = Cursors.WaitCursor;
            FormPanchangaTurn FPT = new FormPanchangaTurn();
            DialogResult DR = FPT.ShowDialog(this);
            if (DR == DialogResult.Yes)
            {
                StatusLabel0.Text = "Initializing Rasi Turn ... Please Wait...";
                statusStrip1.Refresh();

                Cursor = Cursors.WaitCursor;
                RasiTurnDataIn Data = (RasiTurnDataIn)FPT.Tag;
                Cursor = Cursors.WaitCursor;
                // A RasiTurn is built from the input before the output is created; its reference
                // is not kept, so only the constructor's effects matter.
                RasiTurn PT = new RasiTurn(Data);
                // This FormChildPDF overload takes only the input data, with no status strip or
                // CDPath.
                FormChildPDF f = new FormChildPDF(Data);
                if (f.Text == "Not loded")
                {
                    f.Dispose();

                }
                else
                {
                    f.MdiParent = this;
                    f.Show();
                    f.Text = "Soldavo Prophet Rasi Turn database";
                    f.WindowState = FormWindowState.Maximized;
                    StatusLabel0.Text = "Ready";
                }
                Cursor = Cursors.Default;
                StatusLabel0.Text = "Ready";
            }
            else if (DR == DialogResult.OK)
            {
                StatusLabel0.Text = "Initializing Rasi Turn ... Please Wait...";
                statusStrip1.Refresh();

                Cursor = Cursors.WaitCursor;
                RasiTurnDataIn Data = (RasiTurnDataIn)FPT.Tag;
                Cursor = Cursors.WaitCursor;
                RasiTurn PT = new RasiTurn(Data);
                AstroWordDocument WD = new AstroWordDocument(Data);
                Cursor = Cursors.Default;
                StatusLabel0.Text = "Ready";
            }
            FPT.Dispose();
            Cursor = Cursors.Default;
        }

        private void toolStripMenuRasiTurnView_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Cursor = Cursors.Default;
            StatusLabel0.Text = "Ready";
        }

        /// <summary>
        /// Shared by the Panchangam menu item and the Ephemeris toolbar button. FrmHDI is opened
        /// with mode 3, and FormChildPDF gets the same 3 as an extra argument.
        /// </summary>
        private void MenuItemPanchangam_Click_1(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            FrmHDI Ff = new FrmHDI(CDPath, 3);
            DialogResult DR = Ff.ShowDialog(this);
            if (DR == DialogResult.Yes)
            {
                StatusLabel0.Text = "Initializing Panchangam ... Please Wait...";
                statusStrip1.Refresh();

                Cursor = Cursors.WaitCursor;
                HoroscopeInData Data = (HoroscopeInData)Ff.Tag;

                Cursor = Cursors.WaitCursor;
                FormChildPDF f = new FormChildPDF(Data, statusStrip1, 3);
                if (f.Text == "Not loded")
                {
                    f.Dispose();

                }
                else
                {
                    f.MdiParent = this;
                    f.Show();
                    // The child caption reads "One Page Horoscope" although the progress text says
                    // Panchangam.
                    f.Text = "One Page Horoscope: " + Data.Name;
                    f.WindowState = FormWindowState.Maximized;
                }
                Cursor = Cursors.Default;
                StatusLabel0.Text = "Ready";
            }
            else if (DR == DialogResult.OK)
            {
                StatusLabel0.Text = "Initializing Panchangam ... Please Wait...";
                statusStrip1.Refresh();

                Cursor = Cursors.WaitCursor;
                HoroscopeInData Data = (HoroscopeInData)Ff.Tag;

                Cursor = Cursors.WaitCursor;
                // Unlike the other handlers, this AstroWordDocument overload takes no CDPath.
                AstroWordDocument WD = new AstroWordDocument(Data, statusStrip1);
            }
            Ff.Dispose();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// frmYearlyPanchangam returns a PanchangaDataIn in its Tag. As with Rasi Turn, a
        /// YearlyPanchanga is built from it first, then Yes shows a FormChildPDF child and OK
        /// builds an AstroWordDocument.
        /// </summary>
        private void toolStripMenuYearlyPanchanga_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            frmYearlyPanchangam FYP = new frmYearlyPanchangam();
            DialogResult DR = FYP.ShowDialog(this);
            if (DR == DialogResult.Yes)
            {
                StatusLabel0.Text = "Initializing Yearly Panchanga ... Please Wait...";
                statusStrip1.Refresh();

                Cursor = Cursors.WaitCursor;
                PanchangaDataIn Data = (PanchangaDataIn)FYP.Tag;
                Cursor = Cursors.WaitCursor;
                YearlyPanchanga YP = new YearlyPanchanga(Data);
                FormChildPDF f = new FormChildPDF(Data);
                if (f.Text == "Not loded")
                {
                    f.Dispose();

                }
                else
                {
                    f.MdiParent = this;
                    f.Show();
                    f.Text = "Soldavo Prophet Yearly Panchanga database";
                    f.WindowState = FormWindowState.Maximized;
                }
                Cursor = Cursors.Default;
                StatusLabel0.Text = "Ready";
            }
            else if (DR == DialogResult.OK)
            {
                StatusLabel0.Text = "Initializing Yearly Panchanga ... Please Wait...";
                statusStrip1.Refresh();

                Cursor = Cursors.WaitCursor;
                PanchangaDataIn Data = (PanchangaDataIn)FYP.Tag;
                Cursor = Cursors.WaitCursor;
                YearlyPanchanga YP = new YearlyPanchanga(Data);
                AstroWordDocument WD = new AstroWordDocument(Data);
                Cursor = Cursors.Default;
                StatusLabel0.Text = "Ready";
            }
            FYP.Dispose();
            Cursor = Cursors.Default;
        }

        private void toolStripMenuYearlyPanView_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Cursor = Cursors.Default;
            StatusLabel0.Text = "Ready";
        }

        /// <summary>
        /// Does the same as ProphetDataEditMenuItem_Click but is wired only to the Muhoortham data
        /// item, whose Tag is "Select * From Muhoortham".
        /// </summary>
        private void muhoorthamToolStripMenuItem1_Click(object sender, EventArgs e)
        {
             ToolStripDropDownItem mi = (ToolStripDropDownItem)sender;
            FormDatabase FD= new FormDatabase(mi.Text, mi.Tag.ToString());
            FD.MdiParent = this;
            FD.WindowState = FormWindowState.Maximized;
            FD.Show();
        }

        /// <summary>
        /// Lets the user pick one of the three database files named in the filter and copies it
        /// over the matching file in the per-user Soldavo2024 folder. The user must confirm source
        /// and destination first.
        /// </summary>
        private void toolStripMenuItemRestore_Click(object sender, EventArgs e) //Restore
        {
             OpenFileDialog oFileDialog = new OpenFileDialog();

            oFileDialog.InitialDirectory = Environment.GetFolderPath(
                Environment.SpecialFolder.Desktop);
            // The filter lists exact file names, so the dialog only offers files called
            // Prophet2014lite.db, LatLon2015.db or Customers2010.db.
            oFileDialog.Filter = "PROPHET2024 database|Prophet2014lite.db;LatLon2015.db;Customers2010.db";
            if (oFileDialog.ShowDialog() == DialogResult.OK)
            {
                string DBPath = oFileDialog.FileName;
                string AppDataDir = Environment.GetFolderPath(
                        Environment.SpecialFolder.ApplicationData) + @"\Soldavo2024\";
                // The file name is kept and only the folder changes. For example,
                // D:\Backup\LatLon2015.db is restored to %AppData%\Soldavo2024\LatLon2015.db.
                string Yourfilename = AppDataDir + Path.GetFileName(DBPath);
                if (DialogResult.Yes == MessageBox.Show(
                    "Source file:\n " + DBPath + "\n\nDestination file:\n " + Yourfilename,
                   "Restore Prophet2024 database?",System.Windows.Forms.MessageBoxButtons.YesNo,
                            System.Windows.Forms.MessageBoxIcon.Question))
                {
                    // File.Copy with overwrite set to true replaces an existing file. Any failure,
                    // such as a missing folder or a locked file, is shown in a message box instead
                    // of being thrown.
                    try
                    {
                        File.Copy(DBPath, Yourfilename, true);
                        MessageBox.Show("Database restored successfully", "Prophet2024 database");
                    }
                    catch(Exception EX)
                    {
                        MessageBox.Show(EX.Message, "Error! database not restored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                
                }
            }
        }

        /// <summary>
        /// Deletes the HoroOptions and MatchOptions subtrees under the program's key in
        /// HKEY_CURRENT_USER. The key is opened writable, which DeleteSubKeyTree requires.
        /// </summary>
        private void toolStripMenuItemInitialize_Click(object sender, EventArgs e) //Clear settings
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\SoldavoPROPHET2024",true))
            {
              // OpenSubKey returns null when the key does not exist, so there is nothing to clear.
              if (key == null)
              {
                  return;
              }
              // Deletes a subtree only when it is listed. Array.IndexOf returns -1 when the name
              // is absent, and DeleteSubKeyTree would throw for a missing subkey.
              if(Array.IndexOf(key.GetSubKeyNames(), "HoroOptions") >= 0)
              {
                  key.DeleteSubKeyTree("HoroOptions");
              }
              if (Array.IndexOf(key.GetSubKeyNames(), "MatchOptions") >= 0)
              {
                  key.DeleteSubKeyTree("MatchOptions");
              }
            }
        }

        /// <summary>
        /// Copies one database file out of the per-user Soldavo2024 folder into a folder chosen in
        /// FrmFileCopy, after the user confirms both paths.
        /// </summary>
        private void toolStripMenuItemBackup_Click(object sender, EventArgs e) //Backup
        {
            FrmFileCopy FFC = new FrmFileCopy();
            if (FFC.ShowDialog(this) == DialogResult.OK)
            {
                // Reads the selected file name from the dialog's listBoxFiles control by name. An
                // OK result must come with an item selected there and a destination folder path in
                // the dialog's Tag.
                string Tfile = ((ListBox)FFC.Controls["listBoxFiles"]).SelectedItem.ToString();
                string Savefile = FFC.Tag.ToString();
                string AppDataDir = Environment.GetFolderPath(
                    Environment.SpecialFolder.ApplicationData) + @"\Soldavo2024\";
                    // For example, the item Customers2010.db with the folder E:\Save copies
                    // %AppData%\Soldavo2024\Customers2010.db to E:\Save\Customers2010.db.
                    string Yourfilename = AppDataDir + Tfile;
                    if (DialogResult.Yes == MessageBox.Show("Source file:\n " + Yourfilename + Environment.NewLine + Environment.NewLine +
                        "Destination file:\n " + Savefile + @"\" + Tfile,
                       "Copy Prophet2024 database?", System.Windows.Forms.MessageBoxButtons.YesNo,
                                System.Windows.Forms.MessageBoxIcon.Question))
                    {
                        try
                        {
                            // The destination is the chosen folder plus the same file name, and an
                            // existing file there is overwritten.
                            File.Copy(Yourfilename, Savefile + @"\" + Tfile, true);
                            MessageBox.Show("Coping successfully completed", "Prophet2024 data file coping tool");
                        }
                        catch (Exception EX)
                        {
                            MessageBox.Show(EX.Message, "File copy error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
        }

        /// <summary>
        /// Shows the About box modally and disposes it afterwards.
        /// </summary>
        private void toolStripMenuItem1_Click_2(object sender, EventArgs e)
        {
            AboutBox AB = new AboutBox();
            AB.ShowDialog(this);
            AB.Dispose();
        }

        /// <summary>
        /// Opens FormCustomer as an MDI child with mode 2, where the Customer item passes 5.
        /// </summary>
        private void toolStripMarriageBureau_Click(object sender, EventArgs e) //Marriage bureau
        {
            FormCustomer fc = new FormCustomer(false, 2);
            fc.MdiParent = this;
            fc.Show();
        }

        /// <summary>
        /// Disposes the designer component container only when called from Dispose(), not from a
        /// finalizer, then lets the base Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menu, toolbar and status strip and applies the localized resources. It
        /// attaches the Click handlers and stores the query strings in the Tags of the Prophet data
        /// items. It also sets the form as a maximized MDI container whose Windows menu lists open
        /// children. SuspendLayout and ResumeLayout bracket the set-up so layout runs once at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain2));
            this.menuStrip = new MenuStrip();
            this.fileMenu = new ToolStripMenuItem();
            this.HoroscopeMenu = new ToolStripMenuItem();
            this.marriageCompatibilityToolStripMenuItem = new ToolStripMenuItem();
            this.muhoorthamToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItemPrasanam = new ToolStripMenuItem();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.MenuItemPanchangam = new ToolStripMenuItem();
            this.toolStripMenuYearlyPanchanga = new ToolStripMenuItem();
            this.toolStripMenuRasiTurn = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.editToolStripMenuItem = new ToolStripMenuItem();
            this.customerToolStripMenuItem = new ToolStripMenuItem();
            this.latitudeLongitudeToolStripMenuItem = new ToolStripMenuItem();
            this.prophetToolStripMenuItem = new ToolStripMenuItem();
            this.headStringsToolStripMenuItem = new ToolStripMenuItem();
            this.thithiToolStripMenuItem = new ToolStripMenuItem();
            this.nakshathraToolStripMenuItem = new ToolStripMenuItem();
            this.mahaYogasToolStripMenuItem = new ToolStripMenuItem();
            this.generalPredictionsFemaleToolStripMenuItem = new ToolStripMenuItem();
            this.generalPredictionsMaleToolStripMenuItem = new ToolStripMenuItem();
            this.bhavaPredictionsFemaleToolStripMenuItem = new ToolStripMenuItem();
            this.bhavaPredictionsMaleToolStripMenuItem = new ToolStripMenuItem();
            this.dasaPredictionsUptoAge10ToolStripMenuItem = new ToolStripMenuItem();
            this.dasaPredictionsUptoAge10ToolStripMenuItem1 = new ToolStripMenuItem();
            this.fontsToolStripMenuItem = new ToolStripMenuItem();
            this.bestDayForToolStripMenuItem = new ToolStripMenuItem();
            this.muhoorthamToolStripMenuItem1 = new ToolStripMenuItem();
            this.viewMenu = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolBarToolStripMenuItem = new ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new ToolStripMenuItem();
            this.toolisToolStripMenuItem = new ToolStripMenuItem();
            this.optionsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItemBackup = new ToolStripMenuItem();
            this.toolStripMenuItemRestore = new ToolStripMenuItem();
            this.windowsMenu = new ToolStripMenuItem();
            this.cascadeToolStripMenuItem = new ToolStripMenuItem();
            this.tileVerticalToolStripMenuItem = new ToolStripMenuItem();
            this.tileHorizontalToolStripMenuItem = new ToolStripMenuItem();
            this.closeAllToolStripMenuItem = new ToolStripMenuItem();
            this.arrangeIconsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStrip = new ToolStrip();
            this.HoroscopeToolStripButton = new ToolStripButton();
            this.MatchToolStripButton = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripButtonEphemeris = new ToolStripButton();
            this.toolStripButtonPrasanam = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripButton1 = new ToolStripButton();
            this.statusStrip1 = new StatusStrip();
            this.StatusLabel0 = new ToolStripStatusLabel();
            this.StatusLabel1 = new ToolStripStatusLabel();
            this.ToolTip = new ToolTip(this.components);
            this.toolStripMarriageBureau = new ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
            this.fileMenu,
            this.editToolStripMenuItem,
            this.viewMenu,
            this.toolisToolStripMenuItem,
            this.windowsMenu});
            this.menuStrip.MdiWindowListItem = this.windowsMenu;
            this.menuStrip.Name = "menuStrip";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.HoroscopeMenu,
            this.marriageCompatibilityToolStripMenuItem,
            this.muhoorthamToolStripMenuItem,
            this.toolStripMenuItemPrasanam,
            this.toolStripSeparator7,
            this.MenuItemPanchangam,
            this.toolStripMenuYearlyPanchanga,
            this.toolStripMenuRasiTurn,
            this.toolStripSeparator3,
            this.toolStripMenuItem1,
            this.toolStripSeparator5,
            this.exitToolStripMenuItem});
            resources.ApplyResources(this.fileMenu, "fileMenu");
            this.fileMenu.Name = "fileMenu";
            // 
            // HoroscopeMenu
            // 
            this.HoroscopeMenu.Image = Properties.Resources.StarSmall;
            this.HoroscopeMenu.Name = "HoroscopeMenu";
            resources.ApplyResources(this.HoroscopeMenu, "HoroscopeMenu");
            this.HoroscopeMenu.Click += new EventHandler(this.horoscopeToolStripMenuItem_Click);
            // 
            // marriageCompatibilityToolStripMenuItem
            // 
            resources.ApplyResources(this.marriageCompatibilityToolStripMenuItem, "marriageCompatibilityToolStripMenuItem");
            this.marriageCompatibilityToolStripMenuItem.Name = "marriageCompatibilityToolStripMenuItem";
            this.marriageCompatibilityToolStripMenuItem.Click += new EventHandler(this.marriageCompatiblityToolStripMenuItem_Click);
            // 
            // muhoorthamToolStripMenuItem
            // 
            this.muhoorthamToolStripMenuItem.Image = Properties.Resources.lamp;
            this.muhoorthamToolStripMenuItem.Name = "muhoorthamToolStripMenuItem";
            resources.ApplyResources(this.muhoorthamToolStripMenuItem, "muhoorthamToolStripMenuItem");
            this.muhoorthamToolStripMenuItem.Click += new EventHandler(this.muhoorthamToolStripMenuItem_Click);
            // 
            // toolStripMenuItemPrasanam
            // 
            resources.ApplyResources(this.toolStripMenuItemPrasanam, "toolStripMenuItemPrasanam");
            this.toolStripMenuItemPrasanam.Name = "toolStripMenuItemPrasanam";
            this.toolStripMenuItemPrasanam.Click += new EventHandler(this.toolStripMenuItemPrasanam_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // MenuItemPanchangam
            // 
            this.MenuItemPanchangam.Image = Properties.Resources.day;
            this.MenuItemPanchangam.Name = "MenuItemPanchangam";
            resources.ApplyResources(this.MenuItemPanchangam, "MenuItemPanchangam");
            this.MenuItemPanchangam.Click += new EventHandler(this.MenuItemPanchangam_Click_1);
            // 
            // toolStripMenuYearlyPanchanga
            // 
            this.toolStripMenuYearlyPanchanga.Image = Properties.Resources.download;
            this.toolStripMenuYearlyPanchanga.Name = "toolStripMenuYearlyPanchanga";
            resources.ApplyResources(this.toolStripMenuYearlyPanchanga, "toolStripMenuYearlyPanchanga");
            this.toolStripMenuYearlyPanchanga.Click += new EventHandler(this.toolStripMenuYearlyPanchanga_Click);
            // 
            // toolStripMenuRasiTurn
            // 
            this.toolStripMenuRasiTurn.Image = Properties.Resources._08_saturn_icon__1_;
            this.toolStripMenuRasiTurn.Name = "toolStripMenuRasiTurn";
            resources.ApplyResources(this.toolStripMenuRasiTurn, "toolStripMenuRasiTurn");
            this.toolStripMenuRasiTurn.Click += new EventHandler(this.toolStripMenuRasiTurn_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click_2);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new EventHandler(this.ExitToolsStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.customerToolStripMenuItem,
            this.toolStripMarriageBureau,
            this.latitudeLongitudeToolStripMenuItem,
            this.prophetToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            // 
            // customerToolStripMenuItem
            // 
            resources.ApplyResources(this.customerToolStripMenuItem, "customerToolStripMenuItem");
            this.customerToolStripMenuItem.Name = "customerToolStripMenuItem";
            this.customerToolStripMenuItem.Click += new EventHandler(this.customerToolStripMenuItem_Click);
            // 
            // latitudeLongitudeToolStripMenuItem
            // 
            this.latitudeLongitudeToolStripMenuItem.Image = Properties.Resources.EARTH;
            this.latitudeLongitudeToolStripMenuItem.Name = "latitudeLongitudeToolStripMenuItem";
            resources.ApplyResources(this.latitudeLongitudeToolStripMenuItem, "latitudeLongitudeToolStripMenuItem");
            this.latitudeLongitudeToolStripMenuItem.Click += new EventHandler(this.latitudeLongitudeToolStripMenuItem_Click);
            // 
            // prophetToolStripMenuItem
            // 
            this.prophetToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.headStringsToolStripMenuItem,
            this.thithiToolStripMenuItem,
            this.nakshathraToolStripMenuItem,
            this.mahaYogasToolStripMenuItem,
            this.generalPredictionsFemaleToolStripMenuItem,
            this.generalPredictionsMaleToolStripMenuItem,
            this.bhavaPredictionsFemaleToolStripMenuItem,
            this.bhavaPredictionsMaleToolStripMenuItem,
            this.dasaPredictionsUptoAge10ToolStripMenuItem,
            this.dasaPredictionsUptoAge10ToolStripMenuItem1,
            this.fontsToolStripMenuItem,
            this.bestDayForToolStripMenuItem,
            this.muhoorthamToolStripMenuItem1});
            this.prophetToolStripMenuItem.Image = Properties.Resources.database;
            this.prophetToolStripMenuItem.Name = "prophetToolStripMenuItem";
            resources.ApplyResources(this.prophetToolStripMenuItem, "prophetToolStripMenuItem");
            // 
            // headStringsToolStripMenuItem
            // 
            this.headStringsToolStripMenuItem.Name = "headStringsToolStripMenuItem";
            resources.ApplyResources(this.headStringsToolStripMenuItem, "headStringsToolStripMenuItem");
            this.headStringsToolStripMenuItem.Tag = "Select * From HeadStrings";
            this.headStringsToolStripMenuItem.Click += new EventHandler(this.ProphetDataEditMenuItem_Click);
            // 
            // thithiToolStripMenuItem
            // 
            this.thithiToolStripMenuItem.Name = "thithiToolStripMenuItem";
            resources.ApplyResources(this.thithiToolStripMenuItem, "thithiToolStripMenuItem");
            this.thithiToolStripMenuItem.Tag = "Select * From TITHI";
            this.thithiToolStripMenuItem.Click += new EventHandler(this.ProphetDataEditMenuItem_Click);
            // 
            // nakshathraToolStripMenuItem
            // 
            this.nakshathraToolStripMenuItem.Name = "nakshathraToolStripMenuItem";
            resources.ApplyResources(this.nakshathraToolStripMenuItem, "nakshathraToolStripMenuItem");
            this.nakshathraToolStripMenuItem.Tag = "Select * From NAKSHATRA";
            this.nakshathraToolStripMenuItem.Click += new EventHandler(this.ProphetDataEditMenuItem_Click);
            // 
            // mahaYogasToolStripMenuItem
            // 
            this.mahaYogasToolStripMenuItem.Name = "mahaYogasToolStripMenuItem";
            resources.ApplyResources(this.mahaYogasToolStripMenuItem, "mahaYogasToolStripMenuItem");
            this.mahaYogasToolStripMenuItem.Tag = "Select * From MahaYogas";
            this.mahaYogasToolStripMenuItem.Click += new EventHandler(this.ProphetDataEditMenuItem_Click);
            // 
            // generalPredictionsFemaleToolStripMenuItem
            // 
            this.generalPredictionsFemaleToolStripMenuItem.Name = "generalPredictionsFemaleToolStripMenuItem";
            resources.ApplyResources(this.generalPredictionsFemaleToolStripMenuItem, "generalPredictionsFemaleToolStripMenuItem");
            this.generalPredictionsFemaleToolStripMenuItem.Tag = "Select * From GenPhalF";
            this.generalPredictionsFemaleToolStripMenuItem.Click += new EventHandler(this.ProphetDataEditMenuItem_Click);
            // 
            // generalPredictionsMaleToolStripMenuItem
            // 
            this.generalPredictionsMaleToolStripMenuItem.Name = "generalPredictionsMaleToolStripMenuItem";
            resources.ApplyResources(this.generalPredictionsMaleToolStripMenuItem, "generalPredictionsMaleToolStripMenuItem");
            this.generalPredictionsMaleToolStripMenuItem.Tag = "Select * From GenPhalM";
            this.generalPredictionsMaleToolStripMenuItem.Click += new EventHandler(this.ProphetDataEditMenuItem_Click);
            // 
            // bhavaPredictionsFemaleToolStripMenuItem
            // 
            this.bhavaPredictionsFemaleToolStripMenuItem.Name = "bhavaPredictionsFemaleToolStripMenuItem";
            resources.ApplyResources(this.bhavaPredictionsFemaleToolStripMenuItem, "bhavaPredictionsFemaleToolStripMenuItem");
            this.bhavaPredictionsFemaleToolStripMenuItem.Tag = "Select * From RasiPhalF";
            this.bhavaPredictionsFemaleToolStripMenuItem.Click += new EventHandler(this.ProphetDataEditMenuItem_Click);
            // 
            // bhavaPredictionsMaleToolStripMenuItem
            // 
            this.bhavaPredictionsMaleToolStripMenuItem.Name = "bhavaPredictionsMaleToolStripMenuItem";
            resources.ApplyResources(this.bhavaPredictionsMaleToolStripMenuItem, "bhavaPredictionsMaleToolStripMenuItem");
            this.bhavaPredictionsMaleToolStripMenuItem.Tag = "Select * From RasiPhalM";
            this.bhavaPredictionsMaleToolStripMenuItem.Click += new EventHandler(this.ProphetDataEditMenuItem_Click);
            // 
            // dasaPredictionsUptoAge10ToolStripMenuItem
            // 
            this.dasaPredictionsUptoAge10ToolStripMenuItem.Name = "dasaPredictionsUptoAge10ToolStripMenuItem";
            resources.ApplyResources(this.dasaPredictionsUptoAge10ToolStripMenuItem, "dasaPredictionsUptoAge10ToolStripMenuItem");
            this.dasaPredictionsUptoAge10ToolStripMenuItem.Tag = "Select * From DhasaPhal10";
            this.dasaPredictionsUptoAge10ToolStripMenuItem.Click += new EventHandler(this.ProphetDataEditMenuItem_Click);
            // 
            // dasaPredictionsUptoAge10ToolStripMenuItem1
            // 
            this.dasaPredictionsUptoAge10ToolStripMenuItem1.Name = "dasaPredictionsUptoAge10ToolStripMenuItem1";
            resources.ApplyResources(this.dasaPredictionsUptoAge10ToolStripMenuItem1, "dasaPredictionsUptoAge10ToolStripMenuItem1");
            this.dasaPredictionsUptoAge10ToolStripMenuItem1.Tag = "Select * From DhasaPhal20";
            this.dasaPredictionsUptoAge10ToolStripMenuItem1.Click += new EventHandler(this.ProphetDataEditMenuItem_Click);
            // 
            // fontsToolStripMenuItem
            // 
            this.fontsToolStripMenuItem.Name = "fontsToolStripMenuItem";
            resources.ApplyResources(this.fontsToolStripMenuItem, "fontsToolStripMenuItem");
            this.fontsToolStripMenuItem.Tag = "Select * From Fonts";
            this.fontsToolStripMenuItem.Click += new EventHandler(this.ProphetDataEditMenuItem_Click);
            // 
            // bestDayForToolStripMenuItem
            // 
            this.bestDayForToolStripMenuItem.Name = "bestDayForToolStripMenuItem";
            resources.ApplyResources(this.bestDayForToolStripMenuItem, "bestDayForToolStripMenuItem");
            this.bestDayForToolStripMenuItem.Tag = "Select * From MemoStrings";
            this.bestDayForToolStripMenuItem.Click += new EventHandler(this.ProphetDataEditMenuItem_Click);
            // 
            // muhoorthamToolStripMenuItem1
            // 
            this.muhoorthamToolStripMenuItem1.Name = "muhoorthamToolStripMenuItem1";
            resources.ApplyResources(this.muhoorthamToolStripMenuItem1, "muhoorthamToolStripMenuItem1");
            this.muhoorthamToolStripMenuItem1.Tag = "Select * From Muhoortham";
            this.muhoorthamToolStripMenuItem1.Click += new EventHandler(this.muhoorthamToolStripMenuItem1_Click);
            // 
            // viewMenu
            // 
            this.viewMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripSeparator6,
            this.toolBarToolStripMenuItem,
            this.statusBarToolStripMenuItem});
            this.viewMenu.Name = "viewMenu";
            resources.ApplyResources(this.viewMenu, "viewMenu");
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolBarToolStripMenuItem
            // 
            this.toolBarToolStripMenuItem.Checked = true;
            this.toolBarToolStripMenuItem.CheckOnClick = true;
            this.toolBarToolStripMenuItem.CheckState = CheckState.Checked;
            this.toolBarToolStripMenuItem.Name = "toolBarToolStripMenuItem";
            resources.ApplyResources(this.toolBarToolStripMenuItem, "toolBarToolStripMenuItem");
            this.toolBarToolStripMenuItem.Click += new EventHandler(this.ToolBarToolStripMenuItem_Click);
            // 
            // statusBarToolStripMenuItem
            // 
            this.statusBarToolStripMenuItem.Checked = true;
            this.statusBarToolStripMenuItem.CheckOnClick = true;
            this.statusBarToolStripMenuItem.CheckState = CheckState.Checked;
            this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            resources.ApplyResources(this.statusBarToolStripMenuItem, "statusBarToolStripMenuItem");
            this.statusBarToolStripMenuItem.Click += new EventHandler(this.StatusBarToolStripMenuItem_Click);
            // 
            // toolisToolStripMenuItem
            // 
            this.toolisToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.toolStripMenuItemBackup,
            this.toolStripMenuItemRestore});
            this.toolisToolStripMenuItem.Name = "toolisToolStripMenuItem";
            resources.ApplyResources(this.toolisToolStripMenuItem, "toolisToolStripMenuItem");
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Image = Properties.Resources.images;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Click += new EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // toolStripMenuItemBackup
            // 
            this.toolStripMenuItemBackup.Image = Properties.Resources.Database_Backup_icon;
            this.toolStripMenuItemBackup.Name = "toolStripMenuItemBackup";
            resources.ApplyResources(this.toolStripMenuItemBackup, "toolStripMenuItemBackup");
            this.toolStripMenuItemBackup.Click += new EventHandler(this.toolStripMenuItemBackup_Click);
            // 
            // toolStripMenuItemRestore
            // 
            this.toolStripMenuItemRestore.Image = Properties.Resources.Data_Database_Backup_icon;
            this.toolStripMenuItemRestore.Name = "toolStripMenuItemRestore";
            resources.ApplyResources(this.toolStripMenuItemRestore, "toolStripMenuItemRestore");
            this.toolStripMenuItemRestore.Click += new EventHandler(this.toolStripMenuItemRestore_Click);
            // 
            // windowsMenu
            // 
            this.windowsMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.cascadeToolStripMenuItem,
            this.tileVerticalToolStripMenuItem,
            this.tileHorizontalToolStripMenuItem,
            this.closeAllToolStripMenuItem,
            this.arrangeIconsToolStripMenuItem});
            this.windowsMenu.Name = "windowsMenu";
            resources.ApplyResources(this.windowsMenu, "windowsMenu");
            // 
            // cascadeToolStripMenuItem
            // 
            this.cascadeToolStripMenuItem.Image = Properties.Resources.cas;
            this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
            resources.ApplyResources(this.cascadeToolStripMenuItem, "cascadeToolStripMenuItem");
            this.cascadeToolStripMenuItem.Click += new EventHandler(this.CascadeToolStripMenuItem_Click);
            // 
            // tileVerticalToolStripMenuItem
            // 
            this.tileVerticalToolStripMenuItem.Image = Properties.Resources.ver;
            this.tileVerticalToolStripMenuItem.Name = "tileVerticalToolStripMenuItem";
            resources.ApplyResources(this.tileVerticalToolStripMenuItem, "tileVerticalToolStripMenuItem");
            this.tileVerticalToolStripMenuItem.Click += new EventHandler(this.TileVerticleToolStripMenuItem_Click);
            // 
            // tileHorizontalToolStripMenuItem
            // 
            this.tileHorizontalToolStripMenuItem.Image = Properties.Resources.hor;
            this.tileHorizontalToolStripMenuItem.Name = "tileHorizontalToolStripMenuItem";
            resources.ApplyResources(this.tileHorizontalToolStripMenuItem, "tileHorizontalToolStripMenuItem");
            this.tileHorizontalToolStripMenuItem.Click += new EventHandler(this.TileHorizontalToolStripMenuItem_Click);
            // 
            // closeAllToolStripMenuItem
            // 
            this.closeAllToolStripMenuItem.Image = Properties.Resources.close;
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            resources.ApplyResources(this.closeAllToolStripMenuItem, "closeAllToolStripMenuItem");
            this.closeAllToolStripMenuItem.Click += new EventHandler(this.CloseAllToolStripMenuItem_Click);
            // 
            // arrangeIconsToolStripMenuItem
            // 
            this.arrangeIconsToolStripMenuItem.Image = Properties.Resources.arricon;
            this.arrangeIconsToolStripMenuItem.Name = "arrangeIconsToolStripMenuItem";
            resources.ApplyResources(this.arrangeIconsToolStripMenuItem, "arrangeIconsToolStripMenuItem");
            this.arrangeIconsToolStripMenuItem.Click += new EventHandler(this.ArrangeIconsToolStripMenuItem_Click);
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
            this.HoroscopeToolStripButton,
            this.MatchToolStripButton,
            this.toolStripSeparator2,
            this.toolStripButtonEphemeris,
            this.toolStripButtonPrasanam,
            this.toolStripSeparator4,
            this.toolStripButton1});
            this.toolStrip.Name = "toolStrip";
            // 
            // HoroscopeToolStripButton
            // 
            this.HoroscopeToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.HoroscopeToolStripButton.Image = Properties.Resources.StarSmall;
            resources.ApplyResources(this.HoroscopeToolStripButton, "HoroscopeToolStripButton");
            this.HoroscopeToolStripButton.Name = "HoroscopeToolStripButton";
            this.HoroscopeToolStripButton.Click += new EventHandler(this.horoscopeToolStripMenuItem_Click);
            // 
            // MatchToolStripButton
            // 
            this.MatchToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.MatchToolStripButton, "MatchToolStripButton");
            this.MatchToolStripButton.Name = "MatchToolStripButton";
            this.MatchToolStripButton.Click += new EventHandler(this.marriageCompatiblityToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButtonEphemeris
            // 
            this.toolStripButtonEphemeris.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonEphemeris, "toolStripButtonEphemeris");
            this.toolStripButtonEphemeris.Name = "toolStripButtonEphemeris";
            this.toolStripButtonEphemeris.Click += new EventHandler(this.MenuItemPanchangam_Click_1);
            // 
            // toolStripButtonPrasanam
            // 
            this.toolStripButtonPrasanam.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonPrasanam, "toolStripButtonPrasanam");
            this.toolStripButtonPrasanam.Name = "toolStripButtonPrasanam";
            this.toolStripButtonPrasanam.Click += new EventHandler(this.toolStripMenuItemPrasanam_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Name = "toolStripButton1";
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.StatusLabel0,
            this.StatusLabel1});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // StatusLabel0
            // 
            this.StatusLabel0.Name = "StatusLabel0";
            resources.ApplyResources(this.StatusLabel0, "StatusLabel0");
            // 
            // StatusLabel1
            // 
            this.StatusLabel1.Name = "StatusLabel1";
            resources.ApplyResources(this.StatusLabel1, "StatusLabel1");
            // 
            // toolStripMarriageBureau
            // 
            this.toolStripMarriageBureau.Image = Properties.Resources.Users1;
            this.toolStripMarriageBureau.Name = "toolStripMarriageBureau";
            resources.ApplyResources(this.toolStripMarriageBureau, "toolStripMarriageBureau");
            this.toolStripMarriageBureau.Click += new EventHandler(this.toolStripMarriageBureau_Click);
            // 
            // FrmMain2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FrmMain2";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.FormMain_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
