// Stand-in for the Raverus.FiskalizacijaDEV library, which no registry reachable here serves: only
// the members the program calls, written from its callers and the tax authority's message format.
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace Raverus.FiskalizacijaDEV.PopratneFunkcije
{
	public static class XmlDokumenti
	{
		internal const string Ns = "http://www.apis-it.hr/fin/2012/types/f73";
		private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

		/// <summary>
		/// Jir iz RacunOdgovor, ili null kad ga odgovor nema.
		/// </summary>
		public static string DohvatiJir(XmlDocument odgovor)
		{
			return Procitaj(odgovor, "//tns:RacunOdgovor/tns:Jir");
		}

		/// <summary>
		/// IdPoruke iz zaglavlja odgovora zadane vrste.
		/// </summary>
		public static string DohvatiUuid(XmlDocument odgovor, TipDokumentaEnum tip)
		{
			return Procitaj(odgovor, "//tns:" + tip + "/tns:Zaglavlje/tns:IdPoruke");
		}

		/// <summary>
		/// Korijen dokumenta ide u Body SOAP envelope.
		/// </summary>
		public static void DodajSoapEnvelope(ref XmlDocument dokument)
		{
			XmlDocument omotnica = new XmlDocument();
			XmlNode envelope = omotnica.AppendChild(omotnica.CreateElement("soapenv", "Envelope", SoapNs));
			XmlNode body = envelope.AppendChild(omotnica.CreateElement("soapenv", "Body", SoapNs));
			body.AppendChild(omotnica.ImportNode(dokument.DocumentElement, true));
			dokument = omotnica;
		}

		private static string Procitaj(XmlDocument dokument, string xpath)
		{
			XmlNamespaceManager prostori = new XmlNamespaceManager(dokument.NameTable);
			prostori.AddNamespace("tns", Ns);
			XmlNode cvor = dokument.SelectSingleNode(xpath, prostori);
			return cvor == null ? null : cvor.InnerText;
		}
	}

	public static class Potpisivanje
	{
		/// <summary>
		/// Certifikat iz PKCS#12 datoteke.
		/// </summary>
		public static X509Certificate2 DohvatiCertifikat(string datoteka, string lozinka)
		{
			return new X509Certificate2(datoteka, lozinka);
		}

		/// <summary>
		/// Instalirani certifikat trenutnog korisnika (spremište My) po subjectu, ili null.
		/// </summary>
		public static X509Certificate2 DohvatiCertifikat(string subject)
		{
			X509Store spremiste = new X509Store(StoreName.My, StoreLocation.CurrentUser);
			spremiste.Open(OpenFlags.ReadOnly);
			try
			{
				X509Certificate2Collection nadjeni = spremiste.Certificates.Find(X509FindType.FindBySubjectName, subject, false);
				return nadjeni.Count > 0 ? nadjeni[0] : null;
			}
			finally
			{
				spremiste.Close();
			}
		}

		/// <summary>
		/// Enveloped potpis (RSA-SHA1, exclusive c14n) korijena po njegovom Id, s certifikatom u
		/// KeyInfo.
		/// </summary>
		public static void PotpisiXmlDokument(XmlDocument dokument, X509Certificate2 certifikat)
		{
			SignedXml potpis = new SignedXml(dokument);
			potpis.SigningKey = certifikat.GetRSAPrivateKey();
			potpis.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
			potpis.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;
			Reference referenca = new Reference("#" + dokument.DocumentElement.GetAttribute("Id"));
			referenca.DigestMethod = SignedXml.XmlDsigSHA1Url;
			referenca.AddTransform(new XmlDsigEnvelopedSignatureTransform());
			referenca.AddTransform(new XmlDsigExcC14NTransform());
			potpis.AddReference(referenca);
			potpis.KeyInfo = new KeyInfo();
			potpis.KeyInfo.AddClause(new KeyInfoX509Data(certifikat));
			potpis.ComputeSignature();
			dokument.DocumentElement.AppendChild(dokument.ImportNode(potpis.GetXml(), true));
		}
	}

	public static class Razno
	{
		public static string FormatirajDatum(DateTime datum)
		{
			return datum.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
		}

		public static string FormatirajDatumVrijeme(DateTime datum)
		{
			return datum.ToString("dd.MM.yyyy'T'HH:mm:ss", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// ZKI: RSA-SHA1 potpis spojenih polja privatnim ključem certifikata, pa MD5 tog potpisa
		/// kao 32 heksadekadske znamenke.
		/// </summary>
		public static string ZastitniKodIzracun(X509Certificate2 certifikat, string oib, string datVrijeme,
			string brOznRac, string oznPosPr, string oznNapUr, string iznosUkupno)
		{
			byte[] polja = Encoding.UTF8.GetBytes(oib + datVrijeme + brOznRac + oznPosPr + oznNapUr + iznosUkupno);
			byte[] potpis = certifikat.GetRSAPrivateKey().SignData(polja, HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
			using (MD5 md5 = MD5.Create())
			{
				return BitConverter.ToString(md5.ComputeHash(potpis)).Replace("-", "").ToLowerInvariant();
			}
		}
	}
}
