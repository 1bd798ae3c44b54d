/*
 * Tests the error paths of the fiscalization tray program. Each test starts a Pokretanje,
 * sometimes with changed settings, and passes bill text to Posalji. It then checks the reply line,
 * the last red entry in the log form's list view, and which XML log files were written.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Fiskalizacija.DOS.SysTray.Tests
{
	/// <summary>
	/// The rules and error paths that the jobs rest on.
	/// </summary>
	public class Pravila
	{
		/// <summary>
		/// The reply when nothing was issued: two blank 36-character fields, each ending in a
		/// semicolon.
		/// </summary>
		public static readonly string Prazan = new string(' ', 36) + ";" + new string(' ', 36) + ";";

		private static string ZadnjaGreska(Pokretanje program)
		{
			// Runs on the UI thread and returns the second column of the last red list item. Last
			// throws if no item is red.
			return program.NaUI(() => ((ListView)Pokretanje.Kontrola(program.Forma.LogForm, "listView1")).Items.Cast<ListViewItem>()
				.Last(i => i.ForeColor == System.Drawing.Color.Red).SubItems[1].Text);
		}

		[Fact]
		public void NeispravanRacunDajePrazanOdgovor()
		{
			// Each case pairs bad bill text with the expected start of the logged error. The first
			// case has fewer than 11 lines.
			string[][] slucajevi =
			{
				new[] { "R\r\n14/12/2026 8:05:00\r\n101", "request file mora imati bar 11 redova" },
				new[] { PosloviTests.Racun("101", tip: "A"), "1. " },
				new[] { PosloviTests.Racun("101", datum: "2026-12-14 8:05"), "2. " },
				new[] { PosloviTests.Racun(""), "3. " },
				new[] { PosloviTests.Racun("101", pdv: "25,00;100,00"), "4. " },
				new[] { PosloviTests.Racun("101", oibOper: "1234567890"), "7. " },
				new[] { PosloviTests.Racun("101", pnp: "3,00;10,00"), "8. " },
				new[] { PosloviTests.Racun("101", naknada: "ambalaža;0,50;1"), "9. " },
				new[] { PosloviTests.Racun("101", placanje: "X"), "neispravni tip plaćanja X" },
			};
			using (Pokretanje program = new Pokretanje())
			{
				foreach (string[] slucaj in slucajevi)
				{
					Assert.Equal(Prazan, program.Posalji(slucaj[0]));
					Assert.StartsWith(slucaj[1], ZadnjaGreska(program));
				}
				// No case wrote an XML log, so each bad bill was rejected before a request was
				// logged.
				Assert.Empty(program.LogDatoteke("*.xml"));
			}
		}

		[Fact]
		public void RacunBezJiraZadrzavaZki()
		{
			// Z is given a ZKI and never sent.
			using (Pokretanje program = new Pokretanje())
			{
				// Type Z gets blank identifier fields followed by a 32-hex ZKI. Only the input XML
				// is logged.
				Assert.Matches("^ {36}; {36};[0-9a-f]{32}$", program.Posalji(PosloviTests.Racun("103", tip: "Z")));
				Assert.Single(program.LogDatoteke("103i.xml"));
				Assert.Empty(program.LogDatoteke("103o.xml"));
			}
			// With CIS unreachable the reply still carries the ZKI.
			using (Pokretanje program = new Pokretanje(c => c.Url = Servis.ZatvorenaAdresa))
			{
				Assert.Matches("^ {36}; {36};[0-9a-f]{32}$", program.Posalji(PosloviTests.Racun("104")));
				Assert.Equal("Greška dohvata JIRa", ZadnjaGreska(program));
			}
		}

		[Fact]
		public void NeispravnaNamjestanja()
		{
			// A wrong certificate password: no ZKI, nothing sent.
			using (Pokretanje program = new Pokretanje(c => c.SetCertificatePass("kriva")))
			{
				Assert.Equal(Prazan, program.Posalji(PosloviTests.Racun("105")));
				Assert.StartsWith("ne mogu čitati certifikat file", ZadnjaGreska(program));
			}
			// A log folder that can't be written: the bill is still fiscalized.
			using (Pokretanje program = new Pokretanje(c => c.LogFolder = Path.Combine(c.CertificateFile, "log")))
			{
				// The log folder sits under a file path, so it can't be created, yet both
				// identifier fields are still filled.
				Assert.Matches("^[0-9a-f-]{36};[0-9a-f-]{36};[0-9a-f]{32}$", program.Posalji(PosloviTests.Racun("106")));
				Assert.Contains(program.NaUI(() => ((ListView)Pokretanje.Kontrola(program.Forma.LogForm, "listView1")).Items.Cast<ListViewItem>()
					.Select(i => i.SubItems[1].Text).ToList()), t => t.StartsWith("Ne može se logirati u "));
			}
		}
	}
}
