#region Using

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using PROPHET2024.Properties;

#endregion

namespace PROPHET2024
{
public partial class FrmHDI : Form
{
    #region Designer

    /// <summary>
    /// Place label text changes reuse the birth-time handler, so both refresh.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHDI));
        splitContainerDasa = new System.Windows.Forms.SplitContainer();
        DasaTree = new System.Windows.Forms.TreeView();
        richTextBoxDasaPrd = new System.Windows.Forms.RichTextBox();
        splitContainerYoga = new System.Windows.Forms.SplitContainer();
        pictureBox4 = new System.Windows.Forms.PictureBox();
        splitContainerYoga2 = new System.Windows.Forms.SplitContainer();
        lbxYoga = new System.Windows.Forms.ListBox();
        rbtnAll = new System.Windows.Forms.RadioButton();
        rbtnBenefic = new System.Windows.Forms.RadioButton();
        rbtnAllApp = new System.Windows.Forms.RadioButton();
        tbxYoga = new System.Windows.Forms.TextBox();
        splitContainerFace = new System.Windows.Forms.SplitContainer();
        listViewFace = new System.Windows.Forms.ListView();
        listViewPos = new System.Windows.Forms.ListView();
        splitContainerBhava = new System.Windows.Forms.SplitContainer();
        pictureBoxBhava = new System.Windows.Forms.PictureBox();
        labelBhava0 = new System.Windows.Forms.Label();
        listViewBhava = new System.Windows.Forms.ListView();
        labelBhava1 = new System.Windows.Forms.Label();
        splitterAstk = new System.Windows.Forms.SplitContainer();
        listViewAstakV = new System.Windows.Forms.ListView();
        labelAstak = new System.Windows.Forms.Label();
        listViewAstakIm = new System.Windows.Forms.ListView();
        splitContainerPapa = new System.Windows.Forms.SplitContainer();
        labelPapa3 = new System.Windows.Forms.Label();
        labelPapa2 = new System.Windows.Forms.Label();
        listViewPapaRasi = new System.Windows.Forms.ListView();
        labelPapa1 = new System.Windows.Forms.Label();
        groupBox2 = new System.Windows.Forms.GroupBox();
        cbRet = new System.Windows.Forms.CheckBox();
        cbJupiterAspect = new System.Windows.Forms.CheckBox();
        cbMowddyam = new System.Windows.Forms.CheckBox();
        cbSwaShethram = new System.Windows.Forms.CheckBox();
        cbUcham = new System.Windows.Forms.CheckBox();
        cbMoolaTrikona = new System.Windows.Forms.CheckBox();
        cbNeecham = new System.Windows.Forms.CheckBox();
        splitContainer1 = new System.Windows.Forms.SplitContainer();
        rbBhavaBasedPapa = new System.Windows.Forms.RadioButton();
        rbRasiBasedPapa = new System.Windows.Forms.RadioButton();
        listViewPapaCharts = new System.Windows.Forms.ListView();
        splitContainerAstrologer = new System.Windows.Forms.SplitContainer();
        splitContainerA = new System.Windows.Forms.SplitContainer();
        textBoxAstro = new System.Windows.Forms.TextBox();
        DasaTreeAstro = new System.Windows.Forms.TreeView();
        listViewChartAstro = new System.Windows.Forms.ListView();
        TxbName = new System.Windows.Forms.TextBox();
        LblName = new System.Windows.Forms.Label();
        groupBoxSex = new System.Windows.Forms.GroupBox();
        RbtnFemale = new System.Windows.Forms.RadioButton();
        RbtnMale = new System.Windows.Forms.RadioButton();
        bDateTime = new System.Windows.Forms.DateTimePicker();
        GBoxPlace = new System.Windows.Forms.GroupBox();
        btnGoogle = new System.Windows.Forms.Button();
        comboBoxPlace = new System.Windows.Forms.ComboBox();
        labelLatLon = new System.Windows.Forms.Label();
        tabControl2 = new System.Windows.Forms.TabControl();
        tabPage0 = new System.Windows.Forms.TabPage();
        groupBox5 = new System.Windows.Forms.GroupBox();
        tabControlPreview = new System.Windows.Forms.TabControl();
        tabPageFace = new System.Windows.Forms.TabPage();
        tabPageCharts = new System.Windows.Forms.TabPage();
        listViewChart = new System.Windows.Forms.ListView();
        tabPageDasa = new System.Windows.Forms.TabPage();
        tabPageBhava = new System.Windows.Forms.TabPage();
        tabPageShadV = new System.Windows.Forms.TabPage();
        listViewShadV = new System.Windows.Forms.ListView();
        labelShadV = new System.Windows.Forms.Label();
        tabPageAstaka = new System.Windows.Forms.TabPage();
        tabPagePapa = new System.Windows.Forms.TabPage();
        tabPageYogas = new System.Windows.Forms.TabPage();
        tabPagePred = new System.Windows.Forms.TabPage();
        richTextBoxPred = new System.Windows.Forms.RichTextBox();
        tabGochara = new System.Windows.Forms.TabPage();
        richTextBoxGochara = new System.Windows.Forms.RichTextBox();
        tabPageAstro = new System.Windows.Forms.TabPage();
        Panch = new System.Windows.Forms.TabPage();
        listViewPanchagam = new System.Windows.Forms.ListView();
        tabDay = new System.Windows.Forms.TabPage();
        richTextBoxDay = new System.Windows.Forms.RichTextBox();
        tabBirthDays = new System.Windows.Forms.TabPage();
        textBoxBirthDays = new System.Windows.Forms.TextBox();
        groupBox1 = new System.Windows.Forms.GroupBox();
        labelStar = new System.Windows.Forms.Label();
        btnSearchStar = new System.Windows.Forms.Button();
        label2 = new System.Windows.Forms.Label();
        label1 = new System.Windows.Forms.Label();
        dateTimePickerBirthFrom = new System.Windows.Forms.DateTimePicker();
        dateTimePickerBirthTo = new System.Windows.Forms.DateTimePicker();
        radioButtonYearly = new System.Windows.Forms.RadioButton();
        radioButtonMonthly = new System.Windows.Forms.RadioButton();
        tabPageBigRasi = new System.Windows.Forms.TabPage();
        pictureBoxBigRasi = new System.Windows.Forms.PictureBox();
        tabPage1 = new System.Windows.Forms.TabPage();
        cbGochara = new System.Windows.Forms.CheckBox();
        groupBox6 = new System.Windows.Forms.GroupBox();
        label3 = new System.Windows.Forms.Label();
        label4 = new System.Windows.Forms.Label();
        dateTimeToStar = new System.Windows.Forms.DateTimePicker();
        dateTimeFromStar = new System.Windows.Forms.DateTimePicker();
        rbStarYearly = new System.Windows.Forms.RadioButton();
        cbBirthStar = new System.Windows.Forms.CheckBox();
        rbStarMonthly = new System.Windows.Forms.RadioButton();
        groupBox4 = new System.Windows.Forms.GroupBox();
        label6 = new System.Windows.Forms.Label();
        label5 = new System.Windows.Forms.Label();
        DTdasaTo = new System.Windows.Forms.DateTimePicker();
        DTdasaFrom = new System.Windows.Forms.DateTimePicker();
        CbPratyantar = new System.Windows.Forms.CheckBox();
        CbAdasa = new System.Windows.Forms.CheckBox();
        CbAntharPrediction = new System.Windows.Forms.CheckBox();
        CbMahaPrediction = new System.Windows.Forms.CheckBox();
        CbMdasa = new System.Windows.Forms.CheckBox();
        groupBox3 = new System.Windows.Forms.GroupBox();
        rbBenfYogas = new System.Windows.Forms.RadioButton();
        rbAllAppYogas = new System.Windows.Forms.RadioButton();
        cbYogas = new System.Windows.Forms.CheckBox();
        BtnSelect = new System.Windows.Forms.Button();
        btnUnselect = new System.Windows.Forms.Button();
        cbPapaValueBhava = new System.Windows.Forms.CheckBox();
        CbCover = new System.Windows.Forms.CheckBox();
        CbPanchanga = new System.Windows.Forms.CheckBox();
        CbBavaChart = new System.Windows.Forms.CheckBox();
        CbPredictionsG = new System.Windows.Forms.CheckBox();
        CbAmsakaCharts = new System.Windows.Forms.CheckBox();
        CbLagna = new System.Windows.Forms.CheckBox();
        CbVarga = new System.Windows.Forms.CheckBox();
        CbAstak = new System.Windows.Forms.CheckBox();
        CbFacePage = new System.Windows.Forms.CheckBox();
        cbBhavaPosition = new System.Windows.Forms.CheckBox();
        CbPosition = new System.Windows.Forms.CheckBox();
        CbRasi = new System.Windows.Forms.CheckBox();
        imageList1 = new System.Windows.Forms.ImageList(components);
        GbPaperSize = new System.Windows.Forms.GroupBox();
        rbA5inA5 = new System.Windows.Forms.RadioButton();
        rbA5inA4 = new System.Windows.Forms.RadioButton();
        rbA4inA4 = new System.Windows.Forms.RadioButton();
        lblFontSize = new System.Windows.Forms.Label();
        BtnHoroscope = new System.Windows.Forms.Button();
        panel4 = new System.Windows.Forms.Panel();
        BtnImport = new System.Windows.Forms.Button();
        btnSave = new System.Windows.Forms.Button();
        groupBoxTime = new System.Windows.Forms.GroupBox();
        button2 = new System.Windows.Forms.Button();
        btnMalDateCon = new System.Windows.Forms.Button();
        panel3 = new System.Windows.Forms.Panel();
        panel8 = new System.Windows.Forms.Panel();
        groupBox8 = new System.Windows.Forms.GroupBox();
        btnWordPanchangam = new System.Windows.Forms.Button();
        btnWordPrasnam = new System.Windows.Forms.Button();
        BtnWordHoroscope = new System.Windows.Forms.Button();
        buttonPrasnam = new System.Windows.Forms.Button();
        buttonPanchangam = new System.Windows.Forms.Button();
        HoroTip = new System.Windows.Forms.ToolTip(components);
        ((System.ComponentModel.ISupportInitialize)splitContainerDasa).BeginInit();
        splitContainerDasa.Panel1.SuspendLayout();
        splitContainerDasa.Panel2.SuspendLayout();
        splitContainerDasa.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerYoga).BeginInit();
        splitContainerYoga.Panel1.SuspendLayout();
        splitContainerYoga.Panel2.SuspendLayout();
        splitContainerYoga.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerYoga2).BeginInit();
        splitContainerYoga2.Panel1.SuspendLayout();
        splitContainerYoga2.Panel2.SuspendLayout();
        splitContainerYoga2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerFace).BeginInit();
        splitContainerFace.Panel1.SuspendLayout();
        splitContainerFace.Panel2.SuspendLayout();
        splitContainerFace.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerBhava).BeginInit();
        splitContainerBhava.Panel1.SuspendLayout();
        splitContainerBhava.Panel2.SuspendLayout();
        splitContainerBhava.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBoxBhava).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitterAstk).BeginInit();
        splitterAstk.Panel1.SuspendLayout();
        splitterAstk.Panel2.SuspendLayout();
        splitterAstk.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerPapa).BeginInit();
        splitContainerPapa.Panel1.SuspendLayout();
        splitContainerPapa.Panel2.SuspendLayout();
        splitContainerPapa.SuspendLayout();
        groupBox2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
        splitContainer1.Panel1.SuspendLayout();
        splitContainer1.Panel2.SuspendLayout();
        splitContainer1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerAstrologer).BeginInit();
        splitContainerAstrologer.Panel1.SuspendLayout();
        splitContainerAstrologer.Panel2.SuspendLayout();
        splitContainerAstrologer.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerA).BeginInit();
        splitContainerA.Panel1.SuspendLayout();
        splitContainerA.Panel2.SuspendLayout();
        splitContainerA.SuspendLayout();
        groupBoxSex.SuspendLayout();
        GBoxPlace.SuspendLayout();
        tabControl2.SuspendLayout();
        tabPage0.SuspendLayout();
        groupBox5.SuspendLayout();
        tabControlPreview.SuspendLayout();
        tabPageFace.SuspendLayout();
        tabPageCharts.SuspendLayout();
        tabPageDasa.SuspendLayout();
        tabPageBhava.SuspendLayout();
        tabPageShadV.SuspendLayout();
        tabPageAstaka.SuspendLayout();
        tabPagePapa.SuspendLayout();
        tabPageYogas.SuspendLayout();
        tabPagePred.SuspendLayout();
        tabGochara.SuspendLayout();
        tabPageAstro.SuspendLayout();
        Panch.SuspendLayout();
        tabDay.SuspendLayout();
        tabBirthDays.SuspendLayout();
        groupBox1.SuspendLayout();
        tabPageBigRasi.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBoxBigRasi).BeginInit();
        tabPage1.SuspendLayout();
        groupBox6.SuspendLayout();
        groupBox4.SuspendLayout();
        groupBox3.SuspendLayout();
        GbPaperSize.SuspendLayout();
        panel4.SuspendLayout();
        groupBoxTime.SuspendLayout();
        panel3.SuspendLayout();
        panel8.SuspendLayout();
        groupBox8.SuspendLayout();
        this.SuspendLayout();
        //
        // splitContainerDasa
        //
        resources.ApplyResources(splitContainerDasa, "splitContainerDasa");
        splitContainerDasa.Name = "splitContainerDasa";
        splitContainerDasa.Panel1.Controls.Add(DasaTree);
        splitContainerDasa.Panel2.Controls.Add(richTextBoxDasaPrd);
        //
        // DasaTree
        //
        resources.ApplyResources(DasaTree, "DasaTree");
        DasaTree.Name = "DasaTree";
        DasaTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(DasaTree_AfterSelect);
        //
        // richTextBoxDasaPrd
        //
        resources.ApplyResources(richTextBoxDasaPrd, "richTextBoxDasaPrd");
        richTextBoxDasaPrd.Name = "richTextBoxDasaPrd";
        //
        // splitContainerYoga
        //
        resources.ApplyResources(splitContainerYoga, "splitContainerYoga");
        splitContainerYoga.Name = "splitContainerYoga";
        splitContainerYoga.Panel1.Controls.Add(pictureBox4);
        splitContainerYoga.Panel2.Controls.Add(splitContainerYoga2);
        //
        // pictureBox4
        //
        resources.ApplyResources(pictureBox4, "pictureBox4");
        pictureBox4.Name = "pictureBox4";
        pictureBox4.TabStop = false;
        //
        // splitContainerYoga2
        //
        resources.ApplyResources(splitContainerYoga2, "splitContainerYoga2");
        splitContainerYoga2.Name = "splitContainerYoga2";
        splitContainerYoga2.Panel1.Controls.Add(lbxYoga);
        splitContainerYoga2.Panel1.Controls.Add(rbtnAll);
        splitContainerYoga2.Panel1.Controls.Add(rbtnBenefic);
        splitContainerYoga2.Panel1.Controls.Add(rbtnAllApp);
        splitContainerYoga2.Panel2.Controls.Add(tbxYoga);
        //
        // lbxYoga
        //
        resources.ApplyResources(lbxYoga, "lbxYoga");
        lbxYoga.FormattingEnabled = true;
        lbxYoga.Name = "lbxYoga";
        lbxYoga.Sorted = true;
        lbxYoga.SelectedIndexChanged += new System.EventHandler(listBox1_SelectedIndexChanged);
        //
        // rbtnAll
        //
        resources.ApplyResources(rbtnAll, "rbtnAll");
        rbtnAll.Name = "rbtnAll";
        rbtnAll.UseVisualStyleBackColor = true;
        rbtnAll.CheckedChanged += new System.EventHandler(rbtnAll_CheckedChanged);
        //
        // rbtnBenefic
        //
        resources.ApplyResources(rbtnBenefic, "rbtnBenefic");
        rbtnBenefic.Name = "rbtnBenefic";
        rbtnBenefic.UseVisualStyleBackColor = true;
        rbtnBenefic.CheckedChanged += new System.EventHandler(rbtnBenefic_CheckedChanged);
        //
        // rbtnAllApp
        //
        resources.ApplyResources(rbtnAllApp, "rbtnAllApp");
        rbtnAllApp.Checked = true;
        rbtnAllApp.Name = "rbtnAllApp";
        rbtnAllApp.TabStop = true;
        rbtnAllApp.UseVisualStyleBackColor = true;
        rbtnAllApp.CheckedChanged += new System.EventHandler(rbtnAllApp_CheckedChanged);
        //
        // tbxYoga
        //
        resources.ApplyResources(tbxYoga, "tbxYoga");
        tbxYoga.Name = "tbxYoga";
        //
        // splitContainerFace
        //
        resources.ApplyResources(splitContainerFace, "splitContainerFace");
        splitContainerFace.Name = "splitContainerFace";
        splitContainerFace.Panel1.Controls.Add(listViewFace);
        splitContainerFace.Panel2.Controls.Add(listViewPos);
        //
        // listViewFace
        //
        resources.ApplyResources(listViewFace, "listViewFace");
        listViewFace.FullRowSelect = true;
        listViewFace.GridLines = true;
        listViewFace.HideSelection = false;
        listViewFace.Name = "listViewFace";
        listViewFace.UseCompatibleStateImageBehavior = false;
        listViewFace.View = System.Windows.Forms.View.Details;
        //
        // listViewPos
        //
        resources.ApplyResources(listViewPos, "listViewPos");
        listViewPos.FullRowSelect = true;
        listViewPos.GridLines = true;
        listViewPos.HideSelection = false;
        listViewPos.Name = "listViewPos";
        listViewPos.UseCompatibleStateImageBehavior = false;
        listViewPos.View = System.Windows.Forms.View.Details;
        //
        // splitContainerBhava
        //
        resources.ApplyResources(splitContainerBhava, "splitContainerBhava");
        splitContainerBhava.Name = "splitContainerBhava";
        splitContainerBhava.Panel1.Controls.Add(pictureBoxBhava);
        splitContainerBhava.Panel1.Controls.Add(labelBhava0);
        splitContainerBhava.Panel2.Controls.Add(listViewBhava);
        splitContainerBhava.Panel2.Controls.Add(labelBhava1);
        //
        // pictureBoxBhava
        //
        resources.ApplyResources(pictureBoxBhava, "pictureBoxBhava");
        pictureBoxBhava.Name = "pictureBoxBhava";
        pictureBoxBhava.TabStop = false;
        //
        // labelBhava0
        //
        resources.ApplyResources(labelBhava0, "labelBhava0");
        labelBhava0.Name = "labelBhava0";
        //
        // listViewBhava
        //
        resources.ApplyResources(listViewBhava, "listViewBhava");
        listViewBhava.FullRowSelect = true;
        listViewBhava.GridLines = true;
        listViewBhava.HideSelection = false;
        listViewBhava.Name = "listViewBhava";
        listViewBhava.UseCompatibleStateImageBehavior = false;
        listViewBhava.View = System.Windows.Forms.View.Details;
        //
        // labelBhava1
        //
        resources.ApplyResources(labelBhava1, "labelBhava1");
        labelBhava1.Name = "labelBhava1";
        //
        // splitterAstk
        //
        resources.ApplyResources(splitterAstk, "splitterAstk");
        splitterAstk.Name = "splitterAstk";
        splitterAstk.Panel1.Controls.Add(listViewAstakV);
        splitterAstk.Panel1.Controls.Add(labelAstak);
        splitterAstk.Panel2.Controls.Add(listViewAstakIm);
        //
        // listViewAstakV
        //
        resources.ApplyResources(listViewAstakV, "listViewAstakV");
        listViewAstakV.FullRowSelect = true;
        listViewAstakV.GridLines = true;
        listViewAstakV.HideSelection = false;
        listViewAstakV.Name = "listViewAstakV";
        listViewAstakV.UseCompatibleStateImageBehavior = false;
        listViewAstakV.View = System.Windows.Forms.View.Details;
        //
        // labelAstak
        //
        resources.ApplyResources(labelAstak, "labelAstak");
        labelAstak.Name = "labelAstak";
        //
        // listViewAstakIm
        //
        resources.ApplyResources(listViewAstakIm, "listViewAstakIm");
        listViewAstakIm.HideSelection = false;
        listViewAstakIm.Name = "listViewAstakIm";
        listViewAstakIm.UseCompatibleStateImageBehavior = false;
        //
        // splitContainerPapa
        //
        resources.ApplyResources(splitContainerPapa, "splitContainerPapa");
        splitContainerPapa.Name = "splitContainerPapa";
        splitContainerPapa.Panel1.Controls.Add(labelPapa3);
        splitContainerPapa.Panel1.Controls.Add(labelPapa2);
        splitContainerPapa.Panel1.Controls.Add(listViewPapaRasi);
        splitContainerPapa.Panel1.Controls.Add(labelPapa1);
        splitContainerPapa.Panel1.Controls.Add(groupBox2);
        splitContainerPapa.Panel2.Controls.Add(splitContainer1);
        //
        // labelPapa3
        //
        resources.ApplyResources(labelPapa3, "labelPapa3");
        labelPapa3.Name = "labelPapa3";
        //
        // labelPapa2
        //
        resources.ApplyResources(labelPapa2, "labelPapa2");
        labelPapa2.Name = "labelPapa2";
        //
        // listViewPapaRasi
        //
        resources.ApplyResources(listViewPapaRasi, "listViewPapaRasi");
        listViewPapaRasi.FullRowSelect = true;
        listViewPapaRasi.GridLines = true;
        listViewPapaRasi.HideSelection = false;
        listViewPapaRasi.Name = "listViewPapaRasi";
        listViewPapaRasi.UseCompatibleStateImageBehavior = false;
        listViewPapaRasi.View = System.Windows.Forms.View.Details;
        //
        // labelPapa1
        //
        labelPapa1.AutoEllipsis = true;
        resources.ApplyResources(labelPapa1, "labelPapa1");
        labelPapa1.Name = "labelPapa1";
        //
        // groupBox2
        //
        groupBox2.Controls.Add(cbRet);
        groupBox2.Controls.Add(cbJupiterAspect);
        groupBox2.Controls.Add(cbMowddyam);
        groupBox2.Controls.Add(cbSwaShethram);
        groupBox2.Controls.Add(cbUcham);
        groupBox2.Controls.Add(cbMoolaTrikona);
        groupBox2.Controls.Add(cbNeecham);
        resources.ApplyResources(groupBox2, "groupBox2");
        groupBox2.Name = "groupBox2";
        groupBox2.TabStop = false;
        //
        // cbRet
        //
        resources.ApplyResources(cbRet, "cbRet");
        cbRet.Checked = true;
        cbRet.CheckState = System.Windows.Forms.CheckState.Checked;
        cbRet.Name = "cbRet";
        cbRet.UseVisualStyleBackColor = true;
        cbRet.CheckedChanged += new System.EventHandler(cbRet_CheckedChanged);
        //
        // cbJupiterAspect
        //
        resources.ApplyResources(cbJupiterAspect, "cbJupiterAspect");
        cbJupiterAspect.Checked = true;
        cbJupiterAspect.CheckState = System.Windows.Forms.CheckState.Checked;
        cbJupiterAspect.Name = "cbJupiterAspect";
        cbJupiterAspect.UseVisualStyleBackColor = true;
        cbJupiterAspect.CheckedChanged += new System.EventHandler(cbJupiterAspect_CheckedChanged);
        //
        // cbMowddyam
        //
        resources.ApplyResources(cbMowddyam, "cbMowddyam");
        cbMowddyam.Checked = true;
        cbMowddyam.CheckState = System.Windows.Forms.CheckState.Checked;
        cbMowddyam.Name = "cbMowddyam";
        cbMowddyam.UseVisualStyleBackColor = true;
        cbMowddyam.CheckedChanged += new System.EventHandler(cbMowddyam_CheckedChanged);
        //
        // cbSwaShethram
        //
        resources.ApplyResources(cbSwaShethram, "cbSwaShethram");
        cbSwaShethram.Checked = true;
        cbSwaShethram.CheckState = System.Windows.Forms.CheckState.Checked;
        cbSwaShethram.Name = "cbSwaShethram";
        cbSwaShethram.UseVisualStyleBackColor = true;
        cbSwaShethram.CheckedChanged += new System.EventHandler(cbSwaShethram_CheckedChanged);
        //
        // cbUcham
        //
        resources.ApplyResources(cbUcham, "cbUcham");
        cbUcham.Checked = true;
        cbUcham.CheckState = System.Windows.Forms.CheckState.Checked;
        cbUcham.Name = "cbUcham";
        cbUcham.UseVisualStyleBackColor = true;
        cbUcham.CheckedChanged += new System.EventHandler(cbUcham_CheckedChanged);
        //
        // cbMoolaTrikona
        //
        resources.ApplyResources(cbMoolaTrikona, "cbMoolaTrikona");
        cbMoolaTrikona.Checked = true;
        cbMoolaTrikona.CheckState = System.Windows.Forms.CheckState.Checked;
        cbMoolaTrikona.Name = "cbMoolaTrikona";
        cbMoolaTrikona.UseVisualStyleBackColor = true;
        cbMoolaTrikona.CheckedChanged += new System.EventHandler(cbMoolaTrikona_CheckedChanged);
        //
        // cbNeecham
        //
        resources.ApplyResources(cbNeecham, "cbNeecham");
        cbNeecham.Checked = true;
        cbNeecham.CheckState = System.Windows.Forms.CheckState.Checked;
        cbNeecham.Name = "cbNeecham";
        cbNeecham.UseVisualStyleBackColor = true;
        cbNeecham.CheckedChanged += new System.EventHandler(cbNeecham_CheckedChanged);
        //
        // splitContainer1
        //
        resources.ApplyResources(splitContainer1, "splitContainer1");
        splitContainer1.Name = "splitContainer1";
        splitContainer1.Panel1.Controls.Add(rbBhavaBasedPapa);
        splitContainer1.Panel1.Controls.Add(rbRasiBasedPapa);
        splitContainer1.Panel2.Controls.Add(listViewPapaCharts);
        //
        // rbBhavaBasedPapa
        //
        resources.ApplyResources(rbBhavaBasedPapa, "rbBhavaBasedPapa");
        rbBhavaBasedPapa.Name = "rbBhavaBasedPapa";
        rbBhavaBasedPapa.UseVisualStyleBackColor = true;
        //
        // rbRasiBasedPapa
        //
        resources.ApplyResources(rbRasiBasedPapa, "rbRasiBasedPapa");
        rbRasiBasedPapa.Checked = true;
        rbRasiBasedPapa.Name = "rbRasiBasedPapa";
        rbRasiBasedPapa.TabStop = true;
        rbRasiBasedPapa.UseVisualStyleBackColor = true;
        rbRasiBasedPapa.CheckedChanged += new System.EventHandler(rbRasiBasedPapa_CheckedChanged);
        //
        // listViewPapaCharts
        //
        resources.ApplyResources(listViewPapaCharts, "listViewPapaCharts");
        listViewPapaCharts.HideSelection = false;
        listViewPapaCharts.Name = "listViewPapaCharts";
        listViewPapaCharts.UseCompatibleStateImageBehavior = false;
        //
        // splitContainerAstrologer
        //
        resources.ApplyResources(splitContainerAstrologer, "splitContainerAstrologer");
        splitContainerAstrologer.Name = "splitContainerAstrologer";
        splitContainerAstrologer.Panel1.Controls.Add(splitContainerA);
        splitContainerAstrologer.Panel2.Controls.Add(listViewChartAstro);
        //
        // splitContainerA
        //
        resources.ApplyResources(splitContainerA, "splitContainerA");
        splitContainerA.Name = "splitContainerA";
        splitContainerA.Panel1.Controls.Add(textBoxAstro);
        splitContainerA.Panel2.Controls.Add(DasaTreeAstro);
        //
        // textBoxAstro
        //
        resources.ApplyResources(textBoxAstro, "textBoxAstro");
        textBoxAstro.Name = "textBoxAstro";
        textBoxAstro.ReadOnly = true;
        //
        // DasaTreeAstro
        //
        resources.ApplyResources(DasaTreeAstro, "DasaTreeAstro");
        DasaTreeAstro.Name = "DasaTreeAstro";
        //
        // listViewChartAstro
        //
        resources.ApplyResources(listViewChartAstro, "listViewChartAstro");
        listViewChartAstro.HideSelection = false;
        listViewChartAstro.Name = "listViewChartAstro";
        listViewChartAstro.UseCompatibleStateImageBehavior = false;
        //
        // TxbName
        //
        resources.ApplyResources(TxbName, "TxbName");
        TxbName.Name = "TxbName";
        //
        // LblName
        //
        resources.ApplyResources(LblName, "LblName");
        LblName.Name = "LblName";
        //
        // groupBoxSex
        //
        groupBoxSex.Controls.Add(RbtnFemale);
        groupBoxSex.Controls.Add(RbtnMale);
        resources.ApplyResources(groupBoxSex, "groupBoxSex");
        groupBoxSex.Name = "groupBoxSex";
        groupBoxSex.TabStop = false;
        //
        // RbtnFemale
        //
        resources.ApplyResources(RbtnFemale, "RbtnFemale");
        RbtnFemale.Name = "RbtnFemale";
        HoroTip.SetToolTip(RbtnFemale, resources.GetString("RbtnFemale.ToolTip"));
        RbtnFemale.UseVisualStyleBackColor = true;
        //
        // RbtnMale
        //
        resources.ApplyResources(RbtnMale, "RbtnMale");
        RbtnMale.Checked = true;
        RbtnMale.Name = "RbtnMale";
        RbtnMale.TabStop = true;
        HoroTip.SetToolTip(RbtnMale, resources.GetString("RbtnMale.ToolTip"));
        RbtnMale.UseVisualStyleBackColor = true;
        //
        // bDateTime
        //
        resources.ApplyResources(bDateTime, "bDateTime");
        bDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        bDateTime.MaxDate = new System.DateTime(2026, 12, 31, 0, 0, 0, 0);
        bDateTime.MinDate = new System.DateTime(2022, 1, 1, 0, 0, 0, 0);
        bDateTime.Name = "bDateTime";
        HoroTip.SetToolTip(bDateTime, resources.GetString("bDateTime.ToolTip"));
        bDateTime.Value = new System.DateTime(2024, 1, 1, 0, 0, 0, 0);
        bDateTime.ValueChanged += new System.EventHandler(bDateTime_ValueChanged);
        //
        // GBoxPlace
        //
        GBoxPlace.Controls.Add(btnGoogle);
        GBoxPlace.Controls.Add(comboBoxPlace);
        GBoxPlace.Controls.Add(labelLatLon);
        resources.ApplyResources(GBoxPlace, "GBoxPlace");
        GBoxPlace.Name = "GBoxPlace";
        GBoxPlace.TabStop = false;
        //
        // btnGoogle
        //
        resources.ApplyResources(btnGoogle, "btnGoogle");
        btnGoogle.BackColor = System.Drawing.SystemColors.ControlLightLight;
        btnGoogle.Name = "btnGoogle";
        HoroTip.SetToolTip(btnGoogle, resources.GetString("btnGoogle.ToolTip"));
        btnGoogle.UseVisualStyleBackColor = false;
        btnGoogle.Click += new System.EventHandler(btnGoogle_Click);
        //
        // comboBoxPlace
        //
        comboBoxPlace.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        comboBoxPlace.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        resources.ApplyResources(comboBoxPlace, "comboBoxPlace");
        comboBoxPlace.Name = "comboBoxPlace";
        HoroTip.SetToolTip(comboBoxPlace, resources.GetString("comboBoxPlace.ToolTip"));
        comboBoxPlace.SelectedIndexChanged += new System.EventHandler(comboBoxPlace_SelectedIndexChanged);
        //
        // labelLatLon
        //
        resources.ApplyResources(labelLatLon, "labelLatLon");
        labelLatLon.Name = "labelLatLon";
        labelLatLon.TextChanged += new System.EventHandler(bDateTime_ValueChanged);
        //
        // tabControl2
        //
        tabControl2.Controls.Add(tabPage0);
        tabControl2.Controls.Add(tabPage1);
        resources.ApplyResources(tabControl2, "tabControl2");
        tabControl2.HotTrack = true;
        tabControl2.ImageList = imageList1;
        tabControl2.Name = "tabControl2";
        tabControl2.SelectedIndex = 0;
        //
        // tabPage0
        //
        tabPage0.AllowDrop = true;
        tabPage0.Controls.Add(groupBox5);
        resources.ApplyResources(tabPage0, "tabPage0");
        tabPage0.Name = "tabPage0";
        tabPage0.UseVisualStyleBackColor = true;
        //
        // groupBox5
        //
        groupBox5.Controls.Add(tabControlPreview);
        resources.ApplyResources(groupBox5, "groupBox5");
        groupBox5.Name = "groupBox5";
        groupBox5.TabStop = false;
        //
        // tabControlPreview
        //
        tabControlPreview.Controls.Add(tabPageFace);
        tabControlPreview.Controls.Add(tabPageCharts);
        tabControlPreview.Controls.Add(tabPageDasa);
        tabControlPreview.Controls.Add(tabPageBhava);
        tabControlPreview.Controls.Add(tabPageShadV);
        tabControlPreview.Controls.Add(tabPageAstaka);
        tabControlPreview.Controls.Add(tabPagePapa);
        tabControlPreview.Controls.Add(tabPageYogas);
        tabControlPreview.Controls.Add(tabPagePred);
        tabControlPreview.Controls.Add(tabGochara);
        tabControlPreview.Controls.Add(tabPageAstro);
        tabControlPreview.Controls.Add(Panch);
        tabControlPreview.Controls.Add(tabDay);
        tabControlPreview.Controls.Add(tabBirthDays);
        tabControlPreview.Controls.Add(tabPageBigRasi);
        resources.ApplyResources(tabControlPreview, "tabControlPreview");
        tabControlPreview.Name = "tabControlPreview";
        tabControlPreview.SelectedIndex = 0;
        tabControlPreview.SelectedIndexChanged += new System.EventHandler(tabControl1_SelectedIndexChanged);
        //
        // tabPageFace
        //
        tabPageFace.Controls.Add(splitContainerFace);
        resources.ApplyResources(tabPageFace, "tabPageFace");
        tabPageFace.Name = "tabPageFace";
        tabPageFace.UseVisualStyleBackColor = true;
        //
        // tabPageCharts
        //
        tabPageCharts.Controls.Add(listViewChart);
        resources.ApplyResources(tabPageCharts, "tabPageCharts");
        tabPageCharts.Name = "tabPageCharts";
        tabPageCharts.UseVisualStyleBackColor = true;
        //
        // listViewChart
        //
        resources.ApplyResources(listViewChart, "listViewChart");
        listViewChart.GridLines = true;
        listViewChart.HideSelection = false;
        listViewChart.Name = "listViewChart";
        listViewChart.UseCompatibleStateImageBehavior = false;
        //
        // tabPageDasa
        //
        tabPageDasa.Controls.Add(splitContainerDasa);
        resources.ApplyResources(tabPageDasa, "tabPageDasa");
        tabPageDasa.Name = "tabPageDasa";
        tabPageDasa.UseVisualStyleBackColor = true;
        //
        // tabPageBhava
        //
        tabPageBhava.Controls.Add(splitContainerBhava);
        resources.ApplyResources(tabPageBhava, "tabPageBhava");
        tabPageBhava.Name = "tabPageBhava";
        tabPageBhava.UseVisualStyleBackColor = true;
        //
        // tabPageShadV
        //
        tabPageShadV.Controls.Add(listViewShadV);
        tabPageShadV.Controls.Add(labelShadV);
        resources.ApplyResources(tabPageShadV, "tabPageShadV");
        tabPageShadV.Name = "tabPageShadV";
        tabPageShadV.UseVisualStyleBackColor = true;
        //
        // listViewShadV
        //
        resources.ApplyResources(listViewShadV, "listViewShadV");
        listViewShadV.FullRowSelect = true;
        listViewShadV.GridLines = true;
        listViewShadV.HideSelection = false;
        listViewShadV.Name = "listViewShadV";
        listViewShadV.UseCompatibleStateImageBehavior = false;
        listViewShadV.View = System.Windows.Forms.View.Details;
        //
        // labelShadV
        //
        resources.ApplyResources(labelShadV, "labelShadV");
        labelShadV.Name = "labelShadV";
        //
        // tabPageAstaka
        //
        tabPageAstaka.Controls.Add(splitterAstk);
        resources.ApplyResources(tabPageAstaka, "tabPageAstaka");
        tabPageAstaka.Name = "tabPageAstaka";
        tabPageAstaka.UseVisualStyleBackColor = true;
        //
        // tabPagePapa
        //
        tabPagePapa.Controls.Add(splitContainerPapa);
        resources.ApplyResources(tabPagePapa, "tabPagePapa");
        tabPagePapa.Name = "tabPagePapa";
        tabPagePapa.UseVisualStyleBackColor = true;
        //
        // tabPageYogas
        //
        tabPageYogas.Controls.Add(splitContainerYoga);
        resources.ApplyResources(tabPageYogas, "tabPageYogas");
        tabPageYogas.Name = "tabPageYogas";
        tabPageYogas.UseVisualStyleBackColor = true;
        //
        // tabPagePred
        //
        tabPagePred.Controls.Add(richTextBoxPred);
        resources.ApplyResources(tabPagePred, "tabPagePred");
        tabPagePred.Name = "tabPagePred";
        tabPagePred.UseVisualStyleBackColor = true;
        //
        // richTextBoxPred
        //
        resources.ApplyResources(richTextBoxPred, "richTextBoxPred");
        richTextBoxPred.Name = "richTextBoxPred";
        //
        // tabGochara
        //
        tabGochara.Controls.Add(richTextBoxGochara);
        resources.ApplyResources(tabGochara, "tabGochara");
        tabGochara.Name = "tabGochara";
        tabGochara.UseVisualStyleBackColor = true;
        //
        // richTextBoxGochara
        //
        resources.ApplyResources(richTextBoxGochara, "richTextBoxGochara");
        richTextBoxGochara.Name = "richTextBoxGochara";
        //
        // tabPageAstro
        //
        tabPageAstro.Controls.Add(splitContainerAstrologer);
        resources.ApplyResources(tabPageAstro, "tabPageAstro");
        tabPageAstro.Name = "tabPageAstro";
        tabPageAstro.UseVisualStyleBackColor = true;
        //
        // Panch
        //
        Panch.Controls.Add(listViewPanchagam);
        resources.ApplyResources(Panch, "Panch");
        Panch.Name = "Panch";
        Panch.UseVisualStyleBackColor = true;
        //
        // listViewPanchagam
        //
        resources.ApplyResources(listViewPanchagam, "listViewPanchagam");
        listViewPanchagam.FullRowSelect = true;
        listViewPanchagam.GridLines = true;
        listViewPanchagam.HideSelection = false;
        listViewPanchagam.Name = "listViewPanchagam";
        listViewPanchagam.UseCompatibleStateImageBehavior = false;
        listViewPanchagam.View = System.Windows.Forms.View.Details;
        //
        // tabDay
        //
        tabDay.Controls.Add(richTextBoxDay);
        resources.ApplyResources(tabDay, "tabDay");
        tabDay.Name = "tabDay";
        tabDay.UseVisualStyleBackColor = true;
        //
        // richTextBoxDay
        //
        resources.ApplyResources(richTextBoxDay, "richTextBoxDay");
        richTextBoxDay.Name = "richTextBoxDay";
        //
        // tabBirthDays
        //
        tabBirthDays.Controls.Add(textBoxBirthDays);
        tabBirthDays.Controls.Add(groupBox1);
        resources.ApplyResources(tabBirthDays, "tabBirthDays");
        tabBirthDays.Name = "tabBirthDays";
        tabBirthDays.UseVisualStyleBackColor = true;
        //
        // textBoxBirthDays
        //
        resources.ApplyResources(textBoxBirthDays, "textBoxBirthDays");
        textBoxBirthDays.Name = "textBoxBirthDays";
        //
        // groupBox1
        //
        groupBox1.Controls.Add(labelStar);
        groupBox1.Controls.Add(btnSearchStar);
        groupBox1.Controls.Add(label2);
        groupBox1.Controls.Add(label1);
        groupBox1.Controls.Add(dateTimePickerBirthFrom);
        groupBox1.Controls.Add(dateTimePickerBirthTo);
        groupBox1.Controls.Add(radioButtonYearly);
        groupBox1.Controls.Add(radioButtonMonthly);
        resources.ApplyResources(groupBox1, "groupBox1");
        groupBox1.Name = "groupBox1";
        groupBox1.TabStop = false;
        //
        // labelStar
        //
        resources.ApplyResources(labelStar, "labelStar");
        labelStar.Name = "labelStar";
        //
        // btnSearchStar
        //
        btnSearchStar.AllowDrop = true;
        resources.ApplyResources(btnSearchStar, "btnSearchStar");
        btnSearchStar.Name = "btnSearchStar";
        btnSearchStar.UseVisualStyleBackColor = true;
        btnSearchStar.Click += new System.EventHandler(btnSearchStar_Click);
        //
        // label2
        //
        resources.ApplyResources(label2, "label2");
        label2.Name = "label2";
        //
        // label1
        //
        resources.ApplyResources(label1, "label1");
        label1.Name = "label1";
        //
        // dateTimePickerBirthFrom
        //
        resources.ApplyResources(dateTimePickerBirthFrom, "dateTimePickerBirthFrom");
        dateTimePickerBirthFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        dateTimePickerBirthFrom.Name = "dateTimePickerBirthFrom";
        //
        // dateTimePickerBirthTo
        //
        resources.ApplyResources(dateTimePickerBirthTo, "dateTimePickerBirthTo");
        dateTimePickerBirthTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        dateTimePickerBirthTo.Name = "dateTimePickerBirthTo";
        //
        // radioButtonYearly
        //
        resources.ApplyResources(radioButtonYearly, "radioButtonYearly");
        radioButtonYearly.Name = "radioButtonYearly";
        radioButtonYearly.TabStop = true;
        radioButtonYearly.UseVisualStyleBackColor = true;
        //
        // radioButtonMonthly
        //
        resources.ApplyResources(radioButtonMonthly, "radioButtonMonthly");
        radioButtonMonthly.Checked = true;
        radioButtonMonthly.Name = "radioButtonMonthly";
        radioButtonMonthly.TabStop = true;
        radioButtonMonthly.UseVisualStyleBackColor = true;
        //
        // tabPageBigRasi
        //
        tabPageBigRasi.Controls.Add(pictureBoxBigRasi);
        resources.ApplyResources(tabPageBigRasi, "tabPageBigRasi");
        tabPageBigRasi.Name = "tabPageBigRasi";
        tabPageBigRasi.UseVisualStyleBackColor = true;
        //
        // pictureBoxBigRasi
        //
        resources.ApplyResources(pictureBoxBigRasi, "pictureBoxBigRasi");
        pictureBoxBigRasi.Name = "pictureBoxBigRasi";
        pictureBoxBigRasi.TabStop = false;
        //
        // tabPage1
        //
        tabPage1.Controls.Add(cbGochara);
        tabPage1.Controls.Add(groupBox6);
        tabPage1.Controls.Add(groupBox4);
        tabPage1.Controls.Add(groupBox3);
        tabPage1.Controls.Add(BtnSelect);
        tabPage1.Controls.Add(btnUnselect);
        tabPage1.Controls.Add(cbPapaValueBhava);
        tabPage1.Controls.Add(CbCover);
        tabPage1.Controls.Add(CbPanchanga);
        tabPage1.Controls.Add(CbBavaChart);
        tabPage1.Controls.Add(CbPredictionsG);
        tabPage1.Controls.Add(CbAmsakaCharts);
        tabPage1.Controls.Add(CbLagna);
        tabPage1.Controls.Add(CbVarga);
        tabPage1.Controls.Add(CbAstak);
        tabPage1.Controls.Add(CbFacePage);
        tabPage1.Controls.Add(cbBhavaPosition);
        tabPage1.Controls.Add(CbPosition);
        tabPage1.Controls.Add(CbRasi);
        resources.ApplyResources(tabPage1, "tabPage1");
        tabPage1.Name = "tabPage1";
        tabPage1.UseVisualStyleBackColor = true;
        //
        // cbGochara
        //
        resources.ApplyResources(cbGochara, "cbGochara");
        cbGochara.Checked = true;
        cbGochara.CheckState = System.Windows.Forms.CheckState.Checked;
        cbGochara.Name = "cbGochara";
        cbGochara.UseVisualStyleBackColor = true;
        cbGochara.CheckedChanged += new System.EventHandler(cbGochara_CheckedChanged);
        //
        // groupBox6
        //
        groupBox6.Controls.Add(label3);
        groupBox6.Controls.Add(label4);
        groupBox6.Controls.Add(dateTimeToStar);
        groupBox6.Controls.Add(dateTimeFromStar);
        groupBox6.Controls.Add(rbStarYearly);
        groupBox6.Controls.Add(cbBirthStar);
        groupBox6.Controls.Add(rbStarMonthly);
        resources.ApplyResources(groupBox6, "groupBox6");
        groupBox6.Name = "groupBox6";
        groupBox6.TabStop = false;
        //
        // label3
        //
        resources.ApplyResources(label3, "label3");
        label3.Name = "label3";
        //
        // label4
        //
        resources.ApplyResources(label4, "label4");
        label4.Name = "label4";
        //
        // dateTimeToStar
        //
        resources.ApplyResources(dateTimeToStar, "dateTimeToStar");
        dateTimeToStar.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        dateTimeToStar.Name = "dateTimeToStar";
        //
        // dateTimeFromStar
        //
        resources.ApplyResources(dateTimeFromStar, "dateTimeFromStar");
        dateTimeFromStar.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        dateTimeFromStar.Name = "dateTimeFromStar";
        //
        // rbStarYearly
        //
        resources.ApplyResources(rbStarYearly, "rbStarYearly");
        rbStarYearly.Name = "rbStarYearly";
        rbStarYearly.TabStop = true;
        rbStarYearly.UseVisualStyleBackColor = true;
        //
        // cbBirthStar
        //
        resources.ApplyResources(cbBirthStar, "cbBirthStar");
        cbBirthStar.Checked = true;
        cbBirthStar.CheckState = System.Windows.Forms.CheckState.Checked;
        cbBirthStar.Name = "cbBirthStar";
        cbBirthStar.UseVisualStyleBackColor = true;
        cbBirthStar.CheckedChanged += new System.EventHandler(cbBirthStar_CheckedChanged);
        //
        // rbStarMonthly
        //
        resources.ApplyResources(rbStarMonthly, "rbStarMonthly");
        rbStarMonthly.Checked = true;
        rbStarMonthly.Name = "rbStarMonthly";
        rbStarMonthly.TabStop = true;
        rbStarMonthly.UseVisualStyleBackColor = true;
        //
        // groupBox4
        //
        groupBox4.Controls.Add(label6);
        groupBox4.Controls.Add(label5);
        groupBox4.Controls.Add(DTdasaTo);
        groupBox4.Controls.Add(DTdasaFrom);
        groupBox4.Controls.Add(CbPratyantar);
        groupBox4.Controls.Add(CbAdasa);
        groupBox4.Controls.Add(CbAntharPrediction);
        groupBox4.Controls.Add(CbMahaPrediction);
        groupBox4.Controls.Add(CbMdasa);
        resources.ApplyResources(groupBox4, "groupBox4");
        groupBox4.Name = "groupBox4";
        groupBox4.TabStop = false;
        //
        // label6
        //
        resources.ApplyResources(label6, "label6");
        label6.Name = "label6";
        //
        // label5
        //
        resources.ApplyResources(label5, "label5");
        label5.Name = "label5";
        //
        // DTdasaTo
        //
        resources.ApplyResources(DTdasaTo, "DTdasaTo");
        DTdasaTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        DTdasaTo.Name = "DTdasaTo";
        //
        // DTdasaFrom
        //
        resources.ApplyResources(DTdasaFrom, "DTdasaFrom");
        DTdasaFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        DTdasaFrom.Name = "DTdasaFrom";
        //
        // CbPratyantar
        //
        resources.ApplyResources(CbPratyantar, "CbPratyantar");
        CbPratyantar.Name = "CbPratyantar";
        CbPratyantar.UseVisualStyleBackColor = true;
        //
        // CbAdasa
        //
        resources.ApplyResources(CbAdasa, "CbAdasa");
        CbAdasa.Checked = true;
        CbAdasa.CheckState = System.Windows.Forms.CheckState.Checked;
        CbAdasa.Name = "CbAdasa";
        CbAdasa.UseVisualStyleBackColor = true;
        CbAdasa.CheckedChanged += new System.EventHandler(CbAdasa_CheckedChanged);
        //
        // CbAntharPrediction
        //
        resources.ApplyResources(CbAntharPrediction, "CbAntharPrediction");
        CbAntharPrediction.Checked = true;
        CbAntharPrediction.CheckState = System.Windows.Forms.CheckState.Checked;
        CbAntharPrediction.Name = "CbAntharPrediction";
        CbAntharPrediction.UseVisualStyleBackColor = true;
        //
        // CbMahaPrediction
        //
        resources.ApplyResources(CbMahaPrediction, "CbMahaPrediction");
        CbMahaPrediction.Checked = true;
        CbMahaPrediction.CheckState = System.Windows.Forms.CheckState.Checked;
        CbMahaPrediction.Name = "CbMahaPrediction";
        CbMahaPrediction.UseVisualStyleBackColor = true;
        //
        // CbMdasa
        //
        resources.ApplyResources(CbMdasa, "CbMdasa");
        CbMdasa.Checked = true;
        CbMdasa.CheckState = System.Windows.Forms.CheckState.Checked;
        CbMdasa.Name = "CbMdasa";
        CbMdasa.UseVisualStyleBackColor = true;
        CbMdasa.CheckedChanged += new System.EventHandler(CbMdasa_CheckedChanged);
        //
        // groupBox3
        //
        groupBox3.Controls.Add(rbBenfYogas);
        groupBox3.Controls.Add(rbAllAppYogas);
        groupBox3.Controls.Add(cbYogas);
        resources.ApplyResources(groupBox3, "groupBox3");
        groupBox3.Name = "groupBox3";
        groupBox3.TabStop = false;
        //
        // rbBenfYogas
        //
        resources.ApplyResources(rbBenfYogas, "rbBenfYogas");
        rbBenfYogas.Name = "rbBenfYogas";
        rbBenfYogas.UseVisualStyleBackColor = true;
        //
        // rbAllAppYogas
        //
        resources.ApplyResources(rbAllAppYogas, "rbAllAppYogas");
        rbAllAppYogas.Checked = true;
        rbAllAppYogas.Name = "rbAllAppYogas";
        rbAllAppYogas.TabStop = true;
        rbAllAppYogas.UseVisualStyleBackColor = true;
        //
        // cbYogas
        //
        cbYogas.Checked = true;
        cbYogas.CheckState = System.Windows.Forms.CheckState.Checked;
        resources.ApplyResources(cbYogas, "cbYogas");
        cbYogas.Name = "cbYogas";
        cbYogas.UseVisualStyleBackColor = true;
        cbYogas.CheckedChanged += new System.EventHandler(cbYogas_CheckedChanged);
        //
        // BtnSelect
        //
        resources.ApplyResources(BtnSelect, "BtnSelect");
        BtnSelect.Name = "BtnSelect";
        BtnSelect.UseVisualStyleBackColor = true;
        BtnSelect.Click += new System.EventHandler(BtnSelect_Click);
        //
        // btnUnselect
        //
        resources.ApplyResources(btnUnselect, "btnUnselect");
        btnUnselect.Name = "btnUnselect";
        btnUnselect.UseVisualStyleBackColor = true;
        btnUnselect.Click += new System.EventHandler(btnUnselect_Click);
        //
        // cbPapaValueBhava
        //
        resources.ApplyResources(cbPapaValueBhava, "cbPapaValueBhava");
        cbPapaValueBhava.Checked = true;
        cbPapaValueBhava.CheckState = System.Windows.Forms.CheckState.Checked;
        cbPapaValueBhava.Name = "cbPapaValueBhava";
        cbPapaValueBhava.UseVisualStyleBackColor = true;
        //
        // CbCover
        //
        resources.ApplyResources(CbCover, "CbCover");
        CbCover.Checked = true;
        CbCover.CheckState = System.Windows.Forms.CheckState.Checked;
        CbCover.Name = "CbCover";
        CbCover.UseVisualStyleBackColor = true;
        //
        // CbPanchanga
        //
        resources.ApplyResources(CbPanchanga, "CbPanchanga");
        CbPanchanga.Checked = true;
        CbPanchanga.CheckState = System.Windows.Forms.CheckState.Checked;
        CbPanchanga.Name = "CbPanchanga";
        CbPanchanga.UseVisualStyleBackColor = true;
        //
        // CbBavaChart
        //
        resources.ApplyResources(CbBavaChart, "CbBavaChart");
        CbBavaChart.Checked = true;
        CbBavaChart.CheckState = System.Windows.Forms.CheckState.Checked;
        CbBavaChart.Name = "CbBavaChart";
        CbBavaChart.UseVisualStyleBackColor = true;
        CbBavaChart.CheckedChanged += new System.EventHandler(CbBavaChart_CheckedChanged);
        //
        // CbPredictionsG
        //
        resources.ApplyResources(CbPredictionsG, "CbPredictionsG");
        CbPredictionsG.Checked = true;
        CbPredictionsG.CheckState = System.Windows.Forms.CheckState.Checked;
        CbPredictionsG.Name = "CbPredictionsG";
        CbPredictionsG.UseVisualStyleBackColor = true;
        //
        // CbAmsakaCharts
        //
        resources.ApplyResources(CbAmsakaCharts, "CbAmsakaCharts");
        CbAmsakaCharts.Checked = true;
        CbAmsakaCharts.CheckState = System.Windows.Forms.CheckState.Checked;
        CbAmsakaCharts.Name = "CbAmsakaCharts";
        CbAmsakaCharts.UseVisualStyleBackColor = true;
        //
        // CbLagna
        //
        resources.ApplyResources(CbLagna, "CbLagna");
        CbLagna.Checked = true;
        CbLagna.CheckState = System.Windows.Forms.CheckState.Checked;
        CbLagna.Name = "CbLagna";
        CbLagna.UseVisualStyleBackColor = true;
        //
        // CbVarga
        //
        resources.ApplyResources(CbVarga, "CbVarga");
        CbVarga.Checked = true;
        CbVarga.CheckState = System.Windows.Forms.CheckState.Checked;
        CbVarga.Name = "CbVarga";
        CbVarga.UseVisualStyleBackColor = true;
        //
        // CbAstak
        //
        resources.ApplyResources(CbAstak, "CbAstak");
        CbAstak.Checked = true;
        CbAstak.CheckState = System.Windows.Forms.CheckState.Checked;
        CbAstak.Name = "CbAstak";
        CbAstak.UseVisualStyleBackColor = true;
        //
        // CbFacePage
        //
        resources.ApplyResources(CbFacePage, "CbFacePage");
        CbFacePage.Checked = true;
        CbFacePage.CheckState = System.Windows.Forms.CheckState.Checked;
        CbFacePage.Name = "CbFacePage";
        CbFacePage.UseVisualStyleBackColor = true;
        //
        // cbBhavaPosition
        //
        resources.ApplyResources(cbBhavaPosition, "cbBhavaPosition");
        cbBhavaPosition.Checked = true;
        cbBhavaPosition.CheckState = System.Windows.Forms.CheckState.Checked;
        cbBhavaPosition.Name = "cbBhavaPosition";
        cbBhavaPosition.UseVisualStyleBackColor = true;
        //
        // CbPosition
        //
        resources.ApplyResources(CbPosition, "CbPosition");
        CbPosition.Checked = true;
        CbPosition.CheckState = System.Windows.Forms.CheckState.Checked;
        CbPosition.Name = "CbPosition";
        CbPosition.UseVisualStyleBackColor = true;
        //
        // CbRasi
        //
        resources.ApplyResources(CbRasi, "CbRasi");
        CbRasi.Checked = true;
        CbRasi.CheckState = System.Windows.Forms.CheckState.Checked;
        CbRasi.Name = "CbRasi";
        CbRasi.UseVisualStyleBackColor = true;
        //
        // imageList1
        //
        imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
        imageList1.TransparentColor = System.Drawing.Color.Transparent;
        imageList1.Images.SetKeyName(0, "day.jpg");
        imageList1.Images.SetKeyName(1, "EARTH.ICO");
        imageList1.Images.SetKeyName(2, "preview-81-64.png");
        imageList1.Images.SetKeyName(3, "pdf-icon-1-64.png");
        imageList1.Images.SetKeyName(4, "pdf-icon-1-64.png");
        //
        // GbPaperSize
        //
        GbPaperSize.Controls.Add(rbA5inA5);
        GbPaperSize.Controls.Add(rbA5inA4);
        GbPaperSize.Controls.Add(rbA4inA4);
        resources.ApplyResources(GbPaperSize, "GbPaperSize");
        GbPaperSize.Name = "GbPaperSize";
        GbPaperSize.TabStop = false;
        //
        // rbA5inA5
        //
        resources.ApplyResources(rbA5inA5, "rbA5inA5");
        rbA5inA5.Name = "rbA5inA5";
        rbA5inA5.UseVisualStyleBackColor = true;
        //
        // rbA5inA4
        //
        resources.ApplyResources(rbA5inA4, "rbA5inA4");
        rbA5inA4.Checked = true;
        rbA5inA4.Name = "rbA5inA4";
        rbA5inA4.TabStop = true;
        rbA5inA4.UseVisualStyleBackColor = true;
        //
        // rbA4inA4
        //
        resources.ApplyResources(rbA4inA4, "rbA4inA4");
        rbA4inA4.Name = "rbA4inA4";
        rbA4inA4.UseVisualStyleBackColor = true;
        //
        // lblFontSize
        //
        resources.ApplyResources(lblFontSize, "lblFontSize");
        lblFontSize.Name = "lblFontSize";
        //
        // BtnHoroscope
        //
        resources.ApplyResources(BtnHoroscope, "BtnHoroscope");
        BtnHoroscope.DialogResult = System.Windows.Forms.DialogResult.Yes;
        BtnHoroscope.Name = "BtnHoroscope";
        BtnHoroscope.Tag = "HDI";
        HoroTip.SetToolTip(BtnHoroscope, resources.GetString("BtnHoroscope.ToolTip"));
        BtnHoroscope.UseVisualStyleBackColor = true;
        BtnHoroscope.Click += new System.EventHandler(BtnYES_Click);
        //
        // panel4
        //
        panel4.Controls.Add(BtnImport);
        panel4.Controls.Add(TxbName);
        panel4.Controls.Add(GBoxPlace);
        panel4.Controls.Add(LblName);
        panel4.Controls.Add(btnSave);
        panel4.Controls.Add(groupBoxSex);
        panel4.Controls.Add(groupBoxTime);
        resources.ApplyResources(panel4, "panel4");
        panel4.Name = "panel4";
        //
        // BtnImport
        //
        resources.ApplyResources(BtnImport, "BtnImport");
        BtnImport.Name = "BtnImport";
        HoroTip.SetToolTip(BtnImport, resources.GetString("BtnImport.ToolTip"));
        BtnImport.UseVisualStyleBackColor = true;
        BtnImport.Click += new System.EventHandler(BtnImport_Click);
        //
        // btnSave
        //
        resources.ApplyResources(btnSave, "btnSave");
        btnSave.Name = "btnSave";
        HoroTip.SetToolTip(btnSave, resources.GetString("btnSave.ToolTip"));
        btnSave.UseVisualStyleBackColor = true;
        btnSave.Click += new System.EventHandler(btnSave_Click);
        //
        // groupBoxTime
        //
        groupBoxTime.Controls.Add(button2);
        groupBoxTime.Controls.Add(btnMalDateCon);
        groupBoxTime.Controls.Add(bDateTime);
        resources.ApplyResources(groupBoxTime, "groupBoxTime");
        groupBoxTime.Name = "groupBoxTime";
        groupBoxTime.TabStop = false;
        //
        // button2
        //
        resources.ApplyResources(button2, "button2");
        button2.Name = "button2";
        HoroTip.SetToolTip(button2, resources.GetString("button2.ToolTip"));
        button2.UseVisualStyleBackColor = true;
        button2.Click += new System.EventHandler(button2_Click);
        //
        // btnMalDateCon
        //
        resources.ApplyResources(btnMalDateCon, "btnMalDateCon");
        btnMalDateCon.Name = "btnMalDateCon";
        HoroTip.SetToolTip(btnMalDateCon, resources.GetString("btnMalDateCon.ToolTip"));
        btnMalDateCon.UseVisualStyleBackColor = true;
        btnMalDateCon.Click += new System.EventHandler(btnMalDateCon_Click);
        //
        // panel3
        //
        panel3.Controls.Add(panel8);
        panel3.Controls.Add(panel4);
        resources.ApplyResources(panel3, "panel3");
        panel3.Name = "panel3";
        //
        // panel8
        //
        panel8.Controls.Add(groupBox8);
        resources.ApplyResources(panel8, "panel8");
        panel8.Name = "panel8";
        //
        // groupBox8
        //
        groupBox8.Controls.Add(btnWordPanchangam);
        groupBox8.Controls.Add(btnWordPrasnam);
        groupBox8.Controls.Add(BtnWordHoroscope);
        groupBox8.Controls.Add(BtnHoroscope);
        groupBox8.Controls.Add(GbPaperSize);
        groupBox8.Controls.Add(buttonPrasnam);
        groupBox8.Controls.Add(buttonPanchangam);
        groupBox8.Controls.Add(lblFontSize);
        resources.ApplyResources(groupBox8, "groupBox8");
        groupBox8.Name = "groupBox8";
        groupBox8.TabStop = false;
        //
        // btnWordPanchangam
        //
        resources.ApplyResources(btnWordPanchangam, "btnWordPanchangam");
        btnWordPanchangam.DialogResult = System.Windows.Forms.DialogResult.OK;
        btnWordPanchangam.Image = Resources.word4;
        btnWordPanchangam.Name = "btnWordPanchangam";
        btnWordPanchangam.Tag = "HDI";
        HoroTip.SetToolTip(btnWordPanchangam, resources.GetString("btnWordPanchangam.ToolTip"));
        btnWordPanchangam.UseVisualStyleBackColor = true;
        btnWordPanchangam.Click += new System.EventHandler(btnWordPanchangam_Click);
        //
        // btnWordPrasnam
        //
        resources.ApplyResources(btnWordPrasnam, "btnWordPrasnam");
        btnWordPrasnam.DialogResult = System.Windows.Forms.DialogResult.OK;
        btnWordPrasnam.Image = Resources.word4;
        btnWordPrasnam.Name = "btnWordPrasnam";
        btnWordPrasnam.Tag = "HDI";
        HoroTip.SetToolTip(btnWordPrasnam, resources.GetString("btnWordPrasnam.ToolTip"));
        btnWordPrasnam.UseVisualStyleBackColor = true;
        btnWordPrasnam.Click += new System.EventHandler(btnWordPrasnam_Click);
        //
        // BtnWordHoroscope
        //
        resources.ApplyResources(BtnWordHoroscope, "BtnWordHoroscope");
        BtnWordHoroscope.DialogResult = System.Windows.Forms.DialogResult.OK;
        BtnWordHoroscope.Image = Resources.word4;
        BtnWordHoroscope.Name = "BtnWordHoroscope";
        BtnWordHoroscope.Tag = "HDI";
        HoroTip.SetToolTip(BtnWordHoroscope, resources.GetString("BtnWordHoroscope.ToolTip"));
        BtnWordHoroscope.UseVisualStyleBackColor = true;
        BtnWordHoroscope.Click += new System.EventHandler(BtnWordHoroscope_Click);
        //
        // buttonPrasnam
        //
        buttonPrasnam.DialogResult = System.Windows.Forms.DialogResult.Yes;
        resources.ApplyResources(buttonPrasnam, "buttonPrasnam");
        buttonPrasnam.Name = "buttonPrasnam";
        HoroTip.SetToolTip(buttonPrasnam, resources.GetString("buttonPrasnam.ToolTip"));
        buttonPrasnam.UseVisualStyleBackColor = true;
        buttonPrasnam.Click += new System.EventHandler(buttonPrasnam_Click);
        //
        // buttonPanchangam
        //
        buttonPanchangam.DialogResult = System.Windows.Forms.DialogResult.Yes;
        resources.ApplyResources(buttonPanchangam, "buttonPanchangam");
        buttonPanchangam.Name = "buttonPanchangam";
        HoroTip.SetToolTip(buttonPanchangam, resources.GetString("buttonPanchangam.ToolTip"));
        buttonPanchangam.UseVisualStyleBackColor = true;
        buttonPanchangam.Click += new System.EventHandler(buttonPanchangam_Click);
        //
        // HoroTip
        //
        HoroTip.IsBalloon = true;
        //
        // FrmHDI
        //
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        resources.ApplyResources(this, "$this");
        this.Controls.Add(tabControl2);
        this.Controls.Add(panel3);
        MinimizeBox = false;
        this.Name = "FrmHDI";
        ShowInTaskbar = false;
        this.Tag = "0";
        Load += new System.EventHandler(FrmHDI_Load);
        splitContainerDasa.Panel1.ResumeLayout(false);
        splitContainerDasa.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerDasa).EndInit();
        splitContainerDasa.ResumeLayout(false);
        splitContainerYoga.Panel1.ResumeLayout(false);
        splitContainerYoga.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerYoga).EndInit();
        splitContainerYoga.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
        splitContainerYoga2.Panel1.ResumeLayout(false);
        splitContainerYoga2.Panel1.PerformLayout();
        splitContainerYoga2.Panel2.ResumeLayout(false);
        splitContainerYoga2.Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerYoga2).EndInit();
        splitContainerYoga2.ResumeLayout(false);
        splitContainerFace.Panel1.ResumeLayout(false);
        splitContainerFace.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerFace).EndInit();
        splitContainerFace.ResumeLayout(false);
        splitContainerBhava.Panel1.ResumeLayout(false);
        splitContainerBhava.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerBhava).EndInit();
        splitContainerBhava.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)pictureBoxBhava).EndInit();
        splitterAstk.Panel1.ResumeLayout(false);
        splitterAstk.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitterAstk).EndInit();
        splitterAstk.ResumeLayout(false);
        splitContainerPapa.Panel1.ResumeLayout(false);
        splitContainerPapa.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerPapa).EndInit();
        splitContainerPapa.ResumeLayout(false);
        groupBox2.ResumeLayout(false);
        groupBox2.PerformLayout();
        splitContainer1.Panel1.ResumeLayout(false);
        splitContainer1.Panel1.PerformLayout();
        splitContainer1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
        splitContainer1.ResumeLayout(false);
        splitContainerAstrologer.Panel1.ResumeLayout(false);
        splitContainerAstrologer.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerAstrologer).EndInit();
        splitContainerAstrologer.ResumeLayout(false);
        splitContainerA.Panel1.ResumeLayout(false);
        splitContainerA.Panel1.PerformLayout();
        splitContainerA.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerA).EndInit();
        splitContainerA.ResumeLayout(false);
        groupBoxSex.ResumeLayout(false);
        groupBoxSex.PerformLayout();
        GBoxPlace.ResumeLayout(false);
        tabControl2.ResumeLayout(false);
        tabPage0.ResumeLayout(false);
        groupBox5.ResumeLayout(false);
        tabControlPreview.ResumeLayout(false);
        tabPageFace.ResumeLayout(false);
        tabPageCharts.ResumeLayout(false);
        tabPageDasa.ResumeLayout(false);
        tabPageBhava.ResumeLayout(false);
        tabPageShadV.ResumeLayout(false);
        tabPageAstaka.ResumeLayout(false);
        tabPagePapa.ResumeLayout(false);
        tabPageYogas.ResumeLayout(false);
        tabPagePred.ResumeLayout(false);
        tabGochara.ResumeLayout(false);
        tabPageAstro.ResumeLayout(false);
        Panch.ResumeLayout(false);
        tabDay.ResumeLayout(false);
        tabBirthDays.ResumeLayout(false);
        tabBirthDays.PerformLayout();
        groupBox1.ResumeLayout(false);
        groupBox1.PerformLayout();
        tabPageBigRasi.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)pictureBoxBigRasi).EndInit();
        tabPage1.ResumeLayout(false);
        tabPage1.PerformLayout();
        groupBox6.ResumeLayout(false);
        groupBox6.PerformLayout();
        groupBox4.ResumeLayout(false);
        groupBox4.PerformLayout();
        groupBox3.ResumeLayout(false);
        groupBox3.PerformLayout();
        GbPaperSize.ResumeLayout(false);
        GbPaperSize.PerformLayout();
        panel4.ResumeLayout(false);
        panel4.PerformLayout();
        groupBoxTime.ResumeLayout(false);
        panel3.ResumeLayout(false);
        panel8.ResumeLayout(false);
        groupBox8.ResumeLayout(false);
        groupBox8.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion
}
}
