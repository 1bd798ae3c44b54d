// Stand-in for two servers that can't be had here: the tax authority's fiscalization service (CIS)
// and the exact-time service that TocnoVrijeme reads. It does their work on this machine:
// mono CisServis.exe PORT; the CIS URL is then http://127.0.0.1:PORT/FiskalizacijaService, and the
// time service is reached with http_proxy=http://127.0.0.1:PORT.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace CisServis
{
	public static class Program
	{
		private const string Ns = "http://www.apis-it.hr/fin/2012/types/f73";
		private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

		public static void Main(string[] args)
		{
			HttpListener slusac = new HttpListener();
			// Samo zamjenski prefiks odgovara i na zahtjev koji stiže preko http_proxy.
			slusac.Prefixes.Add("http://*:" + args[0] + "/");
			slusac.Start();
			Console.WriteLine("CIS i točno vrijeme slušaju na portu " + args[0]);
			while (true)
			{
				HttpListenerContext kontekst = slusac.GetContext();
				try
				{
					string odgovor = kontekst.Request.HttpMethod == "GET" ? TocnoVrijeme() : Obradi(kontekst.Request.InputStream);
					byte[] sadrzaj = Encoding.UTF8.GetBytes(odgovor);
					kontekst.Response.ContentType = "text/xml; charset=utf-8";
					kontekst.Response.OutputStream.Write(sadrzaj, 0, sadrzaj.Length);
				}
				catch (Exception exc)
				{
					Console.WriteLine("Neispravan zahtjev: " + exc.Message);
					kontekst.Response.StatusCode = 400;
				}
				kontekst.Response.Close();
			}
		}

		private static DateTimeOffset SadaUHrvatskoj()
		{
			return TimeZoneInfo.ConvertTime(DateTimeOffset.UtcNow, TimeZoneInfo.FindSystemTimeZoneById("Europe/Zagreb"));
		}

		/// <summary>
		/// Trenutno vrijeme u Hrvatskoj kao "yyyy-MM-dd HH:mm:ss +HHMM" u elementu isotime.
		/// </summary>
		private static string TocnoVrijeme()
		{
			DateTimeOffset sada = SadaUHrvatskoj();
			string iso = sada.ToString("yyyy-MM-dd HH:mm:ss ", CultureInfo.InvariantCulture) + sada.ToString("zzz").Replace(":", "");
			Console.WriteLine("Točno vrijeme: " + iso);
			return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<timezone><isotime>" + iso + "</isotime></timezone>";
		}

		/// <summary>
		/// EchoRequest, RacunZahtjev ili PoslovniProstorZahtjev iz SOAP Body; odgovor u SOAP envelope.
		/// </summary>
		private static string Obradi(Stream tijelo)
		{
			XmlDocument zahtjev = new XmlDocument { PreserveWhitespace = true };
			zahtjev.Load(tijelo);
			XmlNamespaceManager prostori = new XmlNamespaceManager(zahtjev.NameTable);
			prostori.AddNamespace("soapenv", SoapNs);
			prostori.AddNamespace("tns", Ns);
			prostori.AddNamespace("ds", SignedXml.XmlDsigNamespaceUrl);
			XmlElement poruka = (XmlElement)zahtjev.SelectSingleNode("/soapenv:Envelope/soapenv:Body/tns:*", prostori);
			string vrsta = poruka == null ? null : poruka.LocalName;

			XmlDocument odgovor = new XmlDocument();
			XmlNode body = odgovor.AppendChild(odgovor.CreateElement("soapenv", "Envelope", SoapNs))
				.AppendChild(odgovor.CreateElement("soapenv", "Body", SoapNs));
			if (vrsta == "EchoRequest")
			{
				Dodaj(body, "EchoResponse", poruka.InnerText);
				Console.WriteLine("EchoRequest: " + poruka.InnerText);
				return odgovor.OuterXml;
			}
			if (vrsta != "RacunZahtjev" && vrsta != "PoslovniProstorZahtjev")
			{
				throw new InvalidDataException("nepoznata poruka " + vrsta);
			}
			XmlNode idPoruke = poruka.SelectSingleNode("tns:Zaglavlje/tns:IdPoruke", prostori);
			string greska = Provjeri(zahtjev, poruka, prostori, idPoruke);

			XmlElement korijen = Dodaj(body, vrsta.Replace("Zahtjev", "Odgovor"), null);
			XmlElement zaglavlje = Dodaj(korijen, "Zaglavlje", null);
			if (idPoruke != null)
			{
				Dodaj(zaglavlje, "IdPoruke", idPoruke.InnerText);
			}
			Dodaj(zaglavlje, "DatumVrijeme", SadaUHrvatskoj().ToString("dd.MM.yyyy'T'HH:mm:ss", CultureInfo.InvariantCulture));
			string zapis = greska;
			if (greska != null)
			{
				XmlElement greskaElement = Dodaj(Dodaj(korijen, "Greske", null), "Greska", null);
				Dodaj(greskaElement, "SifraGreske", greska.Substring(0, 4));
				Dodaj(greskaElement, "PorukaGreske", greska.Substring(6));
			}
			else if (vrsta == "RacunZahtjev")
			{
				zapis = "JIR " + Dodaj(korijen, "Jir", Guid.NewGuid().ToString()).InnerText;
			}
			Console.WriteLine(vrsta + " " + (idPoruke == null ? "" : idPoruke.InnerText) + ": " + (zapis ?? "u redu"));
			return odgovor.OuterXml;
		}

		/// <summary>
		/// Null kad zahtjev ima IdPoruke i sadržaj te ga potpisuje certifikat koji nosi; inače
		/// "šifra: poruka" greške.
		/// </summary>
		private static string Provjeri(XmlDocument zahtjev, XmlElement poruka, XmlNamespaceManager prostori, XmlNode idPoruke)
		{
			string sadrzaj = poruka.LocalName.Replace("Zahtjev", "");
			if (idPoruke == null || poruka.SelectSingleNode("tns:" + sadrzaj, prostori) == null)
			{
				return "s001: zahtjevu nedostaje IdPoruke ili " + sadrzaj;
			}
			XmlElement potpis = (XmlElement)poruka.SelectSingleNode("ds:Signature", prostori);
			if (potpis == null)
			{
				return "s004: zahtjev nije potpisan";
			}
			try
			{
				SignedXml provjera = new SignedXml(zahtjev);
				provjera.LoadXml(potpis);
				X509Certificate2 certifikat = null;
				foreach (KeyInfoClause dio in provjera.KeyInfo)
				{
					if (dio is KeyInfoX509Data && ((KeyInfoX509Data)dio).Certificates.Count > 0)
					{
						certifikat = (X509Certificate2)((KeyInfoX509Data)dio).Certificates[0];
					}
				}
				// Potpis mora pokrivati baš ovu poruku.
				string uri = ((Reference)provjera.SignedInfo.References[0]).Uri;
				// Passing true checks only the signature against the certificate the message
				// itself carries, with no check of who issued it. The tax authority's service,
				// unlike this stub, accepts only certificates issued for fiscalization.
				if (certifikat != null && uri == "#" + poruka.GetAttribute("Id") && provjera.CheckSignature(certifikat, true))
				{
					return null;
				}
				return "s004: neispravan digitalni potpis";
			}
			catch (Exception exc)
			{
				return "s004: neispravan digitalni potpis (" + exc.Message + ")";
			}
		}

		private static XmlElement Dodaj(XmlNode roditelj, string ime, string tekst)
		{
			XmlElement element = roditelj.OwnerDocument.CreateElement("tns", ime, Ns);
			if (tekst != null)
			{
				element.InnerText = tekst;
			}
			roditelj.AppendChild(element);
			return element;
		}
	}
}
