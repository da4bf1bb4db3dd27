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
        public int FirstValue;
        public int SecondValue;
        public int ThirdValue;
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

                SqlCommand command = new SqlCommand("SELECT FirstValue, SecondValue, ThirdValue, DniDoCenStalych, Precyzja FROM SwapSettings WHERE Id = @Id", connection);
                command.Parameters.Add("@Id", SqlDbType.Int).Value = 1;

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        FirstValue = Convert.ToInt32(reader[0]);
                        SecondValue = Convert.ToInt32(reader[1]);
                        ThirdValue = Convert.ToInt32(reader[2]);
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

                SqlCommand command = new SqlCommand("UPDATE SwapSettings SET FirstValue = @FirstValue, SecondValue = @SecondValue, ThirdValue = @ThirdValue, DniDoCenStalych = @DniDoCenStalych WHERE Id = @Id", connection);
                command.Parameters.Add("@FirstValue", SqlDbType.Int).Value = FirstValue;
                command.Parameters.Add("@SecondValue", SqlDbType.Int).Value = SecondValue;
                command.Parameters.Add("@ThirdValue", SqlDbType.Int).Value = ThirdValue;
                command.Parameters.Add("@DniDoCenStalych", SqlDbType.Int).Value = Limits.DniDoCenStalych;
                command.Parameters.Add("@Id", SqlDbType.Int).Value = 1;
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
