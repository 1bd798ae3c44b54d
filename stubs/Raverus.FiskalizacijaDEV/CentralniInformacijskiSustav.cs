// Stand-in for the Raverus.FiskalizacijaDEV library, which no registry reachable here serves: only
// the members the program calls, written from its callers and the tax authority's message format.
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

using Raverus.FiskalizacijaDEV.PopratneFunkcije;

namespace Raverus.FiskalizacijaDEV
{
	public class CentralniInformacijskiSustavEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Vrsta odgovora iz kojeg se čita UUID.
	/// </summary>
	public enum TipDokumentaEnum
	{
		RacunOdgovor
	}

	/// <summary>
	/// Šalje poruke CIS-u. Zahtjev dobiva Zaglavlje, potpisuje se, omata u SOAP envelope i šalje
	/// POST-om na CisUrl. Vraća primljeni dokument, ili null kad odgovor nije stigao.
	/// </summary>
	public class CentralniInformacijskiSustav
	{
		public string CisUrl { get; set; }

		/// <summary>
		/// U milisekundama.
		/// </summary>
		public int TimeOut { get; set; }

		public event EventHandler<CentralniInformacijskiSustavEventArgs> SoapMessageSending;
		public event EventHandler<CentralniInformacijskiSustavEventArgs> SoapMessageSent;

		public XmlDocument PosaljiEcho(string poruka)
		{
			XmlDocument zahtjev = new XmlDocument();
			zahtjev.AppendChild(zahtjev.CreateElement("tns", "EchoRequest", XmlDokumenti.Ns)).InnerText = poruka;
			XmlDokumenti.DodajSoapEnvelope(ref zahtjev);
			return PosaljiSoapPoruku(zahtjev);
		}

		public XmlDocument PosaljiRacun(Schema.RacunType racun, X509Certificate2 certifikat)
		{
			return PosaljiZahtjev("RacunZahtjev", racun, certifikat);
		}

		public XmlDocument PosaljiPoslovniProstor(Schema.PoslovniProstorType poslovniProstor, X509Certificate2 certifikat)
		{
			return PosaljiZahtjev("PoslovniProstorZahtjev", poslovniProstor, certifikat);
		}

		public XmlDocument PosaljiPoslovniProstor(Schema.PoslovniProstorType poslovniProstor, string certificateSubject)
		{
			return PosaljiPoslovniProstor(poslovniProstor, Potpisivanje.DohvatiCertifikat(certificateSubject));
		}

		public XmlDocument PosaljiSoapPoruku(XmlDocument poruka)
		{
			HttpWebRequest zahtjev = (HttpWebRequest)WebRequest.Create(CisUrl);
			zahtjev.Method = "POST";
			zahtjev.ContentType = "text/xml; charset=utf-8";
			zahtjev.Timeout = TimeOut;
			// OuterXml ne dodaje razmake, pa potpis ostaje ispravan.
			byte[] sadrzaj = Encoding.UTF8.GetBytes(poruka.OuterXml);
			SoapMessageSending?.Invoke(this, new CentralniInformacijskiSustavEventArgs());
			try
			{
				using (Stream tok = zahtjev.GetRequestStream())
				{
					tok.Write(sadrzaj, 0, sadrzaj.Length);
				}
				using (WebResponse odgovor = zahtjev.GetResponse())
				{
					XmlDocument dokument = new XmlDocument();
					dokument.Load(odgovor.GetResponseStream());
					return dokument;
				}
			}
			catch (WebException)
			{
				return null;
			}
			finally
			{
				SoapMessageSent?.Invoke(this, new CentralniInformacijskiSustavEventArgs());
			}
		}

		/// <summary>
		/// Gradi npr. RacunZahtjev: Zaglavlje (IdPoruke, DatumVrijeme) i serijalizirani sadržaj.
		/// </summary>
		private XmlDocument PosaljiZahtjev(string vrsta, object sadrzaj, X509Certificate2 certifikat)
		{
			XmlDocument zahtjev = new XmlDocument();
			XmlElement korijen = zahtjev.CreateElement("tns", vrsta, XmlDokumenti.Ns);
			korijen.SetAttribute("Id", vrsta);
			zahtjev.AppendChild(korijen);
			XmlNode zaglavlje = korijen.AppendChild(zahtjev.CreateElement("tns", "Zaglavlje", XmlDokumenti.Ns));
			zaglavlje.AppendChild(zahtjev.CreateElement("tns", "IdPoruke", XmlDokumenti.Ns)).InnerText = Guid.NewGuid().ToString();
			zaglavlje.AppendChild(zahtjev.CreateElement("tns", "DatumVrijeme", XmlDokumenti.Ns)).InnerText = Razno.FormatirajDatumVrijeme(DateTime.Now);

			XmlSerializerNamespaces prefiksi = new XmlSerializerNamespaces();
			prefiksi.Add("tns", XmlDokumenti.Ns);
			StringWriter tekst = new StringWriter();
			new XmlSerializer(sadrzaj.GetType()).Serialize(tekst, sadrzaj, prefiksi);
			XmlDocument serijaliziran = new XmlDocument();
			serijaliziran.LoadXml(tekst.ToString());
			korijen.AppendChild(zahtjev.ImportNode(serijaliziran.DocumentElement, true));

			Potpisivanje.PotpisiXmlDokument(zahtjev, certifikat);
			XmlDokumenti.DodajSoapEnvelope(ref zahtjev);
			return PosaljiSoapPoruku(zahtjev);
		}
	}
}
