/*
 * Keeps the program's settings as public properties and round-trips the whole object through
 * XmlSerializer to Configuration.xml in the folder given to Load and Save. When the file is
 * missing, Load returns a fresh object: every string is null, NepostojecaAdresa is false and
 * Timeout is 0. The Get and Set methods only read and write the Password and CertificatePass
 * properties, so both are serialized with the rest.
 */
using System.IO;
using System.Xml.Serialization;

namespace Fiskalizacija.DOS.SysTray
{
	/// <summary>
	/// Namještanja programa, u jednoj XML datoteci u mapi programa. Bez datoteke je konfiguracija
	/// prazna.
	/// </summary>
	public class Configuration
	{
		private const string ImeDatoteke = "Configuration.xml";

		public string OIB { get; set; }
		public string USustavuPDV { get; set; }
		public string OznakaPoslProstora { get; set; }
		public string OznakaNaplatnogUredjaja { get; set; }
		public string OznakaSlijednosti { get; set; }
		public bool NepostojecaAdresa { get; set; }
		public string Ulica { get; set; }
		public string KucniBroj { get; set; }
		public string DodatakKucnomBroju { get; set; }
		public string Posta { get; set; }
		public string Naselje { get; set; }
		public string Opcina { get; set; }
		public string OstaliTipPP { get; set; }
		public string RadnoVrijeme { get; set; }
		public string DatumPocetka { get; set; }
		public string OznakaZatvaranja { get; set; }
		public string OIBprogramera { get; set; }
		public string CertificateSubject { get; set; }
		public string CertificateFile { get; set; }
		public string RequestFile { get; set; }
		public string ResponseFile { get; set; }
		public string Url { get; set; }
		public string LogFolder { get; set; }
		// Lozinke se spremaju kako ih je korisnik upisao.
		public string Password { get; set; }
		public string CertificatePass { get; set; }
		/// <summary>
		/// U sekundama.
		/// </summary>
		public decimal Timeout { get; set; }

		public string GetPassword()
		{
			return Password;
		}

		public void SetPassword(string password)
		{
			Password = password;
		}

		public string GetCertificatePass()
		{
			return CertificatePass;
		}

		public void SetCertificatePass(string password)
		{
			CertificatePass = password;
		}

		public static Configuration Load(string folder)
		{
			string path = Path.Combine(folder, ImeDatoteke);
			if (!File.Exists(path))
			{
				return new Configuration();
			}
			using (FileStream fs = File.OpenRead(path))
			{
				// XmlSerializer leaves any property whose element is missing from the file at its
				// default. A malformed file makes Deserialize throw InvalidOperationException,
				// which is not caught here.
				return (Configuration)new XmlSerializer(typeof(Configuration)).Deserialize(fs);
			}
		}

		public void Save(string folder)
		{
			// File.Create truncates an existing file, so each Save replaces every setting at once.
			// Load and Save must get the same folder for the settings to round-trip.
			using (FileStream fs = File.Create(Path.Combine(folder, ImeDatoteke)))
			{
				new XmlSerializer(typeof(Configuration)).Serialize(fs, this);
			}
		}
	}
}
