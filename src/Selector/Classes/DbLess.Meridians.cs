/*
 * Builds a fixed, hard-coded list of Meridian records chosen by a byte code, with no store access:
 * LoadMeridianList fills the list from constant Guid Ids and Russian-language names, each ending
 * in a Latin abbreviation in parentheses. Codes 1 and 2 each yield twelve entries with the same
 * twelve names but different Ids and a different order, so an Id from one code never appears in
 * the other code's list. Any other code yields an empty list. Nothing is cached or shared, and
 * every call allocates fresh objects.
 */
using System;
using System.Collections.Generic;

namespace Selector.Classes
{
    static partial class DbLess
    {
        /// <summary>
        /// A caller that looks up entries by Id must pass the same code that produced the Id. For
        /// example, "Меридиан печени (F)" has Id 499A7D85-… under code 1 and E156C7E5-… under code
        /// 2.
        /// </summary>
        public static List<Meridian> LoadMeridianList(byte sex)
        {
            // A new list is created on each call, so callers may change it without affecting later
            // calls. For a code such as 0 or 3, neither branch runs and this empty list is
            // returned rather than null.
            var meridianList = new List<Meridian>();

            // The two checks are separate ifs, not else-if. Since sex cannot equal both values, at
            // most one branch fills the list.
            if (sex == 1)
            {
                // Entries are added in ascending order of each Guid's final group, from
                // 09069F31E749 to EFF2042C9122, not alphabetically by name, and the returned list
                // keeps this order.
                meridianList.Add(new Meridian() {
                    Id = new Guid("695D5536-EA26-4AED-BADB-09069F31E749"),
                    Name = "Меридиан тонкой кишки (IG)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("CAA869F5-5BD3-40D2-ABC3-0958471C6B77"),
                    Name = "Меридиан сердца (С)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("57EB5163-1B3F-4FA7-AED3-181B98600E4F"),
                    Name = "Меридиан легких (P)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("499A7D85-E731-4485-9106-3B0D4B3E2C74"),
                    Name = "Меридиан печени (F)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("74AE54D1-07C1-4910-B66B-43842B779AD0"),
                    Name = "Меридиан толстой кишки (GI)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("118C4925-A7E8-4CCC-8C51-51CE1F168621"),
                    Name = "Меридиан селезенки - поджелудочной железы (КР)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("79B41170-9DB8-4ACB-A32A-65D84985D33D"),
                    Name = "Меридиан почек (R)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("06D0F71D-316B-4D78-B7B8-79D597DB76BE"),
                    Name = "Меридиан мочевого пузыря (V)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("F8672997-669D-4A6E-BA36-C1098974B074"),
                    Name = "Меридиан перикарда (МС)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("2122E985-6730-4FE6-878E-C762F04800EB"),
                    Name = "Меридиан желчного пузыря (VB)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("E98C46E8-0A71-472B-9CC5-EBF30DBBE07F"),
                    Name = "Меридиан желудка (Е)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("8C29F96C-7915-4A89-9962-EFF2042C9122"),
                    Name = "Меридиан трех обогревателей (TR)"
                });
            }

            // Uses the same twelve names as code 1, each with its own Id. This branch is also
            // ordered by ascending final Guid group, from 0E2841CFBA43 to EE162254E386, which
            // gives a different name order: liver comes first here, but small intestine comes
            // first under code 1.
            if (sex == 2)
            {
                meridianList.Add(new Meridian()
                {
                    Id = new Guid("E156C7E5-66BA-43A1-BD0C-0E2841CFBA43"),
                    Name = "Меридиан печени (F)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("3330A27A-33A8-40DF-B97D-1D6A4BFEB96D"),
                    Name = "Меридиан толстой кишки (GI)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("240C9B43-5C44-41EA-88E7-23C048508923"),
                    Name = "Меридиан перикарда (МС)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("121BA782-7742-486E-9CE2-255822591125"),
                    Name = "Меридиан почек (R)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("1C85DF87-3C0E-411F-928C-4E8E857BBD19"),
                    Name = "Меридиан мочевого пузыря (V)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("1F01308A-4492-45C0-8203-6936BFF27391"),
                    Name = "Меридиан желудка (Е)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("DC418F5C-D37D-45F4-AFD6-7BEFBB2996F0"),
                    Name = "Меридиан легких (P)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("B7E03FA9-2922-4A8E-A2BA-DA436ABC93A2"),
                    Name = "Меридиан желчного пузыря (VB)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("898A81D7-13EE-4502-84C6-DB033684F71B"),
                    Name = "Меридиан селезенки - поджелудочной железы (КР)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("605A19BC-0034-4372-8892-E66C006D4D09"),
                    Name = "Меридиан тонкой кишки (IG)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("3E4FEF48-B775-4BE7-AA83-EDE50AFB665D"),
                    Name = "Меридиан трех обогревателей (TR)"
                });

                meridianList.Add(new Meridian()
                {
                    Id = new Guid("FDDAD353-CD42-475C-9C92-EE162254E386"),
                    Name = "Меридиан сердца (С)"
                });
            }

            // Holds twelve entries for code 1 or 2 and none for any other value.
            return meridianList;
        }
    }
}
