/*
 * Checks the program's database code against freshly built Firebird databases and a loaded default
 * language pack. The fixture runs once for the class, and every test shares it, so rows one test
 * writes stay visible to the others. Client tests add, filter and delete patients. Scan tests
 * store graphs and read them back by timestamp. Reference tests check the counts and values that
 * the scripts seed. A few tests exercise the byte conversion, the range filter and the age
 * calculation without a database.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using Selector.Classes;
using Xunit;

namespace Selector.Tests
{
    /// <summary>
    /// Both databases created fresh from the program's scripts where the tests' config points,
    /// and the default language pack loaded for the names.
    /// </summary>
    public sealed class DatabaseFixture
    {
        public DatabaseFixture()
        {
            // Each database is built from the connection string of the same name, so the tests'
            // config decides where the files go.
            Create("AppData", "appdata.sql");
            Create("UserData", "userdata.sql");
            LanguagePack.LoadDefault();
        }

        private static void Create(string name, string script)
        {
            var connectionString = ConfigurationManager.ConnectionStrings[name].ConnectionString;
            // overwrite: true replaces an existing file, so every run starts from the script's
            // contents alone.
            FbConnection.CreateDatabase(connectionString, overwrite: true);
            var sql = new FbScript(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", script)));
            // Parse splits the script into statements, which the batch then executes in order on
            // one open connection.
            sql.Parse();
            using (var connection = new FbConnection(connectionString))
            {
                connection.Open();
                var batch = new FbBatchExecution(connection);
                batch.AppendSqlStatements(sql);
                batch.Execute();
            }
        }
    }

    public class DatabaseTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// Together these three groups hold 6 remedies in the seeded data, as ReferenceDataForAScan
        /// expects.
        /// </summary>
        private static readonly Guid[] SelectorGroups =
        {
            new Guid("b0926b50-8167-4eb9-81ee-49f20e861ad3"), new Guid("68d6aecc-d5ec-48ff-a98f-ff61dfbf6034"), new Guid("aaf1d4f8-1aac-44e3-91c3-ad925ee9687c")
        };

        private static readonly Guid GardanexGroup = new Guid("5A7C9590-15D1-4564-AA79-69005F47BC6E");

        /// <summary>
        /// Every client gets the same birth date, which the listing test compares after reading
        /// back.
        /// </summary>
        private static Patient NewClient(string fio, byte sex)
        {
            var patient = new Patient { Fio = fio, Sex = sex, BornDate = new DateTime(1980, 5, 17) };
            Patient.Create(patient);
            return patient;
        }

        [Fact]
        public void NewClientIsListedFilteredAndRemoved()
        {
            var jan = NewClient("Novák Jan", 1);
            var maria = NewClient("Иванова Мария", 2);

            var all = Patient.GetList();
            Assert.Contains(all, p => p.Id == jan.Id && p.Sex == 1 && p.BornDate == new DateTime(1980, 5, 17));
            Assert.Contains(all, p => p.Id == maria.Id);
            // The filter finds "ванов" inside "Иванова Мария", so it matches a substring in the
            // middle of the name. "Novák Jan" and clients that other tests created must not match.
            Assert.Equal(new[] { maria.Id }, Patient.GetList("ванов").Select(p => p.Id).ToArray());

            // Only Maria is deleted; Jan stays in the shared database for the tests that follow.
            maria.Delete();
            Assert.DoesNotContain(Patient.GetList(), p => p.Id == maria.Id);
        }

        [Fact]
        public void ScanIsStoredAsTheScanWindowStoresIt()
        {
            var patient = NewClient("Scan Client", 1);
            var organ1 = new Guid("C9193366-BF33-4B67-9ECA-D8AA61BE6120");
            var organ2 = new Guid("84E1BE5A-A15C-4609-954D-8B3027AB2662");
            // Eighteen points, 2.0 then 2.1 and so on up to 3.7 (i = 17 gives 2 + 1.7).
            var graph = Enumerable.Range(0, 18).Select(i => 2 + i / 10.0).ToArray();
            var later = new DateTime(2026, 3, 2, 10, 30, 0);
            var earlier = new DateTime(2026, 3, 1, 9, 0, 0);
            // organ1 is written first but with the later time, so the order checked below can come
            // only from Timestamp, not from insertion.
            SelectorScanData.Create(patient.Id, organ1, graph, later);
            SelectorScanData.Create(patient.Id, organ2, graph.Reverse().ToArray(), earlier);
            var process = SelectorScanProcess.Create(patient.Id, SelectorGroups[0], new Guid("1d2f6a10-5b0c-4c59-9a01-000000000101"), 0.25, later);

            var stored = SelectorScanData.GetList(patient.Id);
            // Earlier scan first: organ2 (1 March) comes before organ1 (2 March).
            Assert.Equal(new[] { organ2, organ1 }, stored.Select(s => s.OrganId).ToArray());
            Assert.Equal(new[] { earlier, later }, stored.Select(s => s.Timestamp).ToArray());
            // stored[1] is organ1's scan, which kept the graph in its original, unreversed order.
            Assert.Equal(graph, stored[1].Graph);

            // Each access opens a new connection; the using block closes it after the direct read
            // of the stored Kod and ProcessId.
            using (var connection = SelectorCore.Db.UserDataConnection)
            {
                var command = connection.CreateCommand();
                command.CommandText = "SELECT \"KOD\", \"PROCESS_ID\" FROM \"SELECTOR_SCANDATA_PROCESS\" WHERE \"ID\"=@id";
                command.Parameters.AddWithValue("@id", process.Id);
                using (var reader = command.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal(0.25, reader.GetDouble(0));
                    Assert.Equal(process.ProcessId, reader.GetGuid(1));
                }
            }
        }

        [Fact]
        public void ReferenceDataForAScan()
        {
            var organs = DbLess.LoadOrganList(1);
            // With sex 1 the seeded data gives five organs; Prostata is among them and Děloha is
            // not.
            Assert.Equal(5, organs.Count);
            Assert.Contains(organs, o => o.Id == new Guid("84E1BE5A-A15C-4609-954D-8B3027AB2662") && o.Pack == 1.1 && o.Name == "Srdce");
            Assert.Contains(organs, o => o.Name == "Prostata");
            Assert.DoesNotContain(organs, o => o.Name == "Děloha");

            var remedies = DbLess.LoadProcessList(SelectorGroups);
            Assert.Equal(6, remedies.Count);
            var gardanex = DbLess.LoadProcessList(new[] { GardanexGroup });
            // The Gardanex group's Pronin_s values are 0 through 7, each exactly once, so the
            // group holds eight remedies.
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7 }, gardanex.Values.Select(m => m.Pronin_s).OrderBy(p => p).ToArray());
            var remedy = gardanex[new Guid("1d2f6a10-5b0c-4c59-9a01-000000000207")];
            Assert.Equal("Přípravek 207", remedy.Name);
            Assert.Equal(GardanexGroup, remedy.GroupId);
            Assert.Equal(18, remedy.Graph.Length);
            // Index 10 of the 18-point graph is checked against the seeded value 3.8.
            Assert.Equal(3.8, remedy.Graph[10]);

            var factors = Patient.GetPfreeTable(40, 1);
            var twoRows = factors[new Guid("1d2f6a10-5b0c-4c59-9a01-000000000101")];
            // These factors are compared to 10 decimal places; the K1 on 621 is compared exactly.
            Assert.Equal(0.4, twoRows.K1, 10);
            Assert.Equal(0.4, twoRows.K2, 10);
            Assert.Equal(0.9, twoRows.K3, 10);
            Assert.Equal(0.9, factors[new Guid("1d2f6a10-5b0c-4c59-9a01-000000000203")].K1);
        }

        [Fact]
        public void OrgansOfEachSexLieOnItsMeridians()
        {
            // The scan's meridian pie averages, for each meridian of the client's sex, the organs on it.
            foreach (byte sex in new byte[] { 1, 2 })
            {
                // Flattens the organs of every meridian for this sex. Each organ listed for the
                // sex must appear on at least one of those meridians.
                var onMeridians = DbLess.LoadMeridianList(sex).SelectMany(m => DbLess.LoadMeridianOrganList(m.Id)).ToList();
                Assert.All(DbLess.LoadOrganList(sex), o => Assert.Contains(o.Id, onMeridians));
            }
        }

        [Fact]
        public void GraphBytesRoundTrip()
        {
            // Four doubles give 4 × 8 = 32 bytes. A negative value, a large value and the smallest
            // subnormal must all come back bit for bit.
            var graph = new[] { 0.5, -1.25, 3.0e10, double.Epsilon };
            var bytes = Utils.GetDoubleArrayBytes(graph);
            Assert.Equal(32, bytes.Length);
            Assert.Equal(graph, Utils.GetDoubleArrayFromBytes(bytes));
        }

        [Fact]
        public void KodFilterDropsValuesOutsideItsRange()
        {
            // 0.02 and 0.8 both give false, while 0.0199 and 0.8001 give true. True marks a value
            // outside the range; both ends count as inside.
            Assert.False(Utils.KodFilter(0.02));
            Assert.False(Utils.KodFilter(0.8));
            Assert.True(Utils.KodFilter(0.0199));
            Assert.True(Utils.KodFilter(0.8001));
        }

        [Fact]
        public void AgeCountsWholeYears()
        {
            // Born 30 years and 10 days ago gives 30. With 10 days still left before the 30th
            // birthday, the age is 29.
            Assert.Equal(30, new Patient { BornDate = DateTime.Now.AddYears(-30).AddDays(-10) }.Age);
            Assert.Equal(29, new Patient { BornDate = DateTime.Now.AddYears(-30).AddDays(10) }.Age);
        }
    }
}
