// Stand-in for the Raverus.FiskalizacijaDEV library, which no registry reachable here serves: the
// schema types with the members the program sets, serialized as the service's elements, in its order.
using System.Collections.Generic;
using System.Xml.Serialization;

using Raverus.FiskalizacijaDEV.PopratneFunkcije;

namespace Raverus.FiskalizacijaDEV.Schema
{
	/// <summary>
	/// The service's Racun element also allows OstaliPor, IznosOslobPdv, IznosMarza and SpecNamj.
	/// This stub has no members for them, so a request built from it can never contain them.
	/// </summary>
	[XmlType(Namespace = XmlDokumenti.Ns)]
	[XmlRoot("Racun", Namespace = XmlDokumenti.Ns)]
	public class RacunType
	{
		public string Oib { get; set; }
		public bool USustPdv { get; set; }
		public string DatVrijeme { get; set; }
		public OznakaSlijednostiType OznSlijed { get; set; }
		public BrojRacunaType BrRac { get; set; }
		[XmlArrayItem("Porez")]
		public List<PorezType> Pdv { get; set; } = new List<PorezType>();
		[XmlArrayItem("Porez")]
		public List<PorezType> Pnp { get; set; } = new List<PorezType>();
		public string IznosNePodlOpor { get; set; }
		[XmlArrayItem("Naknada")]
		public List<NaknadaType> Naknade { get; set; } = new List<NaknadaType>();
		public string IznosUkupno { get; set; }
		public NacinPlacanjaType NacinPlac { get; set; }
		public string OibOper { get; set; }
		public string ZastKod { get; set; }
		public bool NakDost { get; set; }
		public string ParagonBrRac { get; set; }

		// Prazne liste se izostavljaju.
		public bool ShouldSerializePdv() { return Pdv.Count > 0; }
		public bool ShouldSerializePnp() { return Pnp.Count > 0; }
		public bool ShouldSerializeNaknade() { return Naknade.Count > 0; }
	}

	[XmlType(Namespace = XmlDokumenti.Ns)]
	public class BrojRacunaType
	{
		public string BrOznRac { get; set; }
		public string OznPosPr { get; set; }
		public string OznNapUr { get; set; }
	}

	[XmlType(Namespace = XmlDokumenti.Ns)]
	public class PorezType
	{
		public string Stopa { get; set; }
		public string Osnovica { get; set; }
		public string Iznos { get; set; }
	}

	[XmlType(Namespace = XmlDokumenti.Ns)]
	public class NaknadaType
	{
		public string NazivN { get; set; }
		public string IznosN { get; set; }
	}

	[XmlType(Namespace = XmlDokumenti.Ns)]
	[XmlRoot("PoslovniProstor", Namespace = XmlDokumenti.Ns)]
	public class PoslovniProstorType
	{
		public string Oib { get; set; }
		public string OznPoslProstora { get; set; }
		public AdresniPodatakType AdresniPodatak { get; set; }
		public string RadnoVrijeme { get; set; }
		public string DatumPocetkaPrimjene { get; set; }
		public OznakaZatvaranjaType OznakaZatvaranja { get; set; }
		[XmlIgnore]
		public bool OznakaZatvaranjaSpecified { get; set; }
		public string SpecNamj { get; set; }
	}

	[XmlType(Namespace = XmlDokumenti.Ns)]
	public class AdresniPodatakType
	{
		/// <summary>
		/// AdresaType, ili tekst opisa za prostor bez adrese.
		/// </summary>
		[XmlElement("Adresa", typeof(AdresaType))]
		[XmlElement("OstaliTipoviPP", typeof(string))]
		public object Item { get; set; }
	}

	[XmlType(Namespace = XmlDokumenti.Ns)]
	public class AdresaType
	{
		public string Ulica { get; set; }
		public string KucniBroj { get; set; }
		public string KucniBrojDodatak { get; set; }
		public string BrojPoste { get; set; }
		public string Naselje { get; set; }
		public string Opcina { get; set; }
	}

	[XmlType(Namespace = XmlDokumenti.Ns)]
	public enum OznakaSlijednostiType
	{
		P,
		N
	}

	[XmlType(Namespace = XmlDokumenti.Ns)]
	public enum NacinPlacanjaType
	{
		G,
		K,
		C,
		T,
		O
	}

	[XmlType(Namespace = XmlDokumenti.Ns)]
	public enum OznakaZatvaranjaType
	{
		Z
	}
}
