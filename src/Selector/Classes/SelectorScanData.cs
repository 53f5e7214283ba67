/*
 * Saves and reads scan results as rows of the SELECTOR_SCANDATA table, using the Firebird
 * connection from SelectorCore.Db.UserDataConnection. Create inserts one row and returns the
 * object it wrote; GetList reads a patient's rows back in time order. The graph of doubles is
 * stored as bytes in GRAPH through Utils.GetDoubleArrayBytes and read back through
 * Utils.GetDoubleArrayFromBytes, so those two must remain inverses of each other.
 */
namespace Selector.Classes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using FirebirdSql.Data.FirebirdClient;

    public class SelectorScanData
    {
        public Guid Id { get; set; }

        public Guid PatientId { get; set; }

        public Guid OrganId { get; set; }

        public double[] Graph { get; set; }
        
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Assigns a new Id before inserting, so every call adds a new row even when the inputs are
        /// identical. The connection is disposed when the using block ends.
        /// </summary>
        public static SelectorScanData Create(Guid patientId, Guid organId, double[] graph, DateTime timestamp)
        {
            var result = new SelectorScanData { Id = Guid.NewGuid(), PatientId = patientId, OrganId = organId, Graph = graph, Timestamp = timestamp };
            using (FbConnection conn = SelectorCore.Db.UserDataConnection)
            {
                FbCommand command = conn.CreateCommand();
                command.CommandText = "INSERT INTO \"SELECTOR_SCANDATA\" (\"ID\", \"PATIENT_ID\", \"ORGAN_ID\", \"GRAPH\", \"DT\") VALUES (@id, @pId, @oId, @graph, @dt)";
                command.Parameters.AddWithValue("@id", result.Id);
                command.Parameters.AddWithValue("@pId", result.PatientId);
                command.Parameters.AddWithValue("@oId", result.OrganId);
                command.Parameters.AddWithValue("@graph", Utils.GetDoubleArrayBytes(result.Graph));
                command.Parameters.AddWithValue("@dt", result.Timestamp);
                command.ExecuteNonQuery();
            }

            return result;
        }

        /// <summary>
        /// Returns the rows oldest first by DT. A patient with no rows yields an empty array.
        /// </summary>
        public static SelectorScanData[] GetList(Guid patientId)
        {
            var result = new List<SelectorScanData>();
            using (FbConnection conn = SelectorCore.Db.UserDataConnection)
            {
                FbCommand command = conn.CreateCommand();
                command.CommandText = "SELECT \"ID\", \"PATIENT_ID\", \"ORGAN_ID\", \"GRAPH\", \"DT\" FROM \"SELECTOR_SCANDATA\" WHERE \"PATIENT_ID\"=@pId ORDER BY \"DT\"";
                command.Parameters.AddWithValue("@pId", patientId);
                using (FbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Calling GetBytes with a null buffer returns the field's length, which
                        // sizes the array that the second call fills.
                        byte[] graphBytes = new byte[reader.GetBytes(3, 0, null, 0, 0)];
                        reader.GetBytes(3, 0, graphBytes, 0, graphBytes.Length);
                        result.Add(new SelectorScanData() { Id = reader.GetGuid(0), PatientId = reader.GetGuid(1), OrganId = reader.GetGuid(2), Graph = Utils.GetDoubleArrayFromBytes(graphBytes), Timestamp = reader.GetDateTime(4) });
                    }
                }
            }

            return result.ToArray();
        }
    }
}
