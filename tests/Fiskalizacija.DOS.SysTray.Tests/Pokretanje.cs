using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Fiskalizacija.DOS.SysTray.Tests
{
	/// <summary>
	/// The service stand-in from stubs/, on a free loopback port, once for all tests.
	/// </summary>
	static class Servis
	{
		public static readonly string Adresa = "http://127.0.0.1:" + SlobodanPort() + "/";
		public static readonly string ZatvorenaAdresa = "http://127.0.0.1:" + SlobodanPort() + "/";
		public static readonly string Url = Adresa + "FiskalizacijaService";

		static Servis()
		{
			new Thread(() => CisServis.Program.Main(new[] { new Uri(Adresa).Port.ToString() })) { IsBackground = true }.Start();
			Thread.Sleep(500);
		}

		private static int SlobodanPort()
		{
			TcpListener slusac = new TcpListener(IPAddress.Loopback, 0);
			slusac.Start();
			int port = ((IPEndPoint)slusac.LocalEndpoint).Port;
			slusac.Stop();
			return port;
		}
	}

	/// <summary>
	/// Runs the program as Program.Main does: a SysTrayForm on a UI thread of its own, loading the
	/// configuration from a new folder.
	/// </summary>
	sealed class Pokretanje : IDisposable
	{
		public readonly string Mapa = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		public readonly Configuration Config;
		public SysTrayForm Forma;
		private readonly Thread nit;

		public Pokretanje(Action<Configuration> namjesti = null, string stariZahtjev = null, bool snimi = true)
		{
			Directory.CreateDirectory(Mapa);
			Config = new Configuration
			{
				OIB = "12345678901",
				USustavuPDV = "True",
				OznakaPoslProstora = "1",
				OznakaNaplatnogUredjaja = "1",
				OznakaSlijednosti = "N",
				CertificateSubject = "",
				CertificateFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fiskal1.p12"),
				RequestFile = Path.Combine(Mapa, "zahtjev.txt"),
				ResponseFile = Path.Combine(Mapa, "odgovor.txt"),
				Url = Servis.Url,
				LogFolder = Path.Combine(Mapa, "log"),
				Timeout = 5
			};
			Config.SetCertificatePass("fiskal");
			namjesti?.Invoke(Config);
			if (snimi)
			{
				Config.Save(Mapa);
			}
			if (stariZahtjev != null)
			{
				File.WriteAllText(Config.RequestFile, stariZahtjev);
			}
			ManualResetEventSlim ucitan = new ManualResetEventSlim();
			nit = new Thread(() =>
			{
				Forma = new SysTrayForm(Mapa);
				Forma.Load += (s, e) => ucitan.Set();
				Application.Run(Forma);
				ucitan.Set();
			});
			nit.SetApartmentState(ApartmentState.STA);
			nit.Start();
			Assert.True(ucitan.Wait(20000));
			if (Polje(Forma, "racunWorker") != null)
			{
				Cekaj(() => Polje(Polje(Forma, "racunWorker"), "watcher") != null);
			}
		}

		public bool Radi
		{
			get { return nit.IsAlive; }
		}

		public bool Zavrsi()
		{
			return nit.Join(20000);
		}

		/// <summary>
		/// Writes the request file as the point-of-sale program does and reads the response.
		/// </summary>
		public string Posalji(string zahtjev)
		{
			// The worker turns the watcher on at start and again after each response; Mono starts
			// watching a moment later, and a request written before that is not seen.
			FileSystemWatcher watcher = (FileSystemWatcher)Polje(Polje(Forma, "racunWorker"), "watcher");
			Cekaj(() => watcher.EnableRaisingEvents);
			Thread.Sleep(200);
			File.Delete(Config.ResponseFile);
			File.WriteAllText(Config.RequestFile, zahtjev);
			Cekaj(() => File.Exists(Config.ResponseFile) && new FileInfo(Config.ResponseFile).Length > 0);
			Thread.Sleep(100);
			return File.ReadAllText(Config.ResponseFile);
		}

		public string[] LogDatoteke(string uzorak)
		{
			return Directory.Exists(Config.LogFolder) ? Directory.GetFiles(Config.LogFolder, uzorak, SearchOption.AllDirectories) : new string[0];
		}

		public void Klikni(string stavka)
		{
			MenuItem item = ((ContextMenu)Polje(Forma, "trayMenu")).MenuItems.Cast<MenuItem>().Single(m => m.Text == stavka);
			Forma.BeginInvoke((MethodInvoker)item.PerformClick);
		}

		/// <summary>
		/// The tray's tooltip, read after what the worker queued on the UI thread.
		/// </summary>
		public string TrayTekst()
		{
			return NaUI(() => ((NotifyIcon)Polje(Forma, "trayIcon")).Text);
		}

		public T NaUI<T>(Func<T> radnja)
		{
			return (T)Forma.Invoke(radnja);
		}

		public void NaUI(Action radnja)
		{
			Forma.Invoke(radnja);
		}

		public Form OtvorenaForma(string tip)
		{
			Form forma = null;
			Cekaj(() => (forma = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == tip && f.Visible)) != null);
			return forma;
		}

		public static Control Kontrola(Form forma, string ime)
		{
			return forma.Controls.Find(ime, true).Single();
		}

		public static object Polje(object objekt, string ime)
		{
			return objekt.GetType().GetField(ime, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objekt);
		}

		public static void Cekaj(Func<bool> uvjet)
		{
			for (int i = 0; i < 200 && !uvjet(); i++)
			{
				Thread.Sleep(100);
			}
			Assert.True(uvjet());
		}

		/// <summary>
		/// Closing the main form ends the program.
		/// </summary>
		public void Dispose()
		{
			if (nit.IsAlive)
			{
				NaUI(() =>
				{
					object worker = Polje(Forma, "racunWorker");
					worker?.GetType().GetMethod("Stop").Invoke(worker, null);
					Forma.Close();
				});
				Assert.True(nit.Join(20000));
			}
		}
	}
}
