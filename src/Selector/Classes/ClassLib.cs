/*
 * Holds the data types and helpers behind patient and medicine selection. Patient reads,
 * soft-deletes and inserts rows in the user database, and Meridian reads meridians and their organ
 * ids from the application database; each query takes a connection from Db inside a using block.
 * GetPfreeTable merges the coefficient rows from DbLess.LoadPfTable into one item per process.
 * Utils supplies resource lookup, UI culture choice, the KOD range check matching
 * Medicine.KOD_Percent's scale, double-array byte conversion, a blank bitmap and a GUID byte sum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Runtime.InteropServices;
using System.Text;
using SelectorCore;
using FirebirdSql.Data.FirebirdClient;

namespace Selector.Classes
{
    internal static partial class DbLess
    {
       /// <summary>
       /// Static, so every caller shares the same dictionary; each Guid key maps to a list of
       /// object-array rows.
       /// </summary>
       public static Dictionary<Guid, List<object[]>> ProcessData = new Dictionary<Guid, List<object[]>>();

       public static Dictionary<Guid, List<object[]>> GardanexData = new Dictionary<Guid, List<object[]>>();
    }

    public class Medicine
    {
        public Guid Id;
        public Guid GroupId;
        public string Description;
        public Guid producerId;

        public string Name { get; set; }
        public double KOD { get; set; }
        public double ProninK { get; set; }
        /// <summary>
        /// Formats to three decimals, so 0.4 shows as "0.400" with the current culture's separator.
        /// </summary>
        public string KOD_UI { get { return KOD.ToString("F03"); } }
        /// <summary>
        /// Maps KOD linearly from 0.02 at 100% down to 0.8 at 5%. For example, 0.41 gives 95 * (1 -
        /// 0.5) + 5 = 52.5, which Math.Round rounds to even, giving 52%. Values outside that range
        /// go above 100% or below 5%; Utils.KodFilter flags that range.
        /// </summary>
        public string KOD_Percent { get { return (Math.Round(95 * (1 - (KOD - 0.02) / (0.8 - 0.02)) + 5, 0)).ToString() + "%"; } }

        /// <summary>
        /// Fixed at 18 entries on construction.
        /// </summary>
        public double[] Graph = new double[18];

        public int Pronin_s;

        public byte Sex;
        public byte AgeFrom;
        public byte AgeTo;
    }

    public class Meridian
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Returns the meridians stored for the given sex. Each name is looked up by id through
        /// LanguageServiceInstanse, since the query's name column is never read.
        /// </summary>
        public static Meridian[] GetList(byte sex)
        {
            List<Meridian> retVal = new List<Meridian>();
            using (FbConnection dbConnection = Db.AppDataConnection)
            {
                FbCommand dbCommand = dbConnection.CreateCommand();
                dbCommand.CommandText = "SELECT \"id\", \"name\" FROM \"meridian\" WHERE \"sex\"=@sex";
                dbCommand.Parameters.AddWithValue("@sex", sex);
                using (var dataReader = dbCommand.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        retVal.Add(new Meridian
                        {
                            Id = dataReader.GetGuid(0),
                            Name = LanguageServiceInstanse.GetMeridianString(dataReader.GetGuid(0))
                        });
                    }
                }
                return retVal.ToArray();
            }
        }
        /// <summary>
        /// Returns the distinct organ ids referenced by meridian_point rows for this meridian's Id,
        /// or an empty array if there are none.
        /// </summary>
        public Guid[] GetOrganList()
        {
            List<Guid> retVal = new List<Guid>();
            using (FbConnection dbConnection = Db.AppDataConnection)
            {
                FbCommand dbCommand = dbConnection.CreateCommand();
                dbCommand.CommandText = "SELECT DISTINCT \"organ_id\" FROM \"meridian_point\" WHERE \"meridian_id\"=@mId";
                dbCommand.Parameters.AddWithValue("@mId", Id);
                using (var dataReader = dbCommand.ExecuteReader())
                    while (dataReader.Read())
                        retVal.Add(dataReader.GetGuid(0));
                return retVal.ToArray();
            }
        }
    }

    public class Organ
    {
        public Guid Id;
        public string Name;
        public double Pack;
        public double[] Graph;
    }

    public class Patient
    {
        public Guid Id { get; set; }
        public string Fio { get; set; }
        public byte Sex { get; set; }
        public DateTime BornDate { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }

        /// <summary>
        /// Subtracting the birth ticks from now yields a DateTime whose year counts from 1, so Year
        /// - 1 is the number of whole years lived. For example, 23 years and 9 months lands in year
        /// 24, giving 23. A birth date after now makes Subtract throw, and a result above 255 makes
        /// Convert.ToByte throw.
        /// </summary>
        public byte Age
        {
            get
            {
                DateTime now = DateTime.Now;
                DateTime ts = now.Subtract(TimeSpan.FromTicks(BornDate.Ticks));
                return Convert.ToByte(ts.Year - 1);
            }
        }

        public string BornDateUIString { get { return BornDate.ToShortDateString(); } }

        /// <summary>
        /// Soft-deletes through the static overload; this instance stays in memory unchanged.
        /// </summary>
        public void Delete()
        {
            Delete(Id);
        }

        /// <summary>
        /// A null or empty filter becomes "%%", which matches every fio. Rows with deleteflag 1 are
        /// skipped, and results are ordered by fio.
        /// </summary>
        public static Patient[] GetList(string fioFilter = null)
        {
            List<Patient> retVal = new List<Patient>();
            using (FbConnection dbConnection = Db.UserDataConnection)
            {
                FbCommand dbCommand = dbConnection.CreateCommand();
                dbCommand.Parameters.AddWithValue("@fiopart", "%" + fioFilter + "%");
                dbCommand.CommandText = "SELECT \"id\", \"fio\", \"sex\", \"borndate\", \"address\", \"phone\" " +
                                        "FROM \"patient\" WHERE \"deleteflag\"=0 AND \"fio\" LIKE @fiopart " + 
                                        "ORDER BY \"fio\"";
                using (var dataReader = dbCommand.ExecuteReader())
                    while (dataReader.Read())
                        retVal.Add(new Patient
                        {
                            Id = dataReader.GetGuid(0),
                            Fio = dataReader.GetString(1),
                            Sex = dataReader.GetByte(2),
                            BornDate = dataReader.GetDateTime(3), 
                            Address = dataReader.GetString(4), 
                            Phone = dataReader.GetString(5)
                        });
                return retVal.ToArray();
            }
        }

        /// <summary>
        /// Only sets deleteflag to 1, so the row remains but GetList no longer returns it.
        /// </summary>
        public static void Delete(Guid id)
        {
            using (FbConnection dbConnection = Db.UserDataConnection)
            {
                FbCommand dbCommand = dbConnection.CreateCommand();
                dbCommand.CommandText = "UPDATE \"patient\" SET \"deleteflag\"=1 WHERE \"id\"=@id";
                dbCommand.Parameters.AddWithValue("@id", id);
                dbCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Folds rows that share a ProcessID into one item whose K1, K2 and K3 are the products of
        /// those rows. For example, rows (2, 1, 1) and (3, 1, 1) give K1 = 6. The first occurrence
        /// is stored as-is, and each later one replaces it with a new item.
        /// </summary>
        public static Dictionary<Guid, PfreeTableItem> GetPfreeTable(byte age, byte sex)
        {
            Dictionary<Guid, PfreeTableItem> retVal = new Dictionary<Guid, PfreeTableItem>();
            PfreeTableItem[] tmpList = DbLess.LoadPfTable(sex);
            foreach (var item in tmpList)
                if (retVal.ContainsKey(item.ProcessID))
                {
                    Guid pId = item.ProcessID;
                    retVal[pId] = new PfreeTableItem(pId, item.K1 * retVal[pId].K1, item.K2 * retVal[pId].K2, item.K3 * retVal[pId].K3);
                }
                else
                    retVal.Add(item.ProcessID, item);
            return retVal;
        }

        /// <summary>
        /// Overwrites patient.Id with a fresh Guid before inserting, so the caller's object carries
        /// the stored id afterwards. Address and phone are stored empty, and weight, blood and
        /// growth are stored as NULL, whatever the object holds.
        /// </summary>
        public static void Create(Patient patient)
        {
            patient.Id = Guid.NewGuid();
     
            using (FbConnection dbConnection = Db.UserDataConnection)
            {
                FbCommand dbCommand = dbConnection.CreateCommand();
                dbCommand.CommandText = "INSERT INTO \"patient\" (\"id\", \"fio\", \"sex\", \"borndate\", \"address\", \"phone\", \"owner\", \"deleteflag\", \"weight\", \"BLOOD\", \"GROWTH\") " +
                    "VALUES (@id, @fio, @sex, @borndate, @address, @phone, @owner, 0, @weight, @blood, @growth)";
                dbCommand.Parameters.AddWithValue("@id", patient.Id);
                dbCommand.Parameters.AddWithValue("@fio", patient.Fio);
                dbCommand.Parameters.AddWithValue("@sex", patient.Sex);
                dbCommand.Parameters.AddWithValue("@borndate", patient.BornDate);
                dbCommand.Parameters.AddWithValue("@address", string.Empty);
                dbCommand.Parameters.AddWithValue("@phone", string.Empty);
                // The same fixed owner id is written for every patient created here.
                dbCommand.Parameters.AddWithValue("@owner", new Guid("862d0f5b-7ea6-4b35-9776-8753cf7d47f6"));
                dbCommand.Parameters.AddWithValue("@weight", DBNull.Value);
                dbCommand.Parameters.AddWithValue("@blood", DBNull.Value);
                dbCommand.Parameters.AddWithValue("@growth", DBNull.Value);
                dbCommand.ExecuteNonQuery();
            }
        }
    }

    public class PfreeTableItem
    {
        public Guid ProcessID;
        public double K1;
        public double K2;
        public double K3;        

        public PfreeTableItem(Guid pID, double k1, double k2, double k3)
        {
            ProcessID = pID;
            K1 = k1;
            K2 = k2;
            K3 = k3;

        }
    }

    static class Utils
    {
        static Dictionary<DateTime, int[]> HashCache;

        /// <summary>
        /// Finds the merged dictionary whose Source matches "resources/&lt;language&gt;.xaml",
        /// comparing both sides lowercased. Returns null when no such dictionary is loaded;
        /// otherwise returns the key's value cast to string.
        /// </summary>
        public static string Localization(string key)
        {
            string tmp = string.Format("Resources/{0}.xaml", App.Language.Name).ToLower();
            int resId = -1;
            for (int i = 0; i < Application.Current.Resources.MergedDictionaries.Count; i++)
                if (tmp == Application.Current.Resources.MergedDictionaries[i].Source.OriginalString.ToLower())
                { resId = i; break; }
            if (resId < 0)
                return null;
            return (string)Application.Current.Resources.MergedDictionaries[resId][key];
        }

        /// <summary>
        /// Keeps the installed UI culture only when it is one of the four listed names; any other
        /// culture, such as de-DE, falls back to en-US.
        /// </summary>
        public static CultureInfo SetupLanguage()
        {
            CultureInfo ci = CultureInfo.InstalledUICulture;
            string request = ci.Name;

            if(request == "ru-RU" || request == "en-US" || request == "es-ES" || request == "cs-CZ")
                return ci;
           
                return new CultureInfo("en-US");
        }

        /// <summary>
        /// True when KOD lies outside 0.02 to 0.8, the two ends of the KOD_Percent scale.
        /// </summary>
        public static bool KodFilter(double kod)
        {
            return (kod < 0.02 || kod > 0.8);
        }

        /// <summary>
        /// Copies raw memory, eight bytes per double in machine byte order; GetDoubleArrayFromBytes
        /// reverses it.
        /// </summary>
        public static byte[] GetDoubleArrayBytes(double[] values)
        {
            byte[] res = new byte[values.Length * sizeof(double)];
            Buffer.BlockCopy(values, 0, res, 0, res.Length);
            return res;
        }

        /// <summary>
        /// The length must be a multiple of eight. With 12 bytes the result holds one double, but
        /// BlockCopy is asked to copy 12 bytes and throws.
        /// </summary>
        public static double[] GetDoubleArrayFromBytes(byte[] bytes)
        {
            double[] res = new double[bytes.Length / sizeof(double)];
            Buffer.BlockCopy(bytes, 0, res, 0, bytes.Length);
            return res;
        }

        /// <summary>
        /// Every pixel is 0 in Bgra32, which is fully transparent. The stride is width * 4 because
        /// each pixel takes four bytes.
        /// </summary>
        public static ImageSource GenerateBitmap(int width, int height)
        {
            // Основные данные
            WriteableBitmap wb = new WriteableBitmap(width, height, 96, 96, PixelFormats.Bgra32, null);

            UInt32[] pixels = new UInt32[width * height];

            // Цикл для генерации рисунка
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    // Изменить цвет пикселя. Формат Bgra32.
                    int index = width * y + x;

                    pixels[index] = 0x00000000;
                }
            }

            wb.WritePixels(new Int32Rect(0, 0, width, height), pixels, (width * 4), 0);


            return wb;
        }

        /// <summary>
        /// Sums the 16 bytes of Id, so results lie between 0 and 4080, and different ids can give
        /// the same sum.
        /// </summary>
        public static int GetPatientHash(Patient p)
        {
            int sum;
            byte[] arr = p.Id.ToByteArray();
            sum = 0;
            foreach (byte b in arr) sum += b;
            return sum;
        }
    }
}
