/*
 * Reads the first sheet of mkpm.xlsx and splits each row into four lookup tables (Mevzuat, Kapsam,
 * Parametre, Metot) plus link rows in MKPM or MKPM2, which are then bulk-copied into the SQL
 * Server database named by the "syvaza" connection string. Each distinct value gets one lookup row
 * with a fresh Uid. Link rows carry those Uids, and a final batch of UPDATE statements turns them
 * into the database Id columns. Main holds all state in local DataTables and name lists, so the
 * bulk copies run only after the whole sheet is read. The Get*Uid helpers look up an existing Uid
 * by name with their own connection.
 */
using Syvaza.Core.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Configuration;

namespace MKPMLoader
{
	class Program
	{
		static void Main(string[] args)
		{
			// The file is opened relative to the working directory. HDR=Yes makes the first sheet
			// row the column headers, and IMEX=1 has the driver read mixed-type columns as text.
			OleDbConnection con = new OleDbConnection(String.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0;HDR=Yes;IMEX=1\";", "mkpm.xlsx"));

			OleDbDataAdapter da = new OleDbDataAdapter("SELECT * FROM [Sheet1$]", con);

			DataTable mkpm = new DataTable();

			da.Fill(mkpm);

			//Lists
			List<string> addedMevzuatList = new List<string>();
			DataTable mevzuatTable = new DataTable("Mevzuat");
			AddColumns(mevzuatTable);

			List<string> addedKapsamList = new List<string>();
			DataTable kapsamTable = new DataTable("Kapsam");
			AddColumns(kapsamTable);

			List<string> addedParametreList = new List<string>();
			DataTable parametreTable = new DataTable("Parametre");
			AddColumns(parametreTable);

			List<string> addedMetotList = new List<string>();
			DataTable metotTable = new DataTable("Metot");
			AddColumns(metotTable);
			// Metot is keyed on two values, so its table has an extra Aciklama column beside Ad.
			metotTable.Columns.Add(new DataColumn("Aciklama", typeof(string)));

			List<string> addedMKPMList = new List<string>();
			DataTable mkpmTable = new DataTable("MKPM");
			AddColumns(mkpmTable);
			mkpmTable.Columns.Add(new DataColumn("MevzuatUid", typeof(string)));
			mkpmTable.Columns.Add(new DataColumn("Mevzuat", typeof(string)));
			mkpmTable.Columns.Add(new DataColumn("KapsamUid", typeof(string)));
			mkpmTable.Columns.Add(new DataColumn("Kapsam", typeof(string)));
			mkpmTable.Columns.Add(new DataColumn("ParametreUid", typeof(string)));
			mkpmTable.Columns.Add(new DataColumn("Parametre", typeof(string)));
			mkpmTable.Columns.Add(new DataColumn("MetotUid", typeof(string)));
			mkpmTable.Columns.Add(new DataColumn("Metot", typeof(string)));
			mkpmTable.Columns.Add(new DataColumn("MetotAciklama", typeof(string)));
			mkpmTable.Columns.Add(new DataColumn("OnIslemli", typeof(bool)));

			// MKPM2 has the same shape as MKPM and receives only spreadsheet rows whose full
			// combination of the four keys was already seen.
			DataTable mkpm2Table = new DataTable("MKPM2");
			AddColumns(mkpm2Table);
			mkpm2Table.Columns.Add(new DataColumn("MevzuatUid", typeof(string)));
			mkpm2Table.Columns.Add(new DataColumn("Mevzuat", typeof(string)));
			mkpm2Table.Columns.Add(new DataColumn("KapsamUid", typeof(string)));
			mkpm2Table.Columns.Add(new DataColumn("Kapsam", typeof(string)));
			mkpm2Table.Columns.Add(new DataColumn("ParametreUid", typeof(string)));
			mkpm2Table.Columns.Add(new DataColumn("Parametre", typeof(string)));
			mkpm2Table.Columns.Add(new DataColumn("MetotUid", typeof(string)));
			mkpm2Table.Columns.Add(new DataColumn("Metot", typeof(string)));
			mkpm2Table.Columns.Add(new DataColumn("MetotAciklama", typeof(string)));
			mkpm2Table.Columns.Add(new DataColumn("OnIslemli", typeof(bool)));


			// These Uids hold the values resolved for the current row, and each iteration
			// overwrites them before the link row is added.
			string mevzuatUid = "";
			string kapsamUid = "";
			string parametreUid = "";
			string metotUid = "";
			for (int i = 0; i < mkpm.Rows.Count; i++)
			{
				DataRow dr = mkpm.Rows[i];
				//Mevzuat
				var mev = dr[0].ToString().Trim();
				if (!addedMevzuatList.Contains(mev))
				{
					mevzuatUid = AddMevzuatRow(mevzuatTable, mev);
					addedMevzuatList.Add(mev);
				}
				else
				{
					// Single quotes are doubled so a name like O'Brien stays valid inside the
					// DataTable filter expression. ItemArray[0] is Uid because AddColumns adds
					// that column first.
					var dr1 = mevzuatTable.Select("Ad='" + mev.Replace("'", "''") + "'");
					mevzuatUid = dr1[0].ItemArray[0].ToString();
				}

				//Kapsam
				var kap = dr[1].ToString().Trim();
				if (!addedKapsamList.Contains(kap))
				{
					kapsamUid = AddKapsamRow(kapsamTable, kap);
					addedKapsamList.Add(kap);
				}
				else
				{
					var dr2 = kapsamTable.Select("Ad='" + kap.Replace("'", "''") + "'");
					kapsamUid = dr2[0].ItemArray[0].ToString();
				}

				//Değişken
				var par = dr[2].ToString().Trim();
				if (!addedParametreList.Contains(par))
				{
					parametreUid = AddParametreRow(parametreTable, par);
					addedParametreList.Add(par);
				}
				else
				{
					var dr3 = parametreTable.Select("Ad='" + par.Replace("'", "''") + "'");
					parametreUid = dr3[0].ItemArray[0].ToString();
				}

				//Yöntem
				var  metotNumarasi = dr[4].ToString().Trim();
				var metot = dr[3].ToString();
				// The number and the text are concatenated into one key. For example, "5" and "pH"
				// give "5pH".
				string combination = metotNumarasi+metot;
				if (!addedMetotList.Contains(combination))
				{
					metotUid = AddMetotRow(metotTable, metotNumarasi,metot);
					addedMetotList.Add(combination);
				}
				else
				{
					// The lookup matches Ad against the number and Aciklama against the text,
					// mirroring how AddMetotRow stored them.
					var dr4 = metotTable.Select("Ad='" + metotNumarasi.Replace("'", "''") + "' AND Aciklama='" + metot.Replace("'", "''") + "'");
					metotUid = dr4[0].ItemArray[0].ToString();
				}

				// The first occurrence of a Mevzuat+Kapsam+Parametre+Metot combination goes to
				// MKPM, and every later repeat goes to MKPM2.
				if (!addedMKPMList.Contains(mev + kap + par + combination))
				{
					// The number is passed into the parameter named metot and the text into
					// metotNumarasi. As a result, the stored Metot column gets the number and
					// MetotAciklama gets the text.
					AddMKPMRow(mkpmTable, false, metotUid, metotNumarasi,metot,parametreUid,par,kapsamUid,kap,mevzuatUid,mev);
					addedMKPMList.Add(mev + kap + par + combination);
				}
				else
				{
					AddMKPM2Row(mkpm2Table, false,metotUid, metotNumarasi, metot,parametreUid, par, kapsamUid, kap,mevzuatUid, mev);
				}

			}

			using (var dbCon = new SqlConnection(ConfigurationManager.ConnectionStrings["syvaza"].ConnectionString))
			{
				dbCon.Open();
				// Lookup tables are copied before the link tables, and the UPDATE runs last. This
				// order means every Uid referenced by Mkpm and Mkpm2 already has a row with a
				// database Id.
				BulkCopy(dbCon, mevzuatTable);
				BulkCopy(dbCon, kapsamTable);
				BulkCopy(dbCon, parametreTable);
				BulkCopy(dbCon, metotTable);
				BulkCopy(dbCon, mkpmTable);
				BulkCopy(dbCon, mkpm2Table);

				// Each correlated subquery finds the lookup row with the matching Uid and copies
				// its Id. A link row whose Uid has no match gets NULL. The statements update every
				// row in the table, not only the rows just copied.
				string s= @"UPDATE Mkpm SET MevzuatId = (SELECT m.Id FROM Mevzuat m WHERE m.Uid = MevzuatUid)
                                           UPDATE Mkpm SET KapsamId = (SELECT m.Id FROM Kapsam m WHERE m.Uid = KapsamUid)
                                           UPDATE Mkpm SET ParametreId = (SELECT m.Id FROM Parametre m WHERE m.Uid = ParametreUid)
                                           UPDATE Mkpm SET MetotId = (SELECT m.Id FROM Metot m WHERE m.Uid = MetotUid)
                                           UPDATE Mkpm2 SET MevzuatId = (SELECT m.Id FROM Mevzuat m WHERE m.Uid = MevzuatUid)
                                           UPDATE Mkpm2 SET KapsamId = (SELECT m.Id FROM Kapsam m WHERE m.Uid = KapsamUid)
                                           UPDATE Mkpm2 SET ParametreId = (SELECT m.Id FROM Parametre m WHERE m.Uid = ParametreUid)
                                           UPDATE Mkpm2 SET MetotId = (SELECT m.Id FROM Metot m WHERE m.Uid = MetotUid)";

				SqlCommand cmd = new SqlCommand(s, dbCon);
				cmd.ExecuteNonQuery();

			}

		}

		/// <summary>
		/// Uid must stay the first column because Main reads lookups back through ItemArray[0].
		/// Every table built here starts with these seven columns.
		/// </summary>
		static void AddColumns(DataTable dt)
		{
			dt.Columns.Add(new DataColumn("Uid", typeof(string)));
			dt.Columns.Add(new DataColumn("GuncellemeTarihi", typeof(DateTime)));
			dt.Columns.Add(new DataColumn("Guncelleyen", typeof(int)));
			dt.Columns.Add(new DataColumn("OlusturmaTarihi", typeof(DateTime)));
			dt.Columns.Add(new DataColumn("Olusturan", typeof(int)));
			dt.Columns.Add(new DataColumn("Aktif", typeof(bool)));
			dt.Columns.Add(new DataColumn("Ad", typeof(string)));

		}

		/// <summary>
		/// The destination table is named after DataTable.TableName, and each column is mapped to
		/// the same name. Every DataTable column must therefore exist under that name in the SQL
		/// table, or WriteToServer fails.
		/// </summary>
		static void BulkCopy(SqlConnection dbCon, DataTable dt)
		{
			using (SqlBulkCopy sbc = new SqlBulkCopy(dbCon))
			{
				sbc.DestinationTableName = dt.TableName;
				foreach (var col in dt.Columns)
				{
					sbc.ColumnMappings.Add(col.ToString(), col.ToString());
				}

				sbc.WriteToServer(dt);
			}
		}

		/// <summary>
		/// The row gets a fresh GUID-based Uid, current local timestamps, and user 1 as creator and
		/// updater. Ad is left unset.
		/// </summary>
		static string AddMKPMRow(DataTable dt, bool onislemli, string metotUid,string metot,string metotNumarasi, string parametreUid, string parametre, string kapsamUid, string kapsam, string mevzuatUid, string mevzuat)
		{
			string uid = StringHelper.ToNoDashString(Guid.NewGuid());

			DataRow dr = dt.NewRow();
			dr["Uid"] = uid;
			dr["GuncellemeTarihi"] = DateTime.Now;
			dr["Guncelleyen"] = 1;
			dr["OlusturmaTarihi"] = DateTime.Now;
			dr["Olusturan"] = 1;
			dr["Aktif"] = true;
			dr["MevzuatUid"] = mevzuatUid;
			dr["Mevzuat"] = mevzuat;
			dr["KapsamUid"] = kapsamUid;
			dr["Kapsam"] = kapsam;
			dr["ParametreUid"] = parametreUid;
			dr["Parametre"] = parametre;
			dr["MetotUid"] = metotUid;
			dr["Metot"] = metot;
			dr["MetotAciklama"] = metotNumarasi;
			dr["OnIslemli"] = onislemli;
			dt.Rows.Add(dr);

			return uid;
		}

		/// <summary>
		/// This builds a row the same way as AddMKPMRow. It is written to the table passed in,
		/// which Main uses for repeated combinations.
		/// </summary>
		static string AddMKPM2Row(DataTable dt, bool onislemli,string metotUid,string metot,string metotNumarasi, string parametreUid, string parametre, string kapsamUid, string kapsam, string mevzuatUid, string mevzuat)
		{
			string uid = StringHelper.ToNoDashString(Guid.NewGuid());

			DataRow dr = dt.NewRow();
			dr["Uid"] = uid;
			dr["GuncellemeTarihi"] = DateTime.Now;
			dr["Guncelleyen"] = 1;
			dr["OlusturmaTarihi"] = DateTime.Now;
			dr["Olusturan"] = 1;
			dr["Aktif"] = true;
			dr["MevzuatUid"] = mevzuatUid;
			dr["Mevzuat"] = mevzuat;
			dr["KapsamUid"] = kapsamUid;
			dr["Kapsam"] = kapsam;
			dr["ParametreUid"] = parametreUid;
			dr["Parametre"] = parametre;
			dr["MetotUid"] = metotUid;
			dr["Metot"] = metot;
			dr["MetotAciklama"] = metotNumarasi;
			dr["OnIslemli"] = onislemli;
			dt.Rows.Add(dr);

			return uid;
		}
		/// <summary>
		/// The ad value goes to Ad and aciklama to Aciklama. Main passes the method number and the
		/// method text, in that order.
		/// </summary>
		static string AddMetotRow(DataTable dt,string ad,string aciklama)
		{
			string uid = StringHelper.ToNoDashString(Guid.NewGuid());

			DataRow dr = dt.NewRow();
			dr["Uid"] = uid;
			dr["GuncellemeTarihi"] = DateTime.Now;
			dr["Guncelleyen"] = 1;
			dr["OlusturmaTarihi"] = DateTime.Now;
			dr["Olusturan"] = 1;
			dr["Aktif"] = true;
			dr["Ad"] = ad;

			dr["Aciklama"] = aciklama; 
			dt.Rows.Add(dr);

			return uid;
		}

		/// <summary>
		/// Each call adds a new row with a new Uid. Keeping names unique is left to the caller's
		/// list check.
		/// </summary>
		static string AddParametreRow(DataTable dt, string ad)
		{
			string uid = StringHelper.ToNoDashString(Guid.NewGuid());

			DataRow dr = dt.NewRow();
			dr["Uid"] = uid;
			dr["GuncellemeTarihi"] = DateTime.Now;
			dr["Guncelleyen"] = 1;
			dr["OlusturmaTarihi"] = DateTime.Now;
			dr["Olusturan"] = 1;
			dr["Aktif"] = true;
			dr["Ad"] = ad;

			dt.Rows.Add(dr);

			return uid;
		}

		static string AddKapsamRow(DataTable dt, string ad)
		{
			string uid = StringHelper.ToNoDashString(Guid.NewGuid());

			DataRow dr = dt.NewRow();
			dr["Uid"] = uid;
			dr["GuncellemeTarihi"] = DateTime.Now;
			dr["Guncelleyen"] = 1;
			dr["OlusturmaTarihi"] = DateTime.Now;
			dr["Olusturan"] = 1;
			dr["Aktif"] = true;
			dr["Ad"] = ad;

			dt.Rows.Add(dr);

			return uid;
		}

		/// <summary>
		/// The returned Uid is the only handle Main keeps to this row until the database assigns
		/// its Id.
		/// </summary>
		static string AddMevzuatRow(DataTable dt, string ad)
		{
			string uid = StringHelper.ToNoDashString(Guid.NewGuid());

			DataRow dr = dt.NewRow();
			dr["Uid"] = uid;
			dr["GuncellemeTarihi"] = DateTime.Now;
			dr["Guncelleyen"] = 1;
			dr["OlusturmaTarihi"] = DateTime.Now;
			dr["Olusturan"] = 1;
			dr["Aktif"] = true;
			dr["Ad"] = ad; //Mevzuat adını gönder

			dt.Rows.Add(dr);

			return uid;
		}

		/// <summary>
		/// A null name is sent as an empty string. If several rows match, the Uid from the last row
		/// read is returned, and no match returns "".
		/// </summary>
		static string GetMevzuatUid(string ad)
		{
			string uid = "";
			using (var dbCon = new SqlConnection(ConfigurationManager.ConnectionStrings["syvaza"].ConnectionString))
			{
				SqlCommand command = new SqlCommand("SELECT Uid FROM Mevzuat WHERE Ad=@ad" , dbCon);
				command.Parameters.AddWithValue("@ad", ad ?? "");
				dbCon.Open();
				SqlDataReader dr = command.ExecuteReader();
				if (dr.HasRows)
				{
					while (dr.Read())
					{
						uid = dr.GetString(0);
					}
				}
				dr.Close();
				command.ExecuteNonQuery();
			}

			return uid;
		}

		/// <summary>
		/// This works the same way as GetMevzuatUid against Kapsam, and returns "" when no row has
		/// that Ad.
		/// </summary>
		static string GetKapsamUid(string ad)
		{
			string uid = "";
			using (var dbCon = new SqlConnection(ConfigurationManager.ConnectionStrings["syvaza"].ConnectionString))
			{
				SqlCommand command = new SqlCommand("SELECT Uid FROM Kapsam WHERE Ad=@ad", dbCon);
				command.Parameters.AddWithValue("@ad", ad ?? "");
				dbCon.Open();
				SqlDataReader dr = command.ExecuteReader();
				if (dr.HasRows)
				{
					while (dr.Read())
					{
						uid = dr.GetString(0);
					}
				}
				dr.Close();
				command.ExecuteNonQuery();
			}

			return uid;
		}

		/// <summary>
		/// This works the same way as GetMevzuatUid against Parametre, and returns "" when no row
		/// has that Ad.
		/// </summary>
		static string GetParametreUid(string ad)
		{
			string uid = "";
			using (var dbCon = new SqlConnection(ConfigurationManager.ConnectionStrings["syvaza"].ConnectionString))
			{
				SqlCommand command = new SqlCommand("SELECT Uid FROM Parametre WHERE Ad=@ad", dbCon);
				command.Parameters.AddWithValue("@ad", ad ?? "");
				dbCon.Open();
				SqlDataReader dr = command.ExecuteReader();
				if (dr.HasRows)
				{
					while (dr.Read())
					{
						uid = dr.GetString(0);
					}
				}
				dr.Close();
				command.ExecuteNonQuery();
			}

			return uid;
		}

		/// <summary>
		/// Only Ad is matched here. Metot rows that share a number but have different Aciklama text
		/// therefore all match, and the last one read wins.
		/// </summary>
		static string GetMetotUid(string ad)
		{
			string uid = "";
			using (var dbCon = new SqlConnection(ConfigurationManager.ConnectionStrings["syvaza"].ConnectionString))
			{
				SqlCommand command = new SqlCommand("SELECT Uid FROM Metot WHERE Ad=@ad", dbCon);
				command.Parameters.AddWithValue("@ad", ad ?? "");
				dbCon.Open();
				SqlDataReader dr = command.ExecuteReader();
				if (dr.HasRows)
				{
					while (dr.Read())
					{
						uid = dr.GetString(0);
					}
				}
				dr.Close();
				command.ExecuteNonQuery();
			}

			return uid;
		}


	}
}
