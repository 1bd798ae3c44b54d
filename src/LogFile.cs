using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Fiskalizacija.DOS.SysTray
{
	/// <summary>
	/// Zapisuje zahtjeve i odgovore u log folder. Imena nose samo broj računa ili vrijeme, pa svaki
	/// dan ima svoju podmapu.
	/// </summary>
	class LogFile
	{
		private string folder;

		/// <summary>
		/// Vraća može li se pisati u folder.
		/// </summary>
		public bool Init(string folder)
		{
			try
			{
				Directory.CreateDirectory(folder);
				string proba = Path.Combine(folder, Path.GetRandomFileName());
				File.WriteAllText(proba, "");
				File.Delete(proba);
				this.folder = folder;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Zapisuje schema objekt, XmlDocument ili tekst. Vraća null, ili tekst greške.
		/// </summary>
		public string Write(string name, object x)
		{
			try
			{
				string dan = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd"));
				Directory.CreateDirectory(dan);
				string path = Path.Combine(dan, name + ".xml");
				if (x is XmlDocument)
				{
					((XmlDocument)x).Save(path);
				}
				else if (x is string)
				{
					File.WriteAllText(path, (string)x);
				}
				else
				{
					using (FileStream fs = File.Create(path))
					{
						new XmlSerializer(x.GetType()).Serialize(fs, x);
					}
				}
				return null;
			}
			catch (Exception exc)
			{
				return exc.Message;
			}
		}
	}
}
