using System;
using System.Data;

namespace TORLANEX
{
	/// <summary>
	/// The program's typed DataSet: the tables that WarehouseService fills for the main window and
	/// Ustawienia fills for the settings dialog. Their columns come from the queries that fill them,
	/// except BazaDanych.dbid, which is read as an int.
	/// </summary>
	public class DataSet : System.Data.DataSet
	{
		public DataSet()
		{
			this.Magazyn = this.Tables.Add("Magazyn");
			this.Kategoria = this.Tables.Add("Kategoria");
			this.Okres = this.Tables.Add("Okres");
			this.Towar = this.Tables.Add("Towar");
			this.BazaDanych = new BazaDanychDataTable();
			this.Tables.Add(this.BazaDanych);
			this.Personel = this.Tables.Add("Personel");
		}

		public DataTable Magazyn { get; }
		public DataTable Kategoria { get; }
		public DataTable Okres { get; }
		public DataTable Towar { get; }
		public BazaDanychDataTable BazaDanych { get; }
		public DataTable Personel { get; }

		public class BazaDanychDataTable : DataTable
		{
			public BazaDanychDataTable() : base("BazaDanych")
			{
				this.Columns.Add("dbid", typeof(int));
			}

			protected override Type GetRowType()
			{
				return typeof(BazaDanychRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new BazaDanychRow(builder);
			}
		}

		public class BazaDanychRow : DataRow
		{
			internal BazaDanychRow(DataRowBuilder builder) : base(builder)
			{
			}

			public int dbid
			{
				get { return (int)this["dbid"]; }
			}
		}
	}
}
