/*
 * Reads and writes the main window's stored choices and limits in the row with Id 1 of
 * SwapSettings, opening a fresh connection for each call. LoadValues fills the public fields from
 * that row and SaveValues writes them back, so a caller sets or reads the fields between the two
 * calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace GoodsExchange
{
    /// <summary>
    /// The stored choices of the main window (source warehouse, issue and receipt category) and the
    /// program limits, kept in the one row of the SwapSettings table (SwapSettings.sql). A value of
    /// zero or less means nothing was stored.
    /// </summary>
    class SwapSettings
    {
        private string connectionString;
        public int SourceWarehouseId;
        public int IssueCategoryId;
        public int ReceiptCategoryId;
        /// <summary>
        /// A struct held in a field: LoadValues and SaveValues reach its members in place, so
        /// changes made through a local copy of Limits would never be saved.
        /// </summary>
        public SwapLimits Limits;

        public SwapSettings(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void LoadValues()
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                SqlCommand command = new SqlCommand("SELECT SourceWarehouseId, IssueCategoryId, ReceiptCategoryId, DniDoCenStalych, Precyzja FROM SwapSettings WHERE Id = @Id", connection);
                command.Parameters.Add("@Id", SqlDbType.Int).Value = 1;

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // With no row the fields keep what they held, zero on a new object; a NULL
                    // column gives DBNull, on which Convert.ToInt32 throws InvalidCastException.
                    if (reader.Read())
                    {
                        SourceWarehouseId = Convert.ToInt32(reader[0]);
                        IssueCategoryId = Convert.ToInt32(reader[1]);
                        ReceiptCategoryId = Convert.ToInt32(reader[2]);
                        Limits.DniDoCenStalych = Convert.ToInt32(reader[3]);
                        Limits.Precision = Convert.ToInt32(reader[4]);
                    }
                }
            }
        }

        public void SaveValues()
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                SqlCommand command = new SqlCommand("UPDATE SwapSettings SET SourceWarehouseId = @SourceWarehouseId, IssueCategoryId = @IssueCategoryId, ReceiptCategoryId = @ReceiptCategoryId, DniDoCenStalych = @DniDoCenStalych WHERE Id = @Id", connection);
                command.Parameters.Add("@SourceWarehouseId", SqlDbType.Int).Value = SourceWarehouseId;
                command.Parameters.Add("@IssueCategoryId", SqlDbType.Int).Value = IssueCategoryId;
                command.Parameters.Add("@ReceiptCategoryId", SqlDbType.Int).Value = ReceiptCategoryId;
                command.Parameters.Add("@DniDoCenStalych", SqlDbType.Int).Value = Limits.DniDoCenStalych;
                command.Parameters.Add("@Id", SqlDbType.Int).Value = 1;
                // An UPDATE only: if row 1 is missing, no row changes and no error is raised, so
                // the values are not stored.
                command.ExecuteNonQuery();
            }
        }

        public struct SwapLimits
        {
            public int DniDoCenStalych;
            public int Precision;
        }
    }
}
