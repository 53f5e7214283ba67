/*
 * Reads medicines, organs and per-sex coefficient rows from the application's Firebird database
 * into in-memory collections. Each loader opens its own connection from Db.AppDataConnection, runs
 * one parameterized SELECT and maps each row to an object, taking display names from
 * LanguageServiceInstanse by row id. Medicine graphs are stored as a binary column that
 * ConvertGraphFromByteArray unpacks into 18 doubles.
 */
using FirebirdSql.Data.FirebirdClient;
using SelectorCore;
using System;
using System.Collections.Generic;

namespace Selector.Classes
{
    static partial class DbLess
    {
        #region Методы поиска

        /// <summary>
        /// Загружает из БД препараты указанных групп с графиком
        /// </summary>
        public static Dictionary<Guid, Medicine> LoadProcessList(Guid[] groupId)
        {
            var search = new Dictionary<Guid, Medicine>();

            // One connection serves every group id and is disposed after the loop; an empty
            // groupId array yields an empty dictionary.
            using (var con = Db.AppDataConnection)
            {
                var command = con.CreateCommand();
                command.CommandText =
                    @"SELECT ""id"", ""groupID"", ""Graph"", ""pronin_s"" FROM ""Medicine"" WHERE ""groupID""=@gId";
                // The parameter is created once with a placeholder and only its value is replaced
                // per group, so the same command is re-executed for each id.
                command.Parameters.AddWithValue("@gId", Guid.Empty);
                foreach (var id in groupId)
                {
                    command.Parameters["@gId"].Value = id;
                    using (var reader = command.ExecuteReader())
                        while (reader.Read())
                        {
                            // Calling GetBytes with a null buffer returns the column's total
                            // length, which sizes the array before the second call copies the
                            // bytes into it.
                            var buffer = new byte[reader.GetBytes(2, 0, null, 0, 0)];
                            reader.GetBytes(2, 0, buffer, 0, buffer.Length);
                            // Dictionary.Add throws on a repeated medicine id, for example when
                            // the same group id is passed twice in groupId.
                            search.Add(reader.GetGuid(0), new Medicine
                            {
                                Id = reader.GetGuid(0),
                                GroupId = reader.GetGuid(1),
                                Graph = ConvertGraphFromByteArray(buffer),
                                Name = LanguageServiceInstanse.GetMedicineNameString(reader.GetGuid(0)),
                                Pronin_s = reader.GetInt32(3),
                                KOD = double.MaxValue
                            });
                        }
                }
            }
            return search;
        }

        /// <summary>
        /// Загружает из БД органы
        /// </summary>
        public static List<Organ> LoadOrganList(byte sex)
        {
            var search = new List<Organ>();

            using (var con = Db.AppDataConnection)
            {
                var command = con.CreateCommand();
                // Rows with sex 0 are returned for every requested value in addition to rows
                // matching the given sex.
                command.CommandText =
                    @"SELECT ""id"", ""pack"" FROM ""Organ"" WHERE ""sex""=0 OR ""sex""=@sex";
                command.Parameters.AddWithValue("@sex", sex);
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        // Graph is left null here; this loader does not fill it.
                        search.Add(new Organ
                        {
                            Id = reader.GetGuid(0),
                            Name = LanguageServiceInstanse.GetOrganNameString(reader.GetGuid(0)),
                            Pack = reader.GetDouble(1),
                            Graph = null
                        });
                    }
            }
            return search;
        }

        /// <summary>
        /// Загружает из БД коэффициенты K1..K3 препаратов для указанного пола
        /// </summary>
        public static PfreeTableItem[] LoadPfTable(byte sex)
        {
            var search = new List<PfreeTableItem>();

            using (var con = Db.AppDataConnection)
            {
                var command = con.CreateCommand();
                command.CommandText =
                    @"SELECT ""process_id"", ""k1"", ""k2"", ""k3"" FROM ""PfreeTable"" WHERE ""sex""=@sex";
                command.Parameters.AddWithValue("@sex", sex);
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        search.Add(new PfreeTableItem(reader.GetGuid(0), reader.GetDouble(1), reader.GetDouble(2), reader.GetDouble(3)));
                    }
            }
            return search.ToArray();
        }
        #endregion

        #region Вспомогательные методы
        /// <summary>
        /// Конвертирует массив байтов в график препарата
        /// </summary>
        private static double[] ConvertGraphFromByteArray(byte[] graphBytes)
        {
            // Reads 18 consecutive 8-byte doubles at offsets 0, 8, …, 136, so the blob must hold
            // at least 144 bytes or BitConverter throws; any extra bytes are ignored, and values
            // are decoded in the machine's byte order.
            double[] doubles = new double[18];
            for (int i = 0; i < 18; i++)
            {
                doubles[i] = BitConverter.ToDouble(graphBytes, i * 8);
            }
            return doubles;
        }
        #endregion
    }
}
