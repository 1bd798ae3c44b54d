using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml.Serialization;
using Raverus.FiskalizacijaDEV;
using Raverus.FiskalizacijaDEV.PopratneFunkcije;
using Raverus.FiskalizacijaDEV.Schema;
using Fiskalizacija.DOS.SysTray.Properties;

namespace Fiskalizacija.DOS.SysTray
{
    public partial class ConfigurationForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnSnimi = new System.Windows.Forms.Button();
            this.btnOdustani = new System.Windows.Forms.Button();
            this.lblOIB = new System.Windows.Forms.Label();
            this.txtOIB = new System.Windows.Forms.TextBox();
            this.cbUSustavuPDV = new System.Windows.Forms.CheckBox();
            this.txtOznPoslProstora = new System.Windows.Forms.TextBox();
            this.lblOznPoslProstora = new System.Windows.Forms.Label();
            this.txtOznNaplUredjaja = new System.Windows.Forms.TextBox();
            this.lblOznNaplUredj = new System.Windows.Forms.Label();
            this.rbP = new System.Windows.Forms.RadioButton();
            this.gbSlijednost = new System.Windows.Forms.GroupBox();
            this.rbN = new System.Windows.Forms.RadioButton();
            this.txtUlica = new System.Windows.Forms.TextBox();
            this.lblUlica = new System.Windows.Forms.Label();
            this.txtRadnoVrijeme = new System.Windows.Forms.TextBox();
            this.lblRadnoVrijeme = new System.Windows.Forms.Label();
            this.dtDatumPrimjene = new System.Windows.Forms.DateTimePicker();
            this.lblDatumPocetka = new System.Windows.Forms.Label();
            this.txtOznakaZatvaranja = new System.Windows.Forms.TextBox();
            this.lblOznakaZatvaranja = new System.Windows.Forms.Label();
            this.txtOIBProgramera = new System.Windows.Forms.TextBox();
            this.lblOIBProgramera = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cbNepostojecaAdresa = new System.Windows.Forms.CheckBox();
            this.txtOstaliTip = new System.Windows.Forms.TextBox();
            this.lblOstaliTip = new System.Windows.Forms.Label();
            this.lblVrijeme = new System.Windows.Forms.Label();
            this.lblOpcina = new System.Windows.Forms.Label();
            this.txtOpcina = new System.Windows.Forms.TextBox();
            this.lblNaselje = new System.Windows.Forms.Label();
            this.txtNaselje = new System.Windows.Forms.TextBox();
            this.lblBrojPoste = new System.Windows.Forms.Label();
            this.txtBrojPoste = new System.Windows.Forms.TextBox();
            this.lblDodatakKucBroj = new System.Windows.Forms.Label();
            this.txtDodatakKucBroj = new System.Windows.Forms.TextBox();
            this.lblKucniBroj = new System.Windows.Forms.Label();
            this.txtKucniBroj = new System.Windows.Forms.TextBox();
            this.btnPosalji = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.numTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblSekunde = new System.Windows.Forms.Label();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.btnCertificateFile = new System.Windows.Forms.Button();
            this.txtCertificateFile = new System.Windows.Forms.TextBox();
            this.lblCertificateFile = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.btnLogFolder = new System.Windows.Forms.Button();
            this.txtLogFolder = new System.Windows.Forms.TextBox();
            this.lblLogFolder = new System.Windows.Forms.Label();
            this.btnResponseFile = new System.Windows.Forms.Button();
            this.btnRequestFile = new System.Windows.Forms.Button();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.lblUrl = new System.Windows.Forms.Label();
            this.txtResponseFile = new System.Windows.Forms.TextBox();
            this.lblResponseFile = new System.Windows.Forms.Label();
            this.txtRequestFile = new System.Windows.Forms.TextBox();
            this.lblRequestFile = new System.Windows.Forms.Label();
            this.txtCertificateSubject = new System.Windows.Forms.TextBox();
            this.lblCertificateSubject = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtCertificatePassword = new System.Windows.Forms.TextBox();
            this.lblCertifikatPassword = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();

            this.gbSlijednost.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSnimi
            // 
            this.btnSnimi.Location = new System.Drawing.Point(220, 576);
            this.btnSnimi.Name = "btnSnimi";
            this.btnSnimi.Size = new System.Drawing.Size(114, 35);
            this.btnSnimi.TabIndex = 1;
            this.btnSnimi.Text = "Snimi";
            this.btnSnimi.UseVisualStyleBackColor = true;
            this.btnSnimi.Click += new System.EventHandler(this.btnSnimi_Click);
            // 
            // btnOdustani
            // 
            this.btnOdustani.Location = new System.Drawing.Point(436, 576);
            this.btnOdustani.Name = "btnOdustani";
            this.btnOdustani.Size = new System.Drawing.Size(104, 36);
            this.btnOdustani.TabIndex = 2;
            this.btnOdustani.Text = "Odustani";
            this.btnOdustani.UseVisualStyleBackColor = true;
            this.btnOdustani.Click += new System.EventHandler(this.btnOdustani_Click);
            // 
            // lblOIB
            // 
            this.lblOIB.AutoSize = true;
            this.lblOIB.Location = new System.Drawing.Point(174, 26);
            this.lblOIB.Name = "lblOIB";
            this.lblOIB.Size = new System.Drawing.Size(35, 17);
            this.lblOIB.TabIndex = 0;
            this.lblOIB.Text = "OIB:";
            this.txtOIB.Location = new System.Drawing.Point(215, 26);
            this.txtOIB.MaxLength = 11;
            this.txtOIB.Name = "txtOIB";
            this.txtOIB.Size = new System.Drawing.Size(94, 22);
            this.txtOIB.TabIndex = 1;
            // 
            // cbUSustavuPDV
            // 
            this.cbUSustavuPDV.AutoSize = true;
            this.cbUSustavuPDV.Checked = true;
            this.cbUSustavuPDV.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUSustavuPDV.Location = new System.Drawing.Point(320, 25);
            this.cbUSustavuPDV.Name = "cbUSustavuPDV";
            this.cbUSustavuPDV.Size = new System.Drawing.Size(131, 21);
            this.cbUSustavuPDV.TabIndex = 3;
            this.cbUSustavuPDV.Text = "U SustavuPDVa";
            this.cbUSustavuPDV.UseVisualStyleBackColor = true;
            // 
            // txtOznPoslProstora
            // 
            this.txtOznPoslProstora.Location = new System.Drawing.Point(215, 82);
            this.txtOznPoslProstora.MaxLength = 20;
            this.txtOznPoslProstora.Name = "txtOznPoslProstora";
            this.txtOznPoslProstora.Size = new System.Drawing.Size(79, 22);
            this.txtOznPoslProstora.TabIndex = 4;
            // 
            // lblOznPoslProstora
            // 
            this.lblOznPoslProstora.AutoSize = true;
            this.lblOznPoslProstora.Location = new System.Drawing.Point(22, 82);
            this.lblOznPoslProstora.Name = "lblOznPoslProstora";
            this.lblOznPoslProstora.Size = new System.Drawing.Size(187, 17);
            this.lblOznPoslProstora.TabIndex = 2;
            this.lblOznPoslProstora.Text = "Oznaka poslovnog prostora:";
            // 
            // txtOznNaplUredjaja
            // 
            this.txtOznNaplUredjaja.Location = new System.Drawing.Point(215, 109);
            this.txtOznNaplUredjaja.MaxLength = 20;
            this.txtOznNaplUredjaja.Name = "txtOznNaplUredjaja";
            this.txtOznNaplUredjaja.Size = new System.Drawing.Size(79, 22);
            this.txtOznNaplUredjaja.TabIndex = 6;
            // 
            // lblOznNaplUredj
            // 
            this.lblOznNaplUredj.AutoSize = true;
            this.lblOznNaplUredj.Location = new System.Drawing.Point(29, 109);
            this.lblOznNaplUredj.Name = "lblOznNaplUredj";
            this.lblOznNaplUredj.Size = new System.Drawing.Size(180, 17);
            this.lblOznNaplUredj.TabIndex = 5;
            this.lblOznNaplUredj.Text = "Oznaka naplatnog uređaja:";
            // 
            // rbP
            // 
            this.rbP.AutoSize = true;
            this.rbP.Location = new System.Drawing.Point(6, 21);
            this.rbP.Name = "rbP";
            this.rbP.Size = new System.Drawing.Size(209, 21);
            this.rbP.TabIndex = 0;
            this.rbP.TabStop = true;
            this.rbP.Text = "na nivou poslovnog prostora";
            this.rbP.UseVisualStyleBackColor = true;
            // 
            // gbSlijednost
            // 
            this.gbSlijednost.Controls.Add(this.rbN);
            this.gbSlijednost.Controls.Add(this.rbP);
            this.gbSlijednost.Location = new System.Drawing.Point(314, 61);
            this.gbSlijednost.Name = "gbSlijednost";
            this.gbSlijednost.Size = new System.Drawing.Size(222, 82);
            this.gbSlijednost.TabIndex = 7;
            this.gbSlijednost.TabStop = false;
            this.gbSlijednost.Text = "Oznaka slijednosti:";
            // 
            // rbN
            // 
            this.rbN.AutoSize = true;
            this.rbN.Location = new System.Drawing.Point(6, 48);
            this.rbN.Name = "rbN";
            this.rbN.Size = new System.Drawing.Size(202, 21);
            this.rbN.TabIndex = 1;
            this.rbN.TabStop = true;
            this.rbN.Text = "na nivou naplatnog uređaja";
            this.rbN.UseVisualStyleBackColor = true;
            // 
            // txtUlica
            // 
            this.txtUlica.Location = new System.Drawing.Point(215, 187);
            this.txtUlica.MaxLength = 100;
            this.txtUlica.Name = "txtUlica";
            this.txtUlica.Size = new System.Drawing.Size(322, 22);
            this.txtUlica.TabIndex = 9;
            // 
            // lblUlica
            // 
            this.lblUlica.AutoSize = true;
            this.lblUlica.Location = new System.Drawing.Point(162, 187);
            this.lblUlica.Name = "lblUlica";
            this.lblUlica.Size = new System.Drawing.Size(43, 17);
            this.lblUlica.TabIndex = 9;
            this.lblUlica.Text = "Ulica:";
            // 
            // txtRadnoVrijeme
            // 
            this.txtRadnoVrijeme.Location = new System.Drawing.Point(215, 356);
            this.txtRadnoVrijeme.MaxLength = 1000;
            this.txtRadnoVrijeme.Name = "txtRadnoVrijeme";
            this.txtRadnoVrijeme.Size = new System.Drawing.Size(322, 22);
            this.txtRadnoVrijeme.TabIndex = 23;
            // 
            // lblRadnoVrijeme
            // 
            this.lblRadnoVrijeme.AutoSize = true;
            this.lblRadnoVrijeme.Location = new System.Drawing.Point(102, 356);
            this.lblRadnoVrijeme.Name = "lblRadnoVrijeme";
            this.lblRadnoVrijeme.Size = new System.Drawing.Size(103, 17);
            this.lblRadnoVrijeme.TabIndex = 22;
            this.lblRadnoVrijeme.Text = "Radno vrijeme:";
            // 
            // dtDatumPrimjene
            // 
            this.dtDatumPrimjene.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDatumPrimjene.Location = new System.Drawing.Point(215, 385);
            this.dtDatumPrimjene.Margin = new System.Windows.Forms.Padding(4);
            this.dtDatumPrimjene.Name = "dtDatumPrimjene";
            this.dtDatumPrimjene.Size = new System.Drawing.Size(132, 22);
            this.dtDatumPrimjene.TabIndex = 25;
            this.dtDatumPrimjene.Value = new System.DateTime(2013, 1, 1, 0, 0, 0, 0);
            // 
            // lblDatumPocetka
            // 
            this.lblDatumPocetka.AutoSize = true;
            this.lblDatumPocetka.Location = new System.Drawing.Point(40, 385);
            this.lblDatumPocetka.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDatumPocetka.Name = "lblDatumPocetka";
            this.lblDatumPocetka.Size = new System.Drawing.Size(165, 17);
            this.lblDatumPocetka.TabIndex = 24;
            this.lblDatumPocetka.Text = "Datum početka primjene:";
            // 
            // txtOznakaZatvaranja
            // 
            this.txtOznakaZatvaranja.Location = new System.Drawing.Point(215, 414);
            this.txtOznakaZatvaranja.MaxLength = 1;
            this.txtOznakaZatvaranja.Name = "txtOznakaZatvaranja";
            this.txtOznakaZatvaranja.Size = new System.Drawing.Size(28, 22);
            this.txtOznakaZatvaranja.TabIndex = 27;
            // 
            // lblOznakaZatvaranja
            // 
            this.lblOznakaZatvaranja.AutoSize = true;
            this.lblOznakaZatvaranja.Location = new System.Drawing.Point(74, 414);
            this.lblOznakaZatvaranja.Name = "lblOznakaZatvaranja";
            this.lblOznakaZatvaranja.Size = new System.Drawing.Size(131, 17);
            this.lblOznakaZatvaranja.TabIndex = 26;
            this.lblOznakaZatvaranja.Text = "Oznaka zatvaranja:";
            // 
            // txtOIBProgramera
            // 
            this.txtOIBProgramera.Location = new System.Drawing.Point(215, 442);
            this.txtOIBProgramera.MaxLength = 11;
            this.txtOIBProgramera.Name = "txtOIBProgramera";
            this.txtOIBProgramera.Size = new System.Drawing.Size(182, 22);
            this.txtOIBProgramera.TabIndex = 29;
            // 
            // lblOIBProgramera
            // 
            this.lblOIBProgramera.AutoSize = true;
            this.lblOIBProgramera.Location = new System.Drawing.Point(92, 442);
            this.lblOIBProgramera.Name = "lblOIBProgramera";
            this.lblOIBProgramera.Size = new System.Drawing.Size(113, 17);
            this.lblOIBProgramera.TabIndex = 28;
            this.lblOIBProgramera.Text = "OIB programera:";

            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(573, 543);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cbNepostojecaAdresa);
            this.tabPage1.Controls.Add(this.txtOstaliTip);
            this.tabPage1.Controls.Add(this.lblOstaliTip);
            this.tabPage1.Controls.Add(this.lblVrijeme);
            this.tabPage1.Controls.Add(this.lblOpcina);
            this.tabPage1.Controls.Add(this.txtOpcina);
            this.tabPage1.Controls.Add(this.lblNaselje);
            this.tabPage1.Controls.Add(this.txtNaselje);
            this.tabPage1.Controls.Add(this.lblBrojPoste);
            this.tabPage1.Controls.Add(this.txtBrojPoste);
            this.tabPage1.Controls.Add(this.lblDodatakKucBroj);
            this.tabPage1.Controls.Add(this.txtDodatakKucBroj);
            this.tabPage1.Controls.Add(this.lblKucniBroj);
            this.tabPage1.Controls.Add(this.txtKucniBroj);
            this.tabPage1.Controls.Add(this.btnPosalji);
            this.tabPage1.Controls.Add(this.txtOIB);
            this.tabPage1.Controls.Add(this.txtOIBProgramera);
            this.tabPage1.Controls.Add(this.lblOIB);
            this.tabPage1.Controls.Add(this.lblOIBProgramera);
            this.tabPage1.Controls.Add(this.cbUSustavuPDV);
            this.tabPage1.Controls.Add(this.txtOznakaZatvaranja);
            this.tabPage1.Controls.Add(this.lblOznPoslProstora);
            this.tabPage1.Controls.Add(this.lblOznakaZatvaranja);
            this.tabPage1.Controls.Add(this.txtOznPoslProstora);
            this.tabPage1.Controls.Add(this.dtDatumPrimjene);
            this.tabPage1.Controls.Add(this.lblOznNaplUredj);
            this.tabPage1.Controls.Add(this.lblDatumPocetka);
            this.tabPage1.Controls.Add(this.txtOznNaplUredjaja);
            this.tabPage1.Controls.Add(this.txtRadnoVrijeme);
            this.tabPage1.Controls.Add(this.gbSlijednost);
            this.tabPage1.Controls.Add(this.lblRadnoVrijeme);
            this.tabPage1.Controls.Add(this.lblUlica);
            this.tabPage1.Controls.Add(this.txtUlica);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(565, 514);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Podaci o poslovnom prostoru";
            this.tabPage1.UseVisualStyleBackColor = true;

            // 
            // cbNepostojecaAdresa
            // 
            this.cbNepostojecaAdresa.AutoSize = true;
            this.cbNepostojecaAdresa.Location = new System.Drawing.Point(215, 160);
            this.cbNepostojecaAdresa.Name = "cbNepostojecaAdresa";
            this.cbNepostojecaAdresa.Size = new System.Drawing.Size(219, 21);
            this.cbNepostojecaAdresa.TabIndex = 8;
            this.cbNepostojecaAdresa.Text = "Poslovni prostor nema adresu";
            this.cbNepostojecaAdresa.UseVisualStyleBackColor = true;
            this.cbNepostojecaAdresa.CheckedChanged += new System.EventHandler(this.cbNepostojecaAdresa_CheckedChanged);
            // 
            // txtOstaliTip
            // 
            this.txtOstaliTip.Location = new System.Drawing.Point(215, 188);
            this.txtOstaliTip.MaxLength = 100;
            this.txtOstaliTip.Name = "txtOstaliTip";
            this.txtOstaliTip.Size = new System.Drawing.Size(322, 22);
            this.txtOstaliTip.TabIndex = 21;

            // 
            // lblOstaliTip
            // 
            this.lblOstaliTip.AutoSize = true;
            this.lblOstaliTip.Location = new System.Drawing.Point(12, 191);
            this.lblOstaliTip.Name = "lblOstaliTip";
            this.lblOstaliTip.Size = new System.Drawing.Size(194, 17);
            this.lblOstaliTip.TabIndex = 20;
            this.lblOstaliTip.Text = "Opis tipa poslovnog prostora:";

            // 
            // lblVrijeme
            // 
            this.lblVrijeme.AutoSize = true;
            this.lblVrijeme.Location = new System.Drawing.Point(403, 447);
            this.lblVrijeme.Name = "lblVrijeme";
            this.lblVrijeme.Size = new System.Drawing.Size(13, 17);
            this.lblVrijeme.TabIndex = 29;
            this.lblVrijeme.Text = "˙";
            // 
            // lblOpcina
            // 
            this.lblOpcina.AutoSize = true;
            this.lblOpcina.Location = new System.Drawing.Point(152, 328);
            this.lblOpcina.Name = "lblOpcina";
            this.lblOpcina.Size = new System.Drawing.Size(57, 17);
            this.lblOpcina.TabIndex = 18;
            this.lblOpcina.Text = "Općina:";
            // 
            // txtOpcina
            // 
            this.txtOpcina.Location = new System.Drawing.Point(215, 328);
            this.txtOpcina.MaxLength = 35;
            this.txtOpcina.Name = "txtOpcina";
            this.txtOpcina.Size = new System.Drawing.Size(182, 22);
            this.txtOpcina.TabIndex = 19;
            // 
            // lblNaselje
            // 
            this.lblNaselje.AutoSize = true;
            this.lblNaselje.Location = new System.Drawing.Point(150, 300);
            this.lblNaselje.Name = "lblNaselje";
            this.lblNaselje.Size = new System.Drawing.Size(59, 17);
            this.lblNaselje.TabIndex = 16;
            this.lblNaselje.Text = "Naselje:";
            // 
            // txtNaselje
            // 
            this.txtNaselje.Location = new System.Drawing.Point(215, 300);
            this.txtNaselje.MaxLength = 35;
            this.txtNaselje.Name = "txtNaselje";
            this.txtNaselje.Size = new System.Drawing.Size(182, 22);
            this.txtNaselje.TabIndex = 17;
            // 
            // lblBrojPoste
            // 
            this.lblBrojPoste.AutoSize = true;
            this.lblBrojPoste.Location = new System.Drawing.Point(133, 272);
            this.lblBrojPoste.Name = "lblBrojPoste";
            this.lblBrojPoste.Size = new System.Drawing.Size(76, 17);
            this.lblBrojPoste.TabIndex = 14;
            this.lblBrojPoste.Text = "Broj pošte:";
            // 
            // txtBrojPoste
            // 
            this.txtBrojPoste.Location = new System.Drawing.Point(215, 272);
            this.txtBrojPoste.MaxLength = 12;
            this.txtBrojPoste.Name = "txtBrojPoste";
            this.txtBrojPoste.Size = new System.Drawing.Size(79, 22);
            this.txtBrojPoste.TabIndex = 15;
            // 
            // lblDodatakKucBroj
            // 
            this.lblDodatakKucBroj.AutoSize = true;
            this.lblDodatakKucBroj.Location = new System.Drawing.Point(55, 244);
            this.lblDodatakKucBroj.Name = "lblDodatakKucBroj";
            this.lblDodatakKucBroj.Size = new System.Drawing.Size(154, 17);
            this.lblDodatakKucBroj.TabIndex = 12;
            this.lblDodatakKucBroj.Text = "Dodatak kućnom broju:";
            // 
            // txtDodatakKucBroj
            // 
            this.txtDodatakKucBroj.Location = new System.Drawing.Point(215, 244);
            this.txtDodatakKucBroj.MaxLength = 4;
            this.txtDodatakKucBroj.Name = "txtDodatakKucBroj";
            this.txtDodatakKucBroj.Size = new System.Drawing.Size(79, 22);
            this.txtDodatakKucBroj.TabIndex = 13;
            // 
            // lblKucniBroj
            // 
            this.lblKucniBroj.AutoSize = true;
            this.lblKucniBroj.Location = new System.Drawing.Point(134, 216);
            this.lblKucniBroj.Name = "lblKucniBroj";
            this.lblKucniBroj.Size = new System.Drawing.Size(75, 17);
            this.lblKucniBroj.TabIndex = 10;
            this.lblKucniBroj.Text = "Kućni broj:";
            // 
            // txtKucniBroj
            // 
            this.txtKucniBroj.Location = new System.Drawing.Point(215, 216);
            this.txtKucniBroj.MaxLength = 4;
            this.txtKucniBroj.Name = "txtKucniBroj";
            this.txtKucniBroj.Size = new System.Drawing.Size(79, 22);
            this.txtKucniBroj.TabIndex = 11;
            // 
            // btnPosalji
            // 
            this.btnPosalji.Location = new System.Drawing.Point(432, 472);
            this.btnPosalji.Name = "btnPosalji";
            this.btnPosalji.Size = new System.Drawing.Size(104, 29);
            this.btnPosalji.TabIndex = 30;
            this.btnPosalji.Text = "Pošalji";
            this.btnPosalji.UseVisualStyleBackColor = true;
            this.btnPosalji.Click += new System.EventHandler(this.btnPosalji_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.numTimeout);
            this.tabPage2.Controls.Add(this.lblSekunde);
            this.tabPage2.Controls.Add(this.lblTimeout);
            this.tabPage2.Controls.Add(this.txtPassword);
            this.tabPage2.Controls.Add(this.lblPassword);
            this.tabPage2.Controls.Add(this.btnLogFolder);
            this.tabPage2.Controls.Add(this.txtLogFolder);
            this.tabPage2.Controls.Add(this.lblLogFolder);
            this.tabPage2.Controls.Add(this.btnResponseFile);
            this.tabPage2.Controls.Add(this.btnRequestFile);
            this.tabPage2.Controls.Add(this.txtUrl);
            this.tabPage2.Controls.Add(this.lblUrl);
            this.tabPage2.Controls.Add(this.txtResponseFile);
            this.tabPage2.Controls.Add(this.lblResponseFile);
            this.tabPage2.Controls.Add(this.txtRequestFile);
            this.tabPage2.Controls.Add(this.lblRequestFile);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(565, 514);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Sistem";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // numTimeout
            // 
            this.numTimeout.Location = new System.Drawing.Point(155, 380);
            this.numTimeout.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numTimeout.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTimeout.Name = "numTimeout";
            this.numTimeout.Size = new System.Drawing.Size(55, 22);
            this.numTimeout.TabIndex = 20;
            this.numTimeout.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblSekunde
            // 
            this.lblSekunde.AutoSize = true;
            this.lblSekunde.Location = new System.Drawing.Point(216, 382);
            this.lblSekunde.Name = "lblSekunde";
            this.lblSekunde.Size = new System.Drawing.Size(72, 17);
            this.lblSekunde.TabIndex = 21;
            this.lblSekunde.Text = "(sekunde)";
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Location = new System.Drawing.Point(45, 382);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(104, 17);
            this.lblTimeout.TabIndex = 19;
            this.lblTimeout.Text = "HTTP Timeout:";
            // 
            // btnCertificateFile
            // 
            this.btnCertificateFile.Location = new System.Drawing.Point(521, 90);
            this.btnCertificateFile.Name = "btnCertificateFile";
            this.btnCertificateFile.Size = new System.Drawing.Size(31, 22);
            this.btnCertificateFile.TabIndex = 5;
            this.btnCertificateFile.Text = "...";
            this.btnCertificateFile.UseVisualStyleBackColor = true;
            this.btnCertificateFile.Click += new System.EventHandler(this.btnCertificateFile_Click);
            // 
            // txtCertificateFile
            // 
            this.txtCertificateFile.Location = new System.Drawing.Point(149, 90);
            this.txtCertificateFile.MaxLength = 255;
            this.txtCertificateFile.Name = "txtCertificateFile";
            this.txtCertificateFile.Size = new System.Drawing.Size(367, 22);
            this.txtCertificateFile.TabIndex = 4;
            // 
            // lblCertificateFile
            // 
            this.lblCertificateFile.AutoSize = true;
            this.lblCertificateFile.Location = new System.Drawing.Point(56, 90);
            this.lblCertificateFile.Name = "lblCertificateFile";
            this.lblCertificateFile.Size = new System.Drawing.Size(89, 17);
            this.lblCertificateFile.TabIndex = 3;
            this.lblCertificateFile.Text = "Certifikat file:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(155, 344);
            this.txtPassword.MaxLength = 32;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(367, 22);
            this.txtPassword.TabIndex = 18;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(19, 344);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(132, 17);
            this.lblPassword.TabIndex = 17;
            this.lblPassword.Text = "Password za usera:";
            // 
            // btnLogFolder
            // 
            this.btnLogFolder.Location = new System.Drawing.Point(528, 306);
            this.btnLogFolder.Name = "btnLogFolder";
            this.btnLogFolder.Size = new System.Drawing.Size(31, 22);
            this.btnLogFolder.TabIndex = 16;
            this.btnLogFolder.Text = "...";
            this.btnLogFolder.UseVisualStyleBackColor = true;
            this.btnLogFolder.Click += new System.EventHandler(this.btnLogFolder_Click);
            // 
            // txtLogFolder
            // 
            this.txtLogFolder.Location = new System.Drawing.Point(155, 306);
            this.txtLogFolder.MaxLength = 255;
            this.txtLogFolder.Name = "txtLogFolder";
            this.txtLogFolder.Size = new System.Drawing.Size(367, 22);
            this.txtLogFolder.TabIndex = 15;
            // 
            // lblLogFolder
            // 
            this.lblLogFolder.AutoSize = true;
            this.lblLogFolder.Location = new System.Drawing.Point(75, 306);
            this.lblLogFolder.Name = "lblLogFolder";
            this.lblLogFolder.Size = new System.Drawing.Size(76, 17);
            this.lblLogFolder.TabIndex = 14;
            this.lblLogFolder.Text = "Log folder:";
            // 
            // btnResponseFile
            // 
            this.btnResponseFile.Location = new System.Drawing.Point(528, 269);
            this.btnResponseFile.Name = "btnResponseFile";
            this.btnResponseFile.Size = new System.Drawing.Size(31, 22);
            this.btnResponseFile.TabIndex = 13;
            this.btnResponseFile.Text = "...";
            this.btnResponseFile.UseVisualStyleBackColor = true;
            this.btnResponseFile.Click += new System.EventHandler(this.btnResponseFile_Click);
            // 
            // btnRequestFile
            // 
            this.btnRequestFile.Location = new System.Drawing.Point(528, 232);
            this.btnRequestFile.Name = "btnRequestFile";
            this.btnRequestFile.Size = new System.Drawing.Size(31, 22);
            this.btnRequestFile.TabIndex = 10;
            this.btnRequestFile.Text = "...";
            this.btnRequestFile.UseVisualStyleBackColor = true;
            this.btnRequestFile.Click += new System.EventHandler(this.btnRequestFile_Click);
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(155, 198);
            this.txtUrl.MaxLength = 255;
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(367, 22);
            this.txtUrl.TabIndex = 7;
            // 
            // lblUrl
            // 
            this.lblUrl.AutoSize = true;
            this.lblUrl.Location = new System.Drawing.Point(86, 198);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(65, 17);
            this.lblUrl.TabIndex = 6;
            this.lblUrl.Text = "CIS URL:";
            // 
            // txtResponseFile
            // 
            this.txtResponseFile.Location = new System.Drawing.Point(155, 269);
            this.txtResponseFile.MaxLength = 255;
            this.txtResponseFile.Name = "txtResponseFile";
            this.txtResponseFile.Size = new System.Drawing.Size(367, 22);
            this.txtResponseFile.TabIndex = 12;
            // 
            // lblResponseFile
            // 
            this.lblResponseFile.AutoSize = true;
            this.lblResponseFile.Location = new System.Drawing.Point(53, 269);
            this.lblResponseFile.Name = "lblResponseFile";
            this.lblResponseFile.Size = new System.Drawing.Size(98, 17);
            this.lblResponseFile.TabIndex = 11;
            this.lblResponseFile.Text = "Response file:";
            // 
            // txtRequestFile
            // 
            this.txtRequestFile.Location = new System.Drawing.Point(155, 232);
            this.txtRequestFile.MaxLength = 255;
            this.txtRequestFile.Name = "txtRequestFile";
            this.txtRequestFile.Size = new System.Drawing.Size(367, 22);
            this.txtRequestFile.TabIndex = 9;
            // 
            // lblRequestFile
            // 
            this.lblRequestFile.AutoSize = true;
            this.lblRequestFile.Location = new System.Drawing.Point(64, 232);
            this.lblRequestFile.Name = "lblRequestFile";
            this.lblRequestFile.Size = new System.Drawing.Size(87, 17);
            this.lblRequestFile.TabIndex = 8;
            this.lblRequestFile.Text = "Request file:";
            // 
            // txtCertificateSubject
            // 
            this.txtCertificateSubject.Location = new System.Drawing.Point(149, 33);
            this.txtCertificateSubject.MaxLength = 255;
            this.txtCertificateSubject.Name = "txtCertificateSubject";
            this.txtCertificateSubject.Size = new System.Drawing.Size(240, 22);
            this.txtCertificateSubject.TabIndex = 2;
            // 
            // lblCertificateSubject
            // 
            this.lblCertificateSubject.AutoSize = true;
            this.lblCertificateSubject.Location = new System.Drawing.Point(19, 33);
            this.lblCertificateSubject.Name = "lblCertificateSubject";
            this.lblCertificateSubject.Size = new System.Drawing.Size(129, 17);
            this.lblCertificateSubject.TabIndex = 1;
            this.lblCertificateSubject.Text = "Instalirani certifikat:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCertificateFile);
            this.groupBox1.Controls.Add(this.txtCertificateFile);
            this.groupBox1.Controls.Add(this.lblCertificateFile);
            this.groupBox1.Controls.Add(this.txtCertificateSubject);
            this.groupBox1.Controls.Add(this.lblCertificateSubject);
            this.groupBox1.Controls.Add(this.txtCertificatePassword);
            this.groupBox1.Controls.Add(this.lblCertifikatPassword);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(6, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(553, 154);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Certifikat";
            // 
            // txtCertificatePassword
            // 
            this.txtCertificatePassword.Location = new System.Drawing.Point(149, 118);
            this.txtCertificatePassword.MaxLength = 32;
            this.txtCertificatePassword.Name = "txtCertificatePassword";
            this.txtCertificatePassword.PasswordChar = '*';
            this.txtCertificatePassword.Size = new System.Drawing.Size(367, 22);
            this.txtCertificatePassword.TabIndex = 6;
            this.txtCertificatePassword.UseSystemPasswordChar = true;
            // 
            // lblCertifikatPassword
            // 
            this.lblCertifikatPassword.AutoSize = true;
            this.lblCertifikatPassword.Location = new System.Drawing.Point(14, 118);
            this.lblCertifikatPassword.Name = "lblCertifikatPassword";
            this.lblCertifikatPassword.Size = new System.Drawing.Size(131, 17);
            this.lblCertifikatPassword.TabIndex = 5;
            this.lblCertifikatPassword.Text = "Certifikat password:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(162, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "ili";
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.ApplicationData;

            // 
            // ConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 629);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnOdustani);
            this.Controls.Add(this.btnSnimi);
            this.Name = "ConfigurationForm";
            this.Text = "Namještanja";
            this.Load += new System.EventHandler(this.ConfigurationForm_Load);
            this.gbSlijednost.ResumeLayout(false);
            this.gbSlijednost.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        private Button btnSnimi;
        private Button btnOdustani;
        private Label lblOIB;
        private TextBox txtOIB;
        private CheckBox cbUSustavuPDV;
        private TextBox txtOznPoslProstora;
        private Label lblOznPoslProstora;
        private TextBox txtOznNaplUredjaja;
        private Label lblOznNaplUredj;
        private RadioButton rbP;
        private GroupBox gbSlijednost;
        private RadioButton rbN;
        private TextBox txtUlica;
        private Label lblUlica;
        private TextBox txtRadnoVrijeme;
        private Label lblRadnoVrijeme;
        private DateTimePicker dtDatumPrimjene;
        private Label lblDatumPocetka;
        private TextBox txtOznakaZatvaranja;
        private Label lblOznakaZatvaranja;
        private TextBox txtOIBProgramera;
        private Label lblOIBProgramera;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Button btnPosalji;
        private TabPage tabPage2;
        private Label lblKucniBroj;
        private TextBox txtKucniBroj;
        private Label lblDodatakKucBroj;
        private TextBox txtDodatakKucBroj;
        private Label lblBrojPoste;
        private TextBox txtBrojPoste;
        private Label lblOpcina;
        private TextBox txtOpcina;
        private Label lblNaselje;
        private TextBox txtNaselje;
        private Label lblVrijeme;
        private TextBox txtCertificateSubject;
        private Label lblCertificateSubject;
        private TextBox txtRequestFile;
        private Label lblRequestFile;
        private TextBox txtUrl;
        private Label lblUrl;
        private TextBox txtResponseFile;
        private Label lblResponseFile;
        private Button btnRequestFile;
        private Button btnResponseFile;
        private TextBox txtLogFolder;
        private Label lblLogFolder;
        private Button btnLogFolder;
        private FolderBrowserDialog folderBrowserDialog1;
        private TextBox txtPassword;
        private Label lblPassword;
        private Button btnCertificateFile;
        private TextBox txtCertificateFile;
        private Label lblCertificateFile;
        private GroupBox groupBox1;
        private TextBox txtCertificatePassword;
        private Label lblCertifikatPassword;
        private Label label2;
        private Label lblSekunde;
        private Label lblTimeout;
        private NumericUpDown numTimeout;
        private TextBox txtOstaliTip;
        private Label lblOstaliTip;
        private CheckBox cbNepostojecaAdresa;
    }
}
