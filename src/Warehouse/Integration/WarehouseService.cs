/*
 * Wraps one SQL Server database and a COM document API. It offers a static connection test,
 * metadata and lookup queries, loads of lookup tables into a typed data set shared with the
 * caller, and creation of a pair of linked warehouse documents. Every query method opens its own
 * connection and disposes it before returning. CreateWarehouseDocuments validates its input and
 * checks stock by SQL. It then gets a COM session from CreateSubiekt, saves a document for the
 * source product and one for the target product priced from the first, and cross-links their
 * numbers.
 */
namespace Warehouse.Integration {
	using Interop;
	using Persistence;

	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using System.Data;
	using System.Data.SqlClient;

	internal class WarehouseService {
		public const string Version = "1.0.3"; //Numer wersji

		/// <summary>
		/// Shared with the caller. Each Load method clears one of its tables and refills it, so
		/// readers see only the latest load.
		/// </summary>
		private TORLANEX.DataSet dataSet;
		private string connectionString; //Connection string
		/// <summary>
		/// Created lazily in CreateWarehouseDocuments and set back to null in that method's outer
		/// finally, so a session lasts for a single call.
		/// </summary>
		private InsERT.Subiekt subiekt = null;
		/// <summary>
		/// Supplies the operator id and password and the server login fields that CreateSubiekt
		/// copies onto the COM session.
		/// </summary>
		private ConfigStore config;

		public WarehouseService(string connectionString, TORLANEX.DataSet dataSet, ConfigStore config) {
			this.connectionString = connectionString;
			this.dataSet = dataSet;
			this.config = config;
		}

		/// <summary>
		/// Returns false for an empty string without connecting, and for any exception raised while
		/// constructing or opening the connection. The finally block closes whichever connection
		/// was created, so true means an open succeeded and was closed again.
		/// </summary>
		public static bool TestConnection(string connectionString) {
			if (connectionString == "") return false;

			SqlConnection connection = null;
			try {
				connection = new SqlConnection(connectionString);
				connection.Open();
			} catch {
				return false;
			} finally {
				if (connection != null) connection.Close();
			}

			return true;
		}

		/// <summary>
		/// Runs a decoded scalar query, removes a decoded substring from the result, trims it and
		/// needs an exact, case-sensitive match with one of two decoded values. A null scalar
		/// result raises an exception at ToString instead of giving false.
		/// </summary>
		public bool IsSupportedDatabaseVersion() {
			using (SqlConnection connection = new SqlConnection(connectionString)) {
				connection.Open();

				List<string> supportedVersions = new List<string>();
				supportedVersions.Add(NativeLoader.DecodeStringById(3010));
				supportedVersions.Add(NativeLoader.DecodeStringById(3034));

				SqlCommand command = new SqlCommand(NativeLoader.DecodeStringById(3058), connection);
				string version = command.ExecuteScalar().ToString().Replace(NativeLoader.DecodeStringById(3168), "").Trim();

				if (supportedVersions.Contains(version)) return true;
			}

			return false;
		}

		/// <summary>
		/// Only a null scalar result becomes an empty string; any non-string value makes the cast
		/// throw.
		/// </summary>
		public string GetServerInfo() {
			using (SqlConnection connection = new SqlConnection(connectionString)) {
				connection.Open();

				SqlCommand command = new SqlCommand(NativeLoader.DecodeStringById(3174), connection);
				object result = command.ExecuteScalar();
				if (result == null) return "";
				else return (string)result;
			}
		}

		/// <summary>
		/// DataSource comes from the connection string, but the connection is opened first, so an
		/// unreachable server throws here.
		/// </summary>
		public string GetServerName() {
			using (SqlConnection connection = new SqlConnection(connectionString)) {
				connection.Open();

				return connection.DataSource;
			}
		}

		/// <summary>
		/// The decoded default in name is returned when the query gives no row; otherwise only the
		/// first column of the first row is used.
		/// </summary>
		public string GetNameById(int id) {
			using (SqlConnection connection = new SqlConnection(connectionString)) {
				connection.Open();

				SqlCommand command = new SqlCommand(NativeLoader.DecodeStringById(3288), connection);
				command.Parameters.Add(NativeLoader.DecodeStringById(3440), SqlDbType.Int).Value = id;

				string name = NativeLoader.DecodeStringById(3454);
				using (SqlDataReader reader = command.ExecuteReader()) {
					if (reader.Read()) {
						name = reader[0].ToString();
					}
				}

				return name;
			}
		}

		/// <summary>
		/// NoInlining stops the JIT from folding this method into its callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsExpiredAt(DateTime date) {
			DateTime expiryDate; //data

			using (SqlConnection connection = new SqlConnection(connectionString)) {
				connection.Open();

				SqlCommand command = new SqlCommand(NativeLoader.DecodeStringById(3470), connection);
				// Convert.ToDateTime turns a null scalar into DateTime.MinValue, which then counts
				// as expired for any later date.
				expiryDate = Convert.ToDateTime(command.ExecuteScalar());
			}

			// The comparison is inclusive: an expiry equal to date already returns true.
			if (expiryDate <= date) return true;
			else return false;
		}

		public void LoadWarehouses() {
			using (SqlConnection connection = new SqlConnection(connectionString)) {
				connection.Open();

				SqlDataAdapter adapter = new SqlDataAdapter(NativeLoader.DecodeStringById(3616), connection);

				// Clearing before Fill keeps old rows from staying in the table beside the new
				// ones.
				dataSet.Magazyn.Clear();
				adapter.Fill(dataSet.Magazyn);
			}
		}

		public void LoadCategories() {
			using (SqlConnection connection = new SqlConnection(connectionString)) {
				connection.Open();

				SqlDataAdapter adapter = new SqlDataAdapter(NativeLoader.DecodeStringById(3746), connection);

				dataSet.Kategoria.Clear();
				adapter.Fill(dataSet.Kategoria);
			}
		}

		public void LoadPeriods() {
			using (SqlConnection connection = new SqlConnection(connectionString)) {
				connection.Open();

				SqlDataAdapter adapter = new SqlDataAdapter(NativeLoader.DecodeStringById(3984), connection);

				dataSet.Okres.Clear();
				adapter.Fill(dataSet.Okres);
			}
		}

		public void LoadProducts(int warehouseId) {
			using (SqlConnection connection = new SqlConnection(connectionString)) {
				connection.Open(); //Połączenie zostaje otwarte

				SqlDataAdapter adapter = new SqlDataAdapter(NativeLoader.DecodeStringById(5014), connection);
				// The warehouse id is sent as an int parameter, so Towar holds only what the query
				// returns for that warehouse.
				adapter.SelectCommand.Parameters.Add(NativeLoader.DecodeStringById(5478), SqlDbType.Int).Value = warehouseId;

				dataSet.Towar.Clear();
				adapter.Fill(dataSet.Towar);
			}
		}

		public string GetConnectionString() {
			return connectionString;
		}

		/// <summary>
		/// Throws before touching the database when the product ids are equal, quantity is zero or
		/// negative, or either remark is longer than 500 characters. A null remark throws at
		/// Length. The documents are saved one at a time and nothing undoes an earlier save, so a
		/// failure later on leaves the documents already saved in place.
		/// </summary>
		public void CreateWarehouseDocuments(int warehouseId, int sourceProductId, int targetProductId, decimal quantity, int issueCategoryId, int receiptCategoryId, string issueRemarks, string receiptRemarks, out string issueNumber, out string receiptNumber) {
			issueNumber = ""; //rozchód
			receiptNumber = ""; //przychód

			if (sourceProductId == targetProductId) throw new Exception(NativeLoader.DecodeStringById(5500));
			if (quantity <= 0) throw new Exception(NativeLoader.DecodeStringById(5616));
			if (issueRemarks.Length > 500) throw new Exception(NativeLoader.DecodeStringById(5682));
			if (receiptRemarks.Length > 500) throw new Exception(NativeLoader.DecodeStringById(5784));

			//sprawdzenie ilosci rozchodowej
			using (SqlConnection connection = new SqlConnection(connectionString)) {
				connection.Open();

				// Stays 0 when the query returns no row, so any positive quantity is rejected. For
				// example, with an available quantity of 5, a quantity of 5 passes and 5.01
				// throws.
				decimal availableQuantity = 0;

				SqlCommand command = new SqlCommand(NativeLoader.DecodeStringById(5886), connection);
				command.Parameters.Add(NativeLoader.DecodeStringById(6048), SqlDbType.Int).Value = sourceProductId;
				command.Parameters.Add(NativeLoader.DecodeStringById(6070), SqlDbType.Int).Value = warehouseId;

				using (SqlDataReader reader = command.ExecuteReader()) {
					if (reader.Read()) {
						availableQuantity = Convert.ToDecimal(reader[0]);
					}
				}

				if (quantity > availableQuantity) {
					throw new Exception(NativeLoader.DecodeStringById(6092));
				}
			}

			// A session left in the field would be reused, but the outer finally always clears it,
			// so in practice each call builds a new one.
			if (subiekt == null) subiekt = CreateSubiekt();

			try {
				InsERT.SuDokumentyManager suDokumentyManager = null;
				InsERT.SuDokument suDokument = null;
				InsERT.SuPozycja suPozycja = null;
				InsERT.TowaryManager menadzerTowarow = null;
				InsERT.Towar towar = null;
				try {
					subiekt.MagazynId = warehouseId; // Ustawienie domyślnego magazynu w który występują dokumenty

					suDokumentyManager = subiekt.SuDokumentyManager; // Utworzenie obiektu manadżera dokumentow
					menadzerTowarow = subiekt.TowaryManager; // Utworzenie obiektu manadżera towarow

					// Assigned only inside the try. If saving throws, the finally runs and the
					// exception leaves the method, so later blocks never see it unassigned.
					int issueDocumentId;
					try {
						suDokument = suDokumentyManager.DodajRW(); //Utworzenia nowego dokumentu

						// Any id of zero or less falls back to SlownikEnum.gtaSlownikNieOkreslony.
						if (issueCategoryId > 0) suDokument.KategoriaId = issueCategoryId; //Przypisujemy kategorię
						else suDokument.KategoriaId = InsERT.SlownikEnum.gtaSlownikNieOkreslony;
						suDokument.StatusDokumentu = InsERT.SubiektDokumentStatusEnum.gtaSubiektDokumentStatusWprowadzony; //Status wprowadzony
						suDokument.Uwagi = issueRemarks; //Wstawiamy uwagi

						suPozycja = (InsERT.SuPozycja)suDokument.Pozycje.Dodaj(sourceProductId); //Dodajemy pozycję na dokumencie

						towar = menadzerTowarow.WczytajTowar(sourceProductId); //Wczytanie towaru zeby dodac jednostke miary podstawowa
						// The unit is set before IloscJm, so the quantity is counted in the
						// product's base unit.
						suPozycja.Jm = towar.Miary.Podstawowa; //Ustalenie jednostki miary
						suPozycja.IloscJm = quantity; //Ustalenie ilości

						suDokument.Zapisz();

						// The identifier and full number are read only after Zapisz.
						issueDocumentId = Convert.ToInt32(suDokument.Identyfikator); //tu pierwszy dokument
						issueNumber = (string)suDokument.NumerPelny; //tu nazwa numeru dokumentu
					} finally {
						// Each block closes and releases its COM objects even on failure and
						// resets the variables to null, so the next block's finally does not
						// release the same object twice.
						if (towar != null) {
							towar.Zamknij();
							Marshal.ReleaseComObject(towar);
							towar = null;
						}
						if (suDokument != null) {
							suDokument.Zamknij();
							Marshal.ReleaseComObject(suDokument);
							suDokument = null;
						}
					}

					int receiptDocumentId;
					try {
						suDokument = suDokumentyManager.DodajPW(); //Utworzenia nowego dokumentu

						if (receiptCategoryId > 0) suDokument.KategoriaId = receiptCategoryId; //Przypisujemy kategorię
						else suDokument.KategoriaId = InsERT.SlownikEnum.gtaSlownikNieOkreslony;
						suDokument.StatusDokumentu = InsERT.SubiektDokumentStatusEnum.gtaSubiektDokumentStatusWprowadzony; //Status wprowadzony
						suDokument.Uwagi = receiptRemarks; //Wstawiamy uwagi

						suPozycja = (InsERT.SuPozycja)suDokument.Pozycje.Dodaj(targetProductId); //Dodajemy pozycję na dokumencie

						towar = menadzerTowarow.WczytajTowar(targetProductId); //Wczytanie towaru zeby dodac jednostke miary podstawowa
						suPozycja.Jm = towar.Miary.Podstawowa; //Ustalenie jednostki miary
						suPozycja.IloscJm = quantity; //Ustalenie ilości
						// The price is read by SQL from the first document's saved id, so this
						// block must run after the first document is saved.
						suPozycja.CenaNettoPrzedRabatem = GetDocumentPrice(issueDocumentId);

						suDokument.Zapisz();

						receiptDocumentId = Convert.ToInt32(suDokument.Identyfikator); //tu drugi dokument
						receiptNumber = (string)suDokument.NumerPelny; //tu nazwa numeru dokumentu
					} finally {
						if (towar != null) {
							towar.Zamknij();
							Marshal.ReleaseComObject(towar);
							towar = null;
						}
						if (suDokument != null) {
							suDokument.Zamknij();
							Marshal.ReleaseComObject(suDokument);
							suDokument = null;
						}
					}

					// Cross-linking needs both documents saved. Each one is reloaded by id and its
					// DoDokumentuNumerPelny is set to the other's number read back through
					// GetDocumentNumber.
					try {
						suDokument = suDokumentyManager.WczytajDokument(issueDocumentId);
						suDokument.DoDokumentuNumerPelny = GetDocumentNumber(receiptDocumentId);
						suDokument.Zapisz();
					} finally {
						if (suDokument != null) {
							suDokument.Zamknij();
							Marshal.ReleaseComObject(suDokument);
							suDokument = null;
						}
					}

					try {
						suDokument = suDokumentyManager.WczytajDokument(receiptDocumentId);
						suDokument.DoDokumentuNumerPelny = GetDocumentNumber(issueDocumentId);
						suDokument.Zapisz();
					} finally {
						if (suDokument != null) {
							suDokument.Zamknij();
							Marshal.ReleaseComObject(suDokument);
							suDokument = null;
						}
					}

				} finally {
					// The two managers are taken once and shared by all four blocks, so they are
					// released only after the last block.
					if (suDokumentyManager != null) {
						Marshal.ReleaseComObject(suDokumentyManager);
						suDokumentyManager = null;
					}
					if (menadzerTowarow != null) {
						Marshal.ReleaseComObject(menadzerTowarow);
						menadzerTowarow = null;
					}
				}
			} finally {
				// Dropping the field makes the next call build a new session through
				// CreateSubiekt.
				if (subiekt != null) {
					subiekt = null;
				}
			}
		}

		private string GetDocumentNumber(int documentId) {
			using (SqlConnection connection = new SqlConnection(connectionString)) {
				connection.Open();

				SqlCommand command = new SqlCommand(NativeLoader.DecodeStringById(6342), connection);
				command.Parameters.Add(NativeLoader.DecodeStringById(6466), SqlDbType.Int).Value = documentId;

				// A null scalar result throws at ToString.
				return command.ExecuteScalar().ToString();
			}
		}

		private decimal GetDocumentPrice(int documentId) {
			using (SqlConnection connection = new SqlConnection(connectionString)) {
				connection.Open();

				SqlCommand command = new SqlCommand(NativeLoader.DecodeStringById(6484), connection);
				command.Parameters.Add(NativeLoader.DecodeStringById(6714), SqlDbType.Int).Value = documentId;
				// Convert.ToDecimal turns a null scalar into 0, so a missing row gives a price of
				// zero.
				return Convert.ToDecimal(command.ExecuteScalar());
			}
		}

		private InsERT.Subiekt CreateSubiekt() {
			// A zero operator id is rejected before any database or COM work.
			if (config.Credentials.Uzytkownik == 0) {
				throw new Exception(NativeLoader.DecodeStringById(6732));
			}

			string operatorName;
			using (SqlConnection connection = new SqlConnection(connectionString)) {
				connection.Open();

				SqlCommand command = new SqlCommand(NativeLoader.DecodeStringById(6920), connection);
				command.Parameters.Add(NativeLoader.DecodeStringById(7072), SqlDbType.Int).Value = config.Credentials.Uzytkownik;

				// The operator name for gt.Operator is looked up by id, while the password comes
				// straight from config.
				operatorName = command.ExecuteScalar().ToString();
			} //Pobranie operatora

			InsERT.GT gt = null; //Obiekt GT
			InsERT.Subiekt subiektInstance = null; //Obiekt Subiekt

			try {
				// Any failure creating the COM object is rethrown as an exception with a decoded
				// message, and the original exception is dropped.
				gt = new InsERT.GTClass();
			} catch {
				throw new Exception(NativeLoader.DecodeStringById(7086));
			} //utworzenie obiektu GT

			gt.Serwer = config.Connection.Serwer;
			gt.Uzytkownik = config.Connection.Uzytkownik;
			gt.UzytkownikHaslo = config.Connection.Haslo;
			gt.Baza = config.Connection.BazaDanych;
			gt.Operator = operatorName;
			gt.OperatorHaslo = config.Credentials.Haslo;

			// Mixed authentication is set only when the connection config is not integrated
			// security; otherwise the default is left as it is.
			if (!config.Connection.IsIntegratedSecurity()) gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana;

			try {
				// The as cast yields null instead of throwing when the returned object is not of
				// that type, so the method can return null.
				subiektInstance = gt.Uruchom(0, 4) as InsERT.Subiekt;
			}
			catch (COMException ex) {
				// That one COM error code is mapped to a decoded message. Other COM errors are
				// rethrown as plain exceptions that keep only the message text.
				if (ex.ErrorCode == -2147216597) {
					throw new Exception(NativeLoader.DecodeStringById(7154));
				}
				else {
					throw new Exception(ex.Message);
				}
			}

			return subiektInstance;
		}

	}
}
