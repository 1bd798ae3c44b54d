using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Fiskalizacija.DOS.SysTray.Tests
{
	/// <summary>
	/// One test a job of the tray program, run against the service stand-in.
	/// </summary>
	public class PosloviTests
	{
		/// <summary>
		/// Joins eleven lines with CRLF: tip, datum, broj, pdv, a fixed total "125,00", placanje,
		/// oibOper, pnp, naknada and two empty lines. Racun("101") begins "R\r\n14/12/2026
		/// 8:05:00\r\n101" and ends "12345678901\r\n\r\n\r\n\r\n".
		/// </summary>
		public static string Racun(string broj, string tip = "R", string datum = "14/12/2026 8:05:00", string pdv = "25,00;100,00;25,00",
			string oibOper = "12345678901", string pnp = "", string naknada = "", string placanje = "G")
		{
			return string.Join("\r\n", tip, datum, broj, pdv, "125,00", placanje, oibOper, pnp, naknada, "", "");
		}

		[Fact]
		public void PokretanjeBriseStariZahtjevIProvjeravaVezu()
		{
			using (Pokretanje program = new Pokretanje(stariZahtjev: "DATUM"))
			{
				// A leftover request file is deleted at startup without being answered, and the
				// tooltip reaches the same text a successful echo gives.
				Pokretanje.Cekaj(() => program.TrayTekst() == "Fiskalizacija (1/1)");
				Assert.False(File.Exists(program.Config.RequestFile));
				Assert.False(File.Exists(program.Config.ResponseFile));
			}
			// No configuration file: no worker, the menu only.
			using (Pokretanje program = new Pokretanje(snimi: false))
			{
				Assert.Null(Pokretanje.Polje(program.Forma, "racunWorker"));
				Assert.True(program.Radi);
			}
		}

		[Fact]
		public void NamjestanjaSeSnimajuIPonovnoCitaju()
		{
			using (Pokretanje program = new Pokretanje(c => c.SetPassword("tajna")))
			{
				object stariWorker = Pokretanje.Polje(program.Forma, "racunWorker");
				// With a password configured, Namještanja first opens the password dialog, which
				// the test finds by polling the open forms.
				program.Klikni("Namještanja");
				Form lozinka = program.OtvorenaForma("PasswordForm");
				program.NaUI(() =>
				{
					Pokretanje.Kontrola(lozinka, "txtPassword").Text = "tajna";
					((Button)Pokretanje.Kontrola(lozinka, "btnOK")).PerformClick();
				});
				Form namjestanja = program.OtvorenaForma("ConfigurationForm");
				// Polls through the UI thread until the form shows the configured OIB, so the edit
				// below is made on a filled form.
				Pokretanje.Cekaj(() => program.NaUI(() => Pokretanje.Kontrola(namjestanja, "txtOIB").Text) == "12345678901");
				program.NaUI(() =>
				{
					Assert.Equal(Servis.Url, Pokretanje.Kontrola(namjestanja, "txtUrl").Text);
					Pokretanje.Kontrola(namjestanja, "txtOIB").Text = "98765432109";
					((Button)Pokretanje.Kontrola(namjestanja, "btnSnimi")).PerformClick();
				});
				// Read straight from disk: the edited OIB is saved, and the passwords and Timeout,
				// which the form did not touch, survive the round trip.
				Configuration snimljena = Configuration.Load(program.Mapa);
				Assert.Equal("98765432109", snimljena.OIB);
				Assert.Equal("tajna", snimljena.GetPassword());
				Assert.Equal("fiskal", snimljena.GetCertificatePass());
				Assert.Equal(5, snimljena.Timeout);
				// The worker is restarted from the reloaded file.
				Pokretanje.Cekaj(() => Pokretanje.Polje(program.Forma, "racunWorker") != stariWorker);
			}
			// Started with no request file, the program starts the worker once one is saved.
			using (Pokretanje program = new Pokretanje(c => c.RequestFile = null))
			{
				// Config is the test's own object, so this only builds the path; the program
				// learns it only through txtRequestFile and the save.
				program.Config.RequestFile = Path.Combine(program.Mapa, "zahtjev.txt");
				program.Klikni("Namještanja");
				Form namjestanja = program.OtvorenaForma("ConfigurationForm");
				Pokretanje.Cekaj(() => program.NaUI(() => Pokretanje.Kontrola(namjestanja, "txtOIB").Text) == "12345678901");
				program.NaUI(() =>
				{
					Pokretanje.Kontrola(namjestanja, "txtRequestFile").Text = program.Config.RequestFile;
					((Button)Pokretanje.Kontrola(namjestanja, "btnSnimi")).PerformClick();
				});
				Pokretanje.Cekaj(() => Pokretanje.Polje(program.Forma, "racunWorker") != null);
				Pokretanje.Cekaj(() => Pokretanje.Polje(Pokretanje.Polje(program.Forma, "racunWorker"), "watcher") != null);
				// The answer is JIR;IdPoruke;ZKI: two 36-character UUID strings and 32 lowercase
				// hex digits, as RacunDobivaJirUuidIZki checks field by field.
				Assert.Matches("^[0-9a-f-]{36};[0-9a-f-]{36};[0-9a-f]{32}$", program.Posalji(Racun("103")));
			}
		}

		[Fact]
		public void PoslovniProstorSeRegistrira()
		{
			using (Pokretanje program = new Pokretanje(c => c.RequestFile = null))
			{
				program.Klikni("Namještanja");
				Form namjestanja = program.OtvorenaForma("ConfigurationForm");
				Pokretanje.Cekaj(() => program.NaUI(() => Pokretanje.Kontrola(namjestanja, "txtOIB").Text) == "12345678901");
				program.NaUI(() => Pokretanje.Kontrola(namjestanja, "txtUlica").Text = "Ilica");
				// BeginInvoke returns at once, so the test thread stays free to find and close the
				// MessageBoxForm the click opens. Invoke would instead wait for the click handler
				// to return.
				namjestanja.BeginInvoke((MethodInvoker)((Button)Pokretanje.Kontrola(namjestanja, "btnPosalji")).PerformClick);
				Form poruka = program.OtvorenaForma("MessageBoxForm");
				Assert.Equal("OK", poruka.Text);
				program.NaUI(() => poruka.Close());
				Assert.StartsWith("Vrijeme: ", program.NaUI(() => Pokretanje.Kontrola(namjestanja, "lblVrijeme").Text));
				Assert.Single(program.LogDatoteke("PoslovniProstor*i.xml"));
				Assert.Contains("PoslovniProstorOdgovor", File.ReadAllText(program.LogDatoteke("PoslovniProstor*o.xml").Single()));
				program.NaUI(() => ((Button)Pokretanje.Kontrola(namjestanja, "btnOdustani")).PerformClick());
				Pokretanje.Cekaj(() => namjestanja.IsDisposed);
			}
		}

		[Fact]
		public void EchoPokazujeStanjeVeze()
		{
			using (Pokretanje program = new Pokretanje(c => c.RequestFile = null))
			{
				program.Klikni("Test konekcije (echo)");
				Pokretanje.Cekaj(() => program.TrayTekst() == "Fiskalizacija (1/1)");
			}
			// ZatvorenaAdresa is a port that was free when chosen and then released, so nothing
			// listens there and the echo fails.
			using (Pokretanje program = new Pokretanje(c => { c.RequestFile = null; c.Url = Servis.ZatvorenaAdresa; }))
			{
				program.Klikni("Test konekcije (echo)");
				Pokretanje.Cekaj(() => program.TrayTekst() == "Fiskalizacija ne radi (1/1)");
			}
		}

		[Fact]
		public void LogProzorPrikazujeIKopiraPoruku()
		{
			using (Pokretanje program = new Pokretanje())
			{
				// A one-line request is rejected, and the log window lists the error in red; the
				// rest of the test finds that row and copies it.
				program.Posalji("X");
				program.Klikni("Log");
				LogForm log = program.Forma.LogForm;
				Pokretanje.Cekaj(() => log.Visible);
				program.NaUI(() =>
				{
					ListView lista = (ListView)Pokretanje.Kontrola(log, "listView1");
					ListViewItem greska = lista.Items.Cast<ListViewItem>().Single(i => i.ForeColor == Color.Red);
					Assert.Equal("request file mora imati bar 11 redova (ima 1)", greska.SubItems[1].Text);
					Podigni(lista, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, greska.Bounds.X + 10, greska.Bounds.Y + 2, 0));
					ContextMenuStrip izbornik = (ContextMenuStrip)Pokretanje.Polje(log, "contextMenuStrip1");
					Podigni(izbornik, "OnClick", EventArgs.Empty);
					izbornik.Close();
					Assert.Equal(greska.SubItems[1].Text, Clipboard.GetText());
					log.Close();
				});
				Assert.False(log.Visible);
				Assert.False(log.IsDisposed);
			}
		}

		private static void Podigni(Control kontrola, string dogadjaj, EventArgs args)
		{
			// Finds the protected Control method by name and exact argument type, so
			// MouseEventArgs selects OnMouseClick(MouseEventArgs). Invoke dispatches virtually, so
			// the override in ListView or ContextMenuStrip runs.
			typeof(Control).GetMethod(dogadjaj, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null)
				.Invoke(kontrola, new object[] { args });
		}

		[Fact]
		public void IzlazTraziLozinku()
		{
			using (Pokretanje program = new Pokretanje(c => c.SetPassword("tajna")))
			{
				foreach (string lozinka in new[] { "kriva", "tajna" })
				{
					program.Klikni("Izlaz iz programa");
					Form forma = program.OtvorenaForma("PasswordForm");
					program.NaUI(() =>
					{
						Pokretanje.Kontrola(forma, "txtPassword").Text = lozinka;
						((Button)Pokretanje.Kontrola(forma, "btnOK")).PerformClick();
					});
					Pokretanje.Cekaj(() => !forma.Visible);
					// A wrong password also closes the dialog, but half a second later the program
					// is still running. Only the right one ends its UI thread, which Zavrsi waits
					// up to 20 seconds for.
					if (lozinka == "kriva")
					{
						Thread.Sleep(500);
						Assert.True(program.Radi);
					}
				}
				Assert.True(program.Zavrsi());
			}
		}

		[Fact]
		public void RacunDobivaJirUuidIZki()
		{
			using (Pokretanje program = new Pokretanje())
			{
				string[] polja = program.Posalji(Racun("101")).Split(';');
				Assert.True(Guid.TryParse(polja[0], out Guid jir));
				Assert.True(Guid.TryParse(polja[1], out Guid uuid));
				Assert.Matches("^[0-9a-f]{32}$", polja[2]);
				// The ZKI in the answer is the one logged in the request file 101i.xml; the JIR
				// and IdPoruke are those in the response log 101o.xml.
				Assert.Contains("<ZastKod>" + polja[2] + "</ZastKod>", File.ReadAllText(program.LogDatoteke("101i.xml").Single()));
				string odgovor = File.ReadAllText(program.LogDatoteke("101o.xml").Single());
				Assert.Contains(">" + polja[0] + "</tns:Jir>", odgovor);
				Assert.Contains(">" + polja[1] + "</tns:IdPoruke>", odgovor);
			}
		}

		[Fact]
		public void XmlZahtjevSePotpisujeISalje()
		{
			string idPoruke = Guid.NewGuid().ToString();
			string zahtjev = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n"
				+ "<tns:RacunZahtjev xmlns:tns=\"http://www.apis-it.hr/fin/2012/types/f73\" Id=\"racun\">\r\n"
				+ "  <tns:Zaglavlje><tns:IdPoruke>" + idPoruke + "</tns:IdPoruke></tns:Zaglavlje>\r\n"
				+ "  <tns:Racun><tns:Oib>12345678901</tns:Oib></tns:Racun>\r\n</tns:RacunZahtjev>";
			using (Pokretanje program = new Pokretanje())
			{
				string[] polja = program.Posalji(zahtjev).Split(';');
				Assert.True(Guid.TryParse(polja[0], out Guid jir));
				Assert.Equal(idPoruke, polja[1]);
				Assert.Equal("", polja[2]);
			}
		}

		[Fact]
		public void DatumDajeTocnoVrijemeIliGresku()
		{
			IWebProxy proxy = WebRequest.DefaultWebProxy;
			using (Pokretanje program = new Pokretanje())
			{
				try
				{
					// As http_proxy does for the program, this sends the time service's fixed URL to the stand-in.
					WebRequest.DefaultWebProxy = new WebProxy(Servis.Adresa);
					string datum = program.Posalji("DATUM");
					// Date and time come on two lines, e.g. "20261214\r\n08:05:00", and must lie
					// within a minute of the time in Zagreb.
					Assert.Matches("^[0-9]{8}\r\n[0-9]{2}:[0-9]{2}:[0-9]{2}$", datum);
					DateTime vrijeme = DateTime.ParseExact(datum, "yyyyMMdd\r\nHH:mm:ss", CultureInfo.InvariantCulture);
					DateTime uHrvatskoj = TimeZoneInfo.ConvertTime(DateTime.UtcNow, TimeZoneInfo.FindSystemTimeZoneById("Europe/Zagreb"));
					Assert.InRange(vrijeme, uHrvatskoj.AddMinutes(-1), uHrvatskoj.AddMinutes(1));

					WebRequest.DefaultWebProxy = new WebProxy(Servis.ZatvorenaAdresa);
					Assert.Equal("GRESKA", program.Posalji("DATUM"));
				}
				finally
				{
					// DefaultWebProxy is process-wide, so it is restored even when an assertion
					// fails.
					WebRequest.DefaultWebProxy = proxy;
				}
			}
		}

		[Fact]
		public void TrayPokazujeGreskuDoDobrogOdgovora()
		{
			using (Pokretanje program = new Pokretanje())
			{
				program.Posalji("X");
				Assert.Equal("Fiskalizacija ne radi (1/1)", program.TrayTekst());
				// Assert.Same shows the tray switches between the form's two Icon objects rather
				// than new ones.
				Assert.Same(Pokretanje.Polje(program.Forma, "errorIcon"), program.NaUI(() => ((NotifyIcon)Pokretanje.Polje(program.Forma, "trayIcon")).Icon));
				program.Posalji(Racun("102"));
				Assert.Equal("Fiskalizacija (1/1)", program.TrayTekst());
				Assert.Same(Pokretanje.Polje(program.Forma, "normalIcon"), program.NaUI(() => ((NotifyIcon)Pokretanje.Polje(program.Forma, "trayIcon")).Icon));
			}
		}

		[Fact]
		public void DrugiProgramIstogZahtjevaSeZatvara()
		{
			using (Pokretanje program = new Pokretanje())
			{
				Thread drugi = new Thread(() => Application.Run(new SysTrayForm(program.Mapa)));
				drugi.SetApartmentState(ApartmentState.STA);
				drugi.Start();
				// A second program on the same folder ends by itself within 20 seconds, while the
				// first keeps running and still answers requests.
				Assert.True(drugi.Join(20000));
				Assert.True(program.Radi);
				Assert.Equal(Pravila.Prazan, program.Posalji("X"));
			}
		}
	}
}
