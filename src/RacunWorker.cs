/*
 * Serves fiscalization requests passed through a file. A background worker watches the configured
 * request file; each change reads and deletes it, handles it, and writes one answer line to the
 * response file. DATUM gets the current time, an XML declaration is signed and sent as it is, and
 * anything else is parsed as a field-per-line invoice and given a protective code, then sent
 * unless it is a storno. A global named mutex keyed on the request path lets only one worker serve
 * a file. Stop cancels the worker, and its completion handler disposes the watcher and releases
 * the mutex.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Xml;

using Raverus.FiskalizacijaDEV;
using FD = Raverus.FiskalizacijaDEV.Schema;
using Raverus.FiskalizacijaDEV.PopratneFunkcije;

namespace Fiskalizacija.DOS.SysTray
{
	/// <summary>
	/// Sadrži logiku obrade zahtjeva za fiskalizaciju
	/// </summary>
	class RacunWorker
	{
		private BackgroundWorker worker;
		private SysTrayForm sysTrayForm;
		/// <summary>
		/// Assigned on the worker thread and read by the watcher handlers and the completion
		/// handler; it is also the lock object that makes requests be handled one at a time.
		/// </summary>
		private volatile FileSystemWatcher watcher;
		private Configuration config;
		private Mutex mutex;
		private LogFile logFile = new LogFile();

		public RacunWorker(SysTrayForm sysTrayForm, Configuration config)
		{
			this.sysTrayForm = sysTrayForm;
			// Removes a request file left from before, so it is not taken for a new request;
			// deleteFile ignores any failure.
			this.deleteFile(config.RequestFile);
			this.config = config;
			// Backslashes and colons in the path are replaced, so the whole path becomes one name
			// after the Global\ prefix: C:\fis\req.txt gives Global\dosystrayC-_fis_req.txt.
			this.mutex = new Mutex(false, "Global\\dosystray" + config.RequestFile.Replace("\\", "_").Replace(":", "-"));
			// With a zero wait, if another worker already owns this name the constructor returns
			// without starting anything and startaoOk stays false.
			if (!this.mutex.WaitOne(0, false))
			{
				return;
			}
			// A log folder that cannot be used is only reported; the worker still starts.
			if (!this.logFile.Init(config.LogFolder))
			{
				this.LogError("Ne može se logirati u " + config.LogFolder);
			}
			worker = new BackgroundWorker();
			worker.WorkerSupportsCancellation = true;

			worker.DoWork += new DoWorkEventHandler(worker_DoWork);
			worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_Completed);
			worker.RunWorkerAsync();			
			startaoOk = true;
		}

		/// <summary>
		/// Set to true only once the mutex is held and the worker is running; SysTrayForm closes
		/// itself when it stays false.
		/// </summary>
		public bool startaoOk
		{
			get;
			set;
		}

		/// <summary>
		/// This only asks for cancellation. The polling loop in worker_DoWork sees the request
		/// within about 50 ms, and worker_Completed then frees the watcher and the mutex.
		/// </summary>
		public void Stop()
		{
			if (worker != null)
			{
				worker.CancelAsync();
			}
		}

		/// <summary>
		/// The worker thread only keeps the watcher alive and polls for cancellation; watcher
		/// events are raised on other threads.
		/// </summary>
		void worker_DoWork(object sender, DoWorkEventArgs e)
		{
			Thread.Sleep(100);
			// The connection check only shows a balloon; a failed echo does not stop the worker.
			Echo.Test(this.sysTrayForm, config);
			// Create a new FileSystemWatcher and set its properties.
			try
			{
				watcher = new FileSystemWatcher();
				// Path and filter limit events to the request file itself. If setting up the
				// watcher fails, the failure is only logged and the loop below still runs.
				watcher.Path = Path.GetDirectoryName(config.RequestFile);

				watcher.Filter = Path.GetFileName(config.RequestFile);

				// Watch for changes in LastAccess and LastWrite times, and 
				// the renaming of files or directories. 
				watcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName | NotifyFilters.LastAccess | NotifyFilters.CreationTime;

				watcher.IncludeSubdirectories = false;

				watcher.Error += new ErrorEventHandler(OnWatcherError);
				// Add event handlers.
				watcher.Changed += new FileSystemEventHandler(OnInputChanged);
				watcher.Created += new FileSystemEventHandler(OnInputChanged);

				// Begin watching.
				watcher.EnableRaisingEvents = true;
			}
			catch (Exception exc)
			{
				this.LogError("Watcher greška: " + exc.Message);
			}
			do
			{
				Thread.Sleep(50);
			} while (!worker.CancellationPending);
			// Marks the run as cancelled for the completion handler.
			e.Cancel = true;
		}

		// Define the event handlers. 
		private void OnInputChanged(object source, FileSystemEventArgs e)
		{
			// Mono raises the events of one write on several threads at once: the handlers take
			// turns, and those that come after the request was answered find no file.
			Monitor.Enter(this.watcher);
			// This exit comes before the try, so the lock is released here by hand. readFile
			// deletes the file, so a repeated event for an already handled write ends here.
			if (!File.Exists(config.RequestFile))
			{
				Monitor.Exit(this.watcher);
				return;
			}
			try
			{
				// Events are off while a request is handled. The finally block turns them back on
				// and releases the lock, even after the early return below or an exception.
				this.watcher.EnableRaisingEvents = false;
				string request = readFile();
				// readFile returns an empty string after three failed attempts, so an unreadable
				// file and a blank request are reported the same way, and no response is written.
				if (string.IsNullOrEmpty(request.Trim()))
				{
					this.LogError("Neuspjelo čitanje " + Path.GetFileName(config.RequestFile));
					return;
				}
				else
				{
					this.sysTrayForm.LogForm.Add(true, "Zahtjev: " + request);
				}
				// Dispatch goes by prefix: DATUM gets a time, an XML declaration goes to
				// obradiRacunXml, and anything else is parsed as a field-per-line request.
				if (request.StartsWith("DATUM"))
				{
					string datum, errMsg;
					TocnoVrijeme.Get(out datum, out errMsg);
					if (errMsg != null)
					{
						LogError(errMsg);
						// On failure the answer is GRESKA instead of a time, so the caller still
						// gets a response file.
						datum = "GRESKA";
					}
					else
					{
						this.sysTrayForm.LogForm.Add(true, "Odgovor: " + datum);
					}
					writeFile(datum);
				}
				else if (request.StartsWith("<?xml version"))
				{
					string outputString = obradiRacunXml(request);
					this.sysTrayForm.LogForm.Add(true, "Odgovor: " + outputString);
					writeFile(outputString);
				}
				else
				{
					string outputString = obradiRacun(request);
					this.sysTrayForm.LogForm.Add(true, "Odgovor: " + outputString);
					writeFile(outputString);
				}
				// iznimno catchamo bilo kakav exception jer nemamo gdje drugo :)
			}
			catch (Exception exc)
			{
				this.LogError("Nehendlana greška: " + exc.Message);
			}
			finally
			{
				this.watcher.EnableRaisingEvents = true;
				Monitor.Exit(this.watcher);
			}
		}

		private void OnWatcherError(object sender, ErrorEventArgs e)
		{
			LogError("Watcher err: " + e.GetException().Message);
		}

		/// <summary>
		/// parsira request file i kreira odgovor
		/// </summary>
		/// <param name="input"></param>
		/// <returns>izlazni red</returns>
		private string obradiRacun(string input)
		{
			// Starting answer of blank JIR and UUID and an empty protective code; every validation
			// failure returns it unchanged.
			string outputString = formatOdgovor("", "", "");
			// Trimming each line also removes the carriage return of CRLF endings. Expected order
			// by index: 0 type, 1 date-time, 2 invoice number, 3 VAT triples, 4 total, 5 payment
			// method, 6 operator OIB, 7 consumption-tax triples, 8 packaging fee, 9 optional
			// ParagonBrRac, 10 optional IznosNePodlOpor.
			string[] cols = input.Split('\n');
			for (int i = 0; i < cols.Length; i++)
			{
				cols[i] = cols[i].Trim();
			}
			// At least ten elements keep indexes 0 to 9 in range; index 10 is read only when it
			// exists.
			if (cols.Length < 10)
			{
				LogError("request file mora imati bar 11 redova (ima " + cols.Length + ")");
				return outputString;
			}

			bool isNakDost = false;
			bool isStorno = false;
			// P sets NakDost and Z marks a storno, which gets a protective code but is never sent
			// below; any other code ends with an error.
			if (cols[0] == "R")
			{
				isNakDost = false;
			}
			else if (cols[0] == "P")
			{
				isNakDost = true;
			}
			else if (cols[0] == "Z")
			{
				isStorno = true;
			}
			else
			{
				LogError("1. ne podržavam tip filea " + cols[0]);
				return outputString;
			}
			DateTime datVrijeme;
			try
			{
				// Each double space becomes a single one, so padding before the hour still parses.
				// The format accepts one or two digits for day, month, hour, minute and second.
				string datum = cols[1].Replace("  ", " ");
				datVrijeme = DateTime.ParseExact(datum, "d'/'M'/'yyyy H':'m':'s", null);
			}
			catch (Exception)
			{
				this.LogError("2. krivi format datuma ili vremena: " + cols[1]);
				return outputString;
			}

			string brRac = cols[2];
			if (string.IsNullOrEmpty(brRac))
			{
				LogError("3. krivi broj računa");
				return outputString;
			}
			// An empty field splits into one empty element, which passes the check below and adds
			// no VAT. Otherwise the count must be a multiple of three: 25;100,00;25,00 gives one
			// rate, base and amount entry, while 25;100,00 has two fields and is rejected.
			string[] pdvCols = cols[3].Split(';');
			for (int i = 0; i < pdvCols.Length; i++)
			{
				pdvCols[i] = pdvCols[i].Trim();
			}
			if (pdvCols.Length > 1 && pdvCols.Length % 3 != 0)
			{
				LogError("4. neispravan broj kolona vrijednosti PDVa (" + pdvCols.Length + ")");
				return outputString;
			}
			
			// Only the length is checked: the operator OIB must be exactly 11 characters.
			if (cols[6].Length != 11)
			{
				LogError("7. krivi OIB operatera: " + cols[6]);
				return outputString;
			}
			// Consumption tax follows the same triple rule as VAT.
			string[] pnpCols = cols[7].Split(';');
			for (int i = 0; i < pnpCols.Length; i++)
			{
				pnpCols[i] = pnpCols[i].Trim();
			}
			if (pnpCols.Length > 1 && pnpCols.Length % 3 != 0)
			{
				LogError("8. neispravan broj kolona poreza na potrošnju (" + pnpCols.Length + ")");
				return outputString;
			}
			string[] ambCols = cols[8].Split(';');
			for (int i = 0; i < ambCols.Length; i++)
			{
				ambCols[i] = ambCols[i].Trim();
			}
			// An empty field gives one element and no fee, name;amount gives one fee, and more
			// than two parts are rejected.
			if (ambCols.Length > 2)
			{
				LogError("9. naknada ambalaže mora imati format \"naknada ambalaže;0,50\" (" + ambCols.Length + ")");
				return outputString;
			}
			FD.OznakaSlijednostiType oznSlijed;
			// The sequence mark is N only when the configuration says N, and P for any other
			// value.
			if (config.OznakaSlijednosti == "N")
			{
				oznSlijed = FD.OznakaSlijednostiType.N;
			}
			else
			{
				oznSlijed = FD.OznakaSlijednostiType.P;
			}
			FD.NacinPlacanjaType nacPlacanja;
			if (cols[5] == "G")
			{
				nacPlacanja = FD.NacinPlacanjaType.G;
			}
			else if (cols[5] == "O")
			{
				nacPlacanja = FD.NacinPlacanjaType.O;
			}
			else if (cols[5] == "K")
			{
				nacPlacanja = FD.NacinPlacanjaType.K;
			}
			else if (cols[5] == "C")
			{
				nacPlacanja = FD.NacinPlacanjaType.C;
			}
			else if (cols[5] == "T")
			{
				nacPlacanja = FD.NacinPlacanjaType.T;
			}
			else
			{
				LogError("neispravni tip plaćanja " + cols[5]);
				return outputString;
			}

			// ne obvezno polje: IznosNePodlOporeziv
			string iznosNePodlOporeziv = null;
			if (cols.Length > 10 && cols[10].Length > 0)
			{
				iznosNePodlOporeziv = cols[10];
			}

			// The certificate is needed for the protective code even when nothing is sent, so
			// without it processing ends. The message depends on whether a subject or a file is
			// configured.
			var certificate = GetCertificate();
			if (certificate == null)
			{
				if (string.IsNullOrEmpty(config.CertificateSubject))
				{
					LogError("ne mogu čitati certifikat file " + config.CertificateFile);
				}
				else
				{
					LogError("nepostojeći certifikat subject " + config.CertificateSubject);
				}
				return outputString;
			}
			
			FD.RacunType racun;
			try
			{
				// Any exception while the invoice is built, including conversion of configuration
				// values, is logged below and returns the blank answer.
				racun = new FD.RacunType()
				{
					Oib = config.OIB,
					USustPdv = Convert.ToBoolean(config.USustavuPDV),
					DatVrijeme = Razno.FormatirajDatumVrijeme(datVrijeme),
					OznSlijed = oznSlijed,
					BrRac = new FD.BrojRacunaType()
					{
						BrOznRac = brRac,
						OznPosPr = config.OznakaPoslProstora,
						OznNapUr = config.OznakaNaplatnogUredjaja
					}
				};
				// This skips the single empty element; the loop reads three fields per tax entry.
				if (pdvCols.Length >= 3)
				{
					for (int i = 0; i < pdvCols.Length; i += 3)
					{
						FD.PorezType porez = new FD.PorezType()
						{
							Stopa = pdvCols[i],
							Osnovica = pdvCols[i + 1],
							Iznos = pdvCols[i + 2]
						};
						racun.Pdv.Add(porez);
					}
				}
				if (pnpCols.Length >= 3)
				{
					for (int i = 0; i < pnpCols.Length; i += 3)
					{
						FD.PorezType porez = new FD.PorezType()
						{
							Stopa = pnpCols[i],
							Osnovica = pnpCols[i + 1],
							Iznos = pnpCols[i + 2]
						};
						racun.Pnp.Add(porez);
					}
				}
				if (ambCols.Length == 2)
				{
					FD.NaknadaType naknada = new FD.NaknadaType()
					{
						NazivN = ambCols[0].Trim(),
						IznosN = ambCols[1].Trim()
					};
					racun.Naknade.Add(naknada);
				}
				if (cols[9].Length > 0)
				{
					// parametar ParagonBrRac nije obvezan
					racun.ParagonBrRac = cols[9];
				}
				if (!string.IsNullOrEmpty(iznosNePodlOporeziv))
				{
					racun.IznosNePodlOpor = iznosNePodlOporeziv;
				}
				racun.IznosUkupno = cols[4];
				racun.NacinPlac = nacPlacanja;
				racun.OibOper = cols[6];
				racun.NakDost = isNakDost;
                // The code is computed from the certificate, issuer OIB, date-time with any T
                // turned into a space, number parts and total, so it must come after all of them
                // are assigned.
                racun.ZastKod = Razno.ZastitniKodIzracun(certificate, racun.Oib, racun.DatVrijeme.Replace('T', ' '),
                    racun.BrRac.BrOznRac, racun.BrRac.OznPosPr, racun.BrRac.OznNapUr, racun.IznosUkupno);
				// The built invoice is logged under the invoice number with suffix i; the response
				// later uses suffix o.
				String zapisGreska = logFile.Write(brRac + "i", racun);
				if (zapisGreska != null) {
					LogError(zapisGreska);
					// i dalje nastavljamo s procesiranjem jer se ovo postiže neispravnošću konfiguracije a ispostaviti će se 
					// prilikom testiranja s FINom
				}
			}
			catch (Exception exc)
			{
				LogError(exc.Message);
				return outputString;
			}

			// nakon punjenja konteksta, pozovemo metodu za izradu odgovora
			if (!isStorno)
			{
				// The answer already holds the protective code before sending, so a failed send
				// still returns it with blank JIR and UUID.
				try
				{
					outputString = formatOdgovor("", "", racun.ZastKod);
					var cis = new CentralniInformacijskiSustav();
					cis.CisUrl = config.Url;
					// The timeout setting is multiplied by 1000, so 10 becomes 10000.
					cis.TimeOut = (int)config.Timeout * 1000;

					XmlDocument response = cis.PosaljiRacun(racun, certificate);

					if (response != null)
					{
						var jir = XmlDokumenti.DohvatiJir(response);
						var uuid = XmlDokumenti.DohvatiUuid(response, TipDokumentaEnum.RacunOdgovor);

						outputString = formatOdgovor(jir, uuid, racun.ZastKod);
						this.sysTrayForm.SetIcon(true);
						string zapisGreska = logFile.Write(brRac + "o", response);
						if (zapisGreska != null)
						{
							LogError(zapisGreska);
							// nastavljamo s procesiranjem jer se ovo postiže neispravnošću konfiguracije a ispostaviti će se 
							// prilikom testiranja s FINom
						}
					}
					else
					{
						LogError("Greška dohvata JIRa");
					}
				}
				catch (Exception exc)
				{
					LogError(exc.Message);
				}
			}
			else
			{
				// A storno returns only the protective code and sends nothing.
				outputString = formatOdgovor("", "", racun.ZastKod);
			}
			return outputString;
		}


		private string readFile()
		{
			string output = string.Empty;
			string errorMessage = string.Empty;
			Thread.Sleep(10);
			// pokusati iznova ako je prouzročilo gresku
			for (int i = 0; i < 3; i++)
			{
				try
				{
					// There are up to three attempts, 800 ms apart. FileShare.None makes the open
					// fail while any other handle to the file is open, so a file still being
					// written is retried instead of being read halfway.
					using (FileStream fs = new FileStream(config.RequestFile, FileMode.Open, FileAccess.Read, FileShare.None))
					{
						using (StreamReader r = new StreamReader(fs))
						{
							output = r.ReadToEnd();
						}
					}
					// Deleting the file right after a successful read is what lets later events
					// for the same write find nothing to do.
					deleteFile(config.RequestFile);
					// i counts the failed attempts so far, so success on the second try logs 1
					// together with the last error.
					if (i > 0)
					{
						string greska = "čitanje requesta uspjelo iz ponovnog pokušaja " + i;
						if (!string.IsNullOrEmpty(errorMessage))
						{
							greska += " (nakon " + errorMessage + ")";
						}
						LogInfo(greska);
					}
					return output;
				}
				catch (Exception exc)
				{
					errorMessage = exc.Message;
				}
				Thread.Sleep(800);
			}
			// After three failures the last error is logged and an empty string is returned, which
			// OnInputChanged reports as a failed read.
			LogError(errorMessage);
			return string.Empty;
		}
		
		private void deleteFile(string filename)
		{
			try
			{
				File.Delete(filename);
			}
			catch (Exception)
			{
				// pokusao brisati nepostojeci file - preskacemo
			}
		}

		/// <summary>
		/// There are two attempts, with an 800 ms pause after each failure. Each attempt overwrites
		/// the whole response file, and the last error is logged only when both fail.
		/// </summary>
		private void writeFile(string content)
		{
			string error = "Ne mogu pisati u " + config.ResponseFile;
			for (int i = 0; i < 2; i++)
			{
				try
				{
					StreamWriter outputStream = new StreamWriter(config.ResponseFile);
					outputStream.Write(content);
					outputStream.Close();
					return;
				}
				catch (Exception exc)
				{
					error = "Ne mogu pisati u " + config.ResponseFile + "\n" + exc.Message;
					Thread.Sleep(800);
					continue;
				}
			}
			if (error.Length > 0)
			{
				LogError(error);
			}
		}

		/// <summary>
		/// Runs after the polling loop ends. ReleaseMutex has to be called on the thread that
		/// acquired the mutex: the constructor runs on the form's thread, and a BackgroundWorker
		/// started there raises this event on that same thread. Setting worker to null makes later
		/// Stop calls do nothing.
		/// </summary>
		private void worker_Completed(object sender, RunWorkerCompletedEventArgs e)
		{
			if (watcher != null)
			{
				watcher.EnableRaisingEvents = false;
				watcher.Dispose();
			}
			mutex.ReleaseMutex();
			this.worker.Dispose();
			this.worker = null;
		}

		/// <summary>
		/// JIR and UUID are each right-aligned in 36 characters, so the layout is fixed. A blank
		/// answer is 36 spaces, a semicolon, 36 spaces and a semicolon, and a 36-character UUID
		/// fills its field exactly.
		/// </summary>
		private string formatOdgovor(string jir, string uuid, string zki)
		{
			return string.Format("{0,36};{1,36};{2}", jir, uuid, zki);
		}


		/// <summary>
		/// obrađuje XML zahtjev, potpisuje ga, šalje i kreira odgovor
		/// </summary>
		/// <param name="input"></param>
		/// <returns>izlazni red</returns>
		private string obradiRacunXml(string input)
		{
			string outputString = formatOdgovor("", "", "");
            var certificate = GetCertificate();
			if (certificate == null)
			{
				if (string.IsNullOrEmpty(config.CertificateSubject))
				{
					LogError("ne mogu čitati certifikat file " + config.CertificateFile);
				}
				else
				{
					LogError("nepostojeći certifikat subject " + config.CertificateSubject);
				}
				return outputString;
			}

			// A millisecond time stamp names the input and output log entries, because no invoice
			// number is read from XML requests.
			string timestamp = DateTime.Now.ToString("HHmmssfff");
			String zapisGreska = logFile.Write(timestamp + "i", input);
			if (zapisGreska != null)
			{
				LogError(zapisGreska);
				// nastavljamo s procesiranjem jer se ovo postiže neispravnošću konfiguracije a ispostaviti će se 
				// prilikom testiranja s FINom
			}

			// The request string is written into a memory stream, rewound, and then loaded by
			// XmlDocument.
			MemoryStream stream = new MemoryStream();
			StreamWriter sw = new StreamWriter(stream);
			sw.Write(input);
			sw.Flush();
			stream.Position = 0;
			XmlDocument document = null;
			try
			{
				document = new XmlDocument();
				document.Load(stream);
			}
			catch (Exception exc)
			{
				this.LogError("XML loading: " + exc.Message);
			}
			finally
			{
				stream.Close();
				sw.Close();
			}


			if (document != null)
			{
				XmlDocument response = null;
				try
				{
					// The document is signed first, then wrapped in a SOAP envelope, then sent; an
					// exception at any step is logged and leaves response null.
					CentralniInformacijskiSustav cis = new CentralniInformacijskiSustav();
					cis.CisUrl = config.Url;
					cis.TimeOut = (int)config.Timeout * 1000;

					// Potpisivanje dokumenta
					Potpisivanje.PotpisiXmlDokument(document, certificate);

					// Dodavanje SOAP anvelope oko dokumenta koji se šalje
					XmlDokumenti.DodajSoapEnvelope(ref document);

					// Slanje dokumenta na CIS
					response = cis.PosaljiSoapPoruku(document);
				}
				catch (Exception exc)
				{
					this.LogError(String.Format("Greška kod obrade i slanja dokumenta: {0}", exc.Message));
				}
				if (response != null)
				{
					try
					{
						// Preuzimanje UUID-a
						string uuid = XmlDokumenti.DohvatiUuid(response, TipDokumentaEnum.RacunOdgovor);

						// Preuzimanje JIR-a za prikaz operateru
						string jir = XmlDokumenti.DohvatiJir(response);
						// The protective code field stays empty here, because this path does not
						// compute it.
						outputString = formatOdgovor(jir, uuid, "");
						this.sysTrayForm.SetIcon(true);
						zapisGreska = logFile.Write(timestamp + "o", response);
						if (zapisGreska != null)
						{
							LogError(zapisGreska);
							// nastavljamo s procesiranjem jer se ovo postiže neispravnošću konfiguracije a ispostaviti će se 
							// prilikom testiranja s FINom
						}
					}
					catch (Exception exc)
					{
						this.LogError(String.Format("Greška kod dekodiranja jir i uuid: {0}", exc.Message));
					}
				}
			}
			return outputString;
		}

		/// <summary>
		/// With no subject configured, the certificate is loaded from the configured file with its
		/// password; otherwise it is looked up by subject. Exceptions are logged and null is
		/// returned, and the callers then add their own message.
		/// </summary>
		private System.Security.Cryptography.X509Certificates.X509Certificate2 GetCertificate()
		{
			System.Security.Cryptography.X509Certificates.X509Certificate2 certificate = null;
			try
			{
				if (string.IsNullOrEmpty(config.CertificateSubject))
				{
					certificate = Potpisivanje.DohvatiCertifikat(config.CertificateFile, config.GetCertificatePass());
				}
				else
				{
					certificate = Potpisivanje.DohvatiCertifikat(config.CertificateSubject);
				}
			}
			catch (Exception exc)
			{
				LogError("Greška kod dohvata certifikata: " + exc.Message);
			}
			return certificate;
		}

		/// <summary>
		/// Errors show a failure balloon, which also switches the tray to the error icon, and add a
		/// red log row.
		/// </summary>
		private void LogError(string message)
		{
			sysTrayForm.ShowBalloon(false, message);
			sysTrayForm.LogForm.Add(false, message);
		}

		/// <summary>
		/// Information goes only to the log window, in the normal color.
		/// </summary>
		private void LogInfo(string message)
		{
			sysTrayForm.LogForm.Add(true, message);
		}
	}
}
