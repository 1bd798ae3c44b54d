/*
 * A WinForms dialog for editing the fiscalisation settings and for registering a business premises
 * with the central service. On Load it copies the Configuration values into the controls, filling
 * in defaults where a value is null. Snimi copies the controls back, saves them to currentPath and
 * sets NeedsRefresh. Pošalji builds a PoslovniProstorType straight from the current control
 * values, whether saved or not, and sends it. The two SOAP event handlers time the call with the
 * shared stopwatch, and SakrijAdresu switches between the street-address fields and the free-text
 * description.
 */
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Windows.Forms;
using System.Xml.Serialization;
using Raverus.FiskalizacijaDEV;
using Raverus.FiskalizacijaDEV.PopratneFunkcije;
using Raverus.FiskalizacijaDEV.Schema;
using System.Globalization;
using System.Diagnostics;
using Fiskalizacija.DOS.SysTray.Properties;

namespace Fiskalizacija.DOS.SysTray
{
    public partial class ConfigurationForm : Form
    {
        /// <summary>
        /// Settings object shown by the dialog; btnSnimi_Click overwrites its fields and then saves
        /// it.
        /// </summary>
        private Configuration config;
        /// <summary>
        /// Serves both as the Save target and as the starting folder of the file-open dialog.
        /// </summary>
        private string currentPath;
        /// <summary>
        /// Becomes true only after a save, so a caller can tell a save from a cancel once the
        /// dialog closes.
        /// </summary>
        public bool NeedsRefresh { get; set; }
        /// <summary>
        /// Started in cis_SoapMessageSending and stopped in cis_SoapMessageSent to measure one
        /// send.
        /// </summary>
        private readonly Stopwatch stopWatch = new Stopwatch();

        public ConfigurationForm(Configuration config, string currentPath)
        {
            this.config = config;
            this.currentPath = currentPath;
            NeedsRefresh = false;
            InitializeComponent();
            // Fields are assigned before InitializeComponent, so config and currentPath are ready
            // when the Load event reads them.
            this.Icon = new System.Drawing.Icon(Resources.MainIcon, new System.Drawing.Size(128, 128));
        }

        private void ConfigurationForm_Load(object sender, EventArgs e)
        {
            txtOIB.Text = config.OIB;
            // A null value means the PDV box starts checked; otherwise the stored "True"/"False"
            // string from Snimi is parsed back.
            cbUSustavuPDV.Checked = config.USustavuPDV == null || Convert.ToBoolean(config.USustavuPDV);
            txtOznPoslProstora.Text = config.OznakaPoslProstora == null ? "1" : config.OznakaPoslProstora;
            txtOznNaplUredjaja.Text = config.OznakaNaplatnogUredjaja == null ? "1" : config.OznakaNaplatnogUredjaja;
            // rbP is checked only for an exact "P", and rbN for null or "N". Any other value
            // leaves both unchecked, and Snimi then saves "P".
            rbP.Checked = "P".Equals(config.OznakaSlijednosti);
            rbN.Checked = (config.OznakaSlijednosti == null || "N".Equals(config.OznakaSlijednosti));
            txtUlica.Text = config.Ulica;
            txtKucniBroj.Text = config.KucniBroj;
            txtDodatakKucBroj.Text = config.DodatakKucnomBroju == null ? "." : config.DodatakKucnomBroju;
            txtBrojPoste.Text = config.Posta;
            txtNaselje.Text = config.Naselje;
            txtOpcina.Text = config.Opcina;
            txtOstaliTip.Text = config.OstaliTipPP;
            cbNepostojecaAdresa.Checked = config.NepostojecaAdresa;
            // Called directly because CheckedChanged does not fire when Checked keeps its default
            // false, and the description field would otherwise stay visible.
            SakrijAdresu(config.NepostojecaAdresa);
            txtRadnoVrijeme.Text = config.RadnoVrijeme;
            if (config.DatumPocetka != null)
            {
                // Parsed with hr-HR, the same culture Snimi writes with, so the round trip does
                // not depend on the machine's culture.
                dtDatumPrimjene.Value = Convert.ToDateTime(config.DatumPocetka, new CultureInfo("hr-HR"));
            }
            txtOznakaZatvaranja.Text = config.OznakaZatvaranja;
            txtOIBProgramera.Text = config.OIBprogramera;
            txtCertificateSubject.Text = config.CertificateSubject == null ? "FISKAL 1" : config.CertificateSubject.Trim();
            txtCertificatePassword.Text = config.GetCertificatePass();
            txtCertificateFile.Text = config.CertificateFile;
            txtRequestFile.Text = config.RequestFile;
            txtResponseFile.Text = config.ResponseFile;
            txtUrl.Text = config.Url == null ? "https://cis.porezna-uprava.hr:8449/FiskalizacijaService" : config.Url;
            txtLogFolder.Text = config.LogFolder;
            txtPassword.Text = config.GetPassword();
            // The NumericUpDown only accepts 1 to 20, so a stored value outside that range is
            // replaced by 9 and never assigned directly.
            numTimeout.Value = config.Timeout < 1 || config.Timeout > 20 ? 9 : config.Timeout;
        }

        private void btnOdustani_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSnimi_Click(object sender, EventArgs e)
        {
            config.OIB = txtOIB.Text;
            config.USustavuPDV = cbUSustavuPDV.Checked.ToString();
            config.OznakaPoslProstora = txtOznPoslProstora.Text;
            config.OznakaNaplatnogUredjaja = txtOznNaplUredjaja.Text;
            // With neither radio button checked, "P" is stored.
            config.OznakaSlijednosti = rbN.Checked ? "N" : "P";
            config.NepostojecaAdresa = cbNepostojecaAdresa.Checked;
            config.Ulica = txtUlica.Text;
            config.KucniBroj = txtKucniBroj.Text;
            config.DodatakKucnomBroju = txtDodatakKucBroj.Text;
            config.Posta = txtBrojPoste.Text;
            config.Naselje = txtNaselje.Text;
            config.Opcina = txtOpcina.Text;
            config.OstaliTipPP = txtOstaliTip.Text;
            config.RadnoVrijeme = txtRadnoVrijeme.Text;
            config.DatumPocetka = dtDatumPrimjene.Value.ToString(new CultureInfo("hr-HR"));
            // Only an exact uppercase "Z" is kept; any other text, including "z", is stored as
            // null.
            config.OznakaZatvaranja = txtOznakaZatvaranja.Text == "Z" ? "Z" : null;
            config.OIBprogramera = txtOIBProgramera.Text;
            config.CertificateSubject = txtCertificateSubject.Text;
            config.SetCertificatePass(txtCertificatePassword.Text);
            config.CertificateFile = txtCertificateFile.Text;
            config.RequestFile = txtRequestFile.Text;
            config.ResponseFile = txtResponseFile.Text;
            config.Url = txtUrl.Text;
            config.LogFolder = txtLogFolder.Text;
            config.SetPassword(txtPassword.Text);
            config.Timeout = numTimeout.Value;
            // Every field is copied before Save so that a single write stores all changes.
            // NeedsRefresh is set only after that write.
            config.Save(currentPath);
            NeedsRefresh = true;
            Close();
        }

        private void btnPosalji_Click(object sender, EventArgs e)
        {
            LogFile _log = new LogFile();
            // If the log folder cannot be initialised, _log becomes null and the ?. calls below
            // skip logging. The folder comes from the saved config, not from the text box.
            if (!_log.Init(config.LogFolder))
            {_log = null;}
            // The time stamp is followed by "i" for the request log and "o" for the response log,
            // e.g. PoslovniProstor143005i.
            string filename = "PoslovniProstor" + DateTime.Now.ToString("HHmmss");
            // Disabled until cis_SoapMessageSent or one of the failure branches enables it again.
            btnPosalji.Enabled = false;
            PoslovniProstorType posProstor = new PoslovniProstorType
            {
                Oib = txtOIB.Text,
                OznPoslProstora = txtOznPoslProstora.Text,
                AdresniPodatak = null
            };
            AdresaType adresa = new AdresaType
            {
                Ulica = txtUlica.Text,
                KucniBroj = txtKucniBroj.Text,
                KucniBrojDodatak = txtDodatakKucBroj.Text,
                BrojPoste = txtBrojPoste.Text,
                Naselje = txtNaselje.Text,
                Opcina = txtOpcina.Text
            };
            // Without an address, Item carries the description text; otherwise it carries the
            // AdresaType built above.
            if (cbNepostojecaAdresa.Checked)
            {posProstor.AdresniPodatak = new AdresniPodatakType {Item = txtOstaliTip.Text};}
            else
            {posProstor.AdresniPodatak = new AdresniPodatakType {Item = adresa};}
            posProstor.RadnoVrijeme = txtRadnoVrijeme.Text;
            posProstor.SpecNamj = txtOIBProgramera.Text;
            // .Date drops the time part before formatting.
            posProstor.DatumPocetkaPrimjene = Razno.FormatirajDatum(dtDatumPrimjene.Value.Date);
            if (txtOznakaZatvaranja.Text == "Z")
            {
                posProstor.OznakaZatvaranja = OznakaZatvaranjaType.Z;
                posProstor.OznakaZatvaranjaSpecified = true;
            }

            // Empty text fields become null, presumably so the request leaves those elements out
            // instead of sending them empty.
            if (adresa.BrojPoste.Length == 0) {adresa.BrojPoste = null;}
            if (adresa.KucniBroj.Length == 0) {adresa.KucniBroj = null;}
            if (adresa.KucniBrojDodatak.Length == 0){adresa.KucniBrojDodatak = null;}
            if (adresa.Naselje.Length == 0) {adresa.Naselje = null;}
            if (adresa.Opcina.Length == 0) {adresa.Opcina = null;}
            if (adresa.Ulica.Length == 0) {adresa.Ulica = null;}
            if (posProstor.SpecNamj.Length == 0) {posProstor.SpecNamj = null;}
            
            CentralniInformacijskiSustav cis = new CentralniInformacijskiSustav
            {
                CisUrl = txtUrl.Text,
                TimeOut = (int)numTimeout.Value * 1000
            };
            cis.SoapMessageSending += cis_SoapMessageSending;
            cis.SoapMessageSent += cis_SoapMessageSent;

            // The request is logged before sending, so it is kept even if the call throws.
            _log?.Write(filename + "i", posProstor);

            try
            {
                XmlDocument response;
                // An empty subject means the certificate is loaded from the file with its
                // password; otherwise it is looked up by subject name.
                if (string.IsNullOrEmpty(txtCertificateSubject.Text))
                {
                    response = cis.PosaljiPoslovniProstor(posProstor, Potpisivanje.DohvatiCertifikat(txtCertificateFile.Text, txtCertificatePassword.Text));
                }
                else
                {
                    response = cis.PosaljiPoslovniProstor(posProstor, txtCertificateSubject.Text);
                }
                // A null response is treated as a send failure.
                if (response != null)
                {
                    _log?.Write(filename + "o", response);
                    MessageBox.Show(this, "Poslano dobro", @"OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Stops and zeroes timing so a failed call neither leaves the stopwatch running
                    // nor adds its time to the next send.
                    stopWatch.Reset();
                    MessageBox.Show(this, @"GREŠKA SLANJA", @"ops", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    btnPosalji.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Zeroes the stopwatch here too, because a throwing call can skip
                // cis_SoapMessageSent.
                stopWatch.Reset();
                MessageBox.Show(this, ex.Message + "\n" + ex.StackTrace, @"greška", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                btnPosalji.Enabled = true;
            }
        }

        private void cis_SoapMessageSending(object sender, CentralniInformacijskiSustavEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            stopWatch.Start();
            // Lets the form repaint the wait cursor and the disabled button before the call blocks
            // the UI thread.
            Application.DoEvents();
        }
        
        private void cis_SoapMessageSent(object sender, EventArgs e)
        {
            stopWatch.Stop();
            btnPosalji.Enabled = true;
            // Shows the duration of the last send only. The reset below starts the next send from
            // zero.
            lblVrijeme.Text = $@"Vrijeme: {stopWatch.Elapsed.TotalSeconds} s";
            Application.DoEvents();
            stopWatch.Reset();
            Cursor.Current = Cursors.Default;
        }

        private string getFileName()
        {
            // Existence and name checks are off, so the user can also type a path to a file that
            // does not exist yet. Returns null on cancel.
            OpenFileDialog op = new OpenFileDialog {CheckFileExists = false};
            op.CheckPathExists = false;
            op.Multiselect = false;
            op.ValidateNames = false;
            op.RestoreDirectory = true;
            op.InitialDirectory = currentPath;
            DialogResult dr = op.ShowDialog();
            if (DialogResult.OK == dr)
            {return op.FileName;}
            return null;
        }

        private void btnRequestFile_Click(object sender, EventArgs e)
        {
            string filename = getFileName();
            // Changes the field only when a file was picked, so cancelling keeps the old path.
            if (!string.IsNullOrEmpty(filename))
            {txtRequestFile.Text = filename;}
        }

        private void btnResponseFile_Click(object sender, EventArgs e)
        {
            string filename = getFileName();
            if (!string.IsNullOrEmpty(filename))
            {txtResponseFile.Text = filename;}
        }

        private void btnCertificateFile_Click(object sender, EventArgs e)
        {
            string filename = getFileName();
            if (!string.IsNullOrEmpty(filename))
            {txtCertificateFile.Text = filename;}
        }

        private void btnLogFolder_Click(object sender, EventArgs e)
        {
            // The dialog's RootFolder is ApplicationData, so browsing is limited to that tree.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {txtLogFolder.Text = folderBrowserDialog1.SelectedPath;}
        }

        private void cbNepostojecaAdresa_CheckedChanged(object sender, EventArgs e)
        {
            SakrijAdresu(cbNepostojecaAdresa.Checked);
        }

        /// <summary>
        /// txtOstaliTip and txtUlica occupy nearly the same spot, so exactly one set is made
        /// visible. Hidden fields keep their values and are still saved.
        /// </summary>
        private void SakrijAdresu(bool NepostojecaAdresa)
        {
            if (NepostojecaAdresa)
            {
                lblOstaliTip.Visible = true;
                txtOstaliTip.Visible = true;
                lblUlica.Visible = false;
                lblKucniBroj.Visible = false;
                lblDodatakKucBroj.Visible = false;
                lblBrojPoste.Visible = false;
                lblNaselje.Visible = false;
                lblOpcina.Visible = false;
                txtUlica.Visible = false;
                txtKucniBroj.Visible = false;
                txtDodatakKucBroj.Visible = false;
                txtBrojPoste.Visible = false;
                txtNaselje.Visible = false;
                txtOpcina.Visible = false;
            }
            else
            {
                lblOstaliTip.Visible = false;
                txtOstaliTip.Visible = false;
                lblUlica.Visible = true;
                lblKucniBroj.Visible = true;
                lblDodatakKucBroj.Visible = true;
                lblBrojPoste.Visible = true;
                lblNaselje.Visible = true;
                lblOpcina.Visible = true;
                txtUlica.Visible = true;
                txtKucniBroj.Visible = true;
                txtDodatakKucBroj.Visible = true;
                txtBrojPoste.Visible = true;
                txtNaselje.Visible = true;
                txtOpcina.Visible = true;
            }
        }
    }
}
