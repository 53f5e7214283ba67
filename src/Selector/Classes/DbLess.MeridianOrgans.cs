/*
 * Returns the organ ids paired with one meridian id, using a fixed table written into the code;
 * nothing is read from outside at run time. A single method compares the given Guid with each of
 * twenty-four literal keys in turn. For the key that matches, it appends that key's organ ids to a
 * list in the order they are written. The list is then copied to a new array and returned, so an
 * id with no matching key gives an empty array, never null. No state is kept between calls,
 * nothing has to be called first, and every call rebuilds its result from the literals.
 */
using System;
using System.Collections.Generic;

namespace Selector.Classes {
    internal static partial class DbLess {
        /// <summary>
        /// The keys are tested by separate if statements, not an if/else chain, so every key
        /// literal is parsed and compared on every call, even after a match. Because the
        /// twenty-four keys all differ, at most one block runs. Within a block the same organ id
        /// can be added more than once, and the repeats stay in the result, so callers get a
        /// sequence that keeps order and multiplicity, not a set. Several pairs of keys hold
        /// exactly the same organ ids in a different order; each such pair is noted at its keys.
        /// </summary>
        public static Guid[] LoadMeridianOrganList(Guid meridianId) {
            // Starts empty and stays empty when no key matches, which is how Guid.Empty or any
            // unknown id ends up as a zero-length array. The list grows as entries are added; the
            // two largest blocks add sixty-seven each.
            List<Guid> organIds = new List<Guid>();
            // First key: 19 entries, 15 distinct ids. Each literal is parsed by the Guid string
            // constructor only when that line runs. This comparison and every later key comparison
            // run on every call, so a malformed key literal would throw FormatException for every
            // caller, while a malformed organ literal throws only when its own block runs. Guid
            // equality compares the full 128-bit value, so letter case in the hex text does not
            // affect matching. This block holds the same ids, with the same repeat counts, as the
            // 605A19BC block, in a different order.
            if (meridianId == new Guid("695D5536-EA26-4AED-BADB-09069F31E749")) {
                organIds.Add(new Guid("C9193366-BF33-4B67-9ECA-D8AA61BE6120"));
                organIds.Add(new Guid("84E1BE5A-A15C-4609-954D-8B3027AB2662"));
                organIds.Add(new Guid("C1F985F8-D514-400E-AB68-FB45C4C8E9CC"));
                // The id added here recurs as the seventeenth entry, so it appears twice in this
                // result.
                organIds.Add(new Guid("36249224-584E-4E11-9D75-D26D82997DF9"));
                organIds.Add(new Guid("30A92FA6-03DB-4DE0-9F31-502A8E90431E"));
                organIds.Add(new Guid("E2F0CA83-EAFE-4810-BE63-05C0F15394B5"));
                organIds.Add(new Guid("61104F6D-E661-41C5-B616-C35CD2C3D9CC"));
                organIds.Add(new Guid("33119A06-254F-4CE7-95BC-B4EA5AD485FD"));
                organIds.Add(new Guid("1F8E0FA0-3E75-42AB-AEE6-76689D315C20"));
                organIds.Add(new Guid("67A06680-1E5D-4014-B4BF-7F90313CE540"));
                // Repeats the id added two lines above, so it sits at indexes 8 and 10 of the
                // result; the next line does the same for the id at index 9, which reappears at
                // index 11.
                organIds.Add(new Guid("1F8E0FA0-3E75-42AB-AEE6-76689D315C20"));
                organIds.Add(new Guid("67A06680-1E5D-4014-B4BF-7F90313CE540"));
                organIds.Add(new Guid("E5D9ABC6-F7D9-4B6D-8A45-0DEBE697837F"));
                organIds.Add(new Guid("722E69DD-5EDE-42AD-BA5B-F31EF1705F55"));
                // This id recurs as the eighteenth entry, three lines below, and is returned twice
                // as well.
                organIds.Add(new Guid("45321B6A-2763-4D74-8319-5EC3465C5912"));
                organIds.Add(new Guid("2887663A-242B-4FE4-AD74-910133697D2A"));
                organIds.Add(new Guid("36249224-584E-4E11-9D75-D26D82997DF9"));
                organIds.Add(new Guid("45321B6A-2763-4D74-8319-5EC3465C5912"));
                organIds.Add(new Guid("9480586A-0B18-47C3-9E60-2D5B0273AA85"));
            }

            // 9 entries, all different. The FDDAD353 block holds exactly these nine ids in another
            // order. A caller that compares the two results element by element will see them
            // differ, while a caller that compares them as sets will see them match.
            if (meridianId == new Guid("CAA869F5-5BD3-40D2-ABC3-0958471C6B77")) {
                organIds.Add(new Guid("C1F985F8-D514-400E-AB68-FB45C4C8E9CC"));
                organIds.Add(new Guid("664207B2-798C-4485-BAE2-A226B43958AA"));
                organIds.Add(new Guid("8C46E41D-5B43-475A-B4F9-1AA7633DF867"));
                organIds.Add(new Guid("84E1BE5A-A15C-4609-954D-8B3027AB2662"));
                organIds.Add(new Guid("1F71879C-DCCD-4AE6-8E59-8F4EC5A92E1F"));
                organIds.Add(new Guid("007AB038-4806-4A32-8BB0-C6E72DD5A9E8"));
                organIds.Add(new Guid("A3DA0B0C-8B84-4EDF-82C7-12B8139215AB"));
                organIds.Add(new Guid("0FE79AA0-9117-4C9B-86F0-DA64319CA2A7"));
                organIds.Add(new Guid("CC0E8420-5FA5-4E5F-9E8C-98277B132480"));
            }

            // 14 entries, 13 distinct: the id added as the fifth entry is added again as the
            // eighth, so it occurs twice in the returned array. An edit that changes one copy and
            // not the other leaves the two copies different.
            if (meridianId == new Guid("E156C7E5-66BA-43A1-BD0C-0E2841CFBA43")) {
                organIds.Add(new Guid("180556C2-58ED-4544-8D00-CC86C3BC3D1C"));
                organIds.Add(new Guid("F36C13B9-5097-4701-A456-6D1CEEAC50FC"));
                organIds.Add(new Guid("7D466C42-FDDC-4C14-A5BF-09BC4EDBA83B"));
                organIds.Add(new Guid("1929784D-BFEF-4FD1-BFCA-313C61639228"));
                organIds.Add(new Guid("E5D9ABC6-F7D9-4B6D-8A45-0DEBE697837F"));
                organIds.Add(new Guid("DE98743E-B29B-434B-9BEB-5DF8D1C2DCC5"));
                organIds.Add(new Guid("AABBE64E-4190-4581-86C8-74C1CE0212AC"));
                organIds.Add(new Guid("E5D9ABC6-F7D9-4B6D-8A45-0DEBE697837F"));
                organIds.Add(new Guid("F5268017-C1E1-4703-9AA2-05091FC49BA0"));
                organIds.Add(new Guid("D26FFA29-0490-4F97-8884-4BFC6A2C9A07"));
                organIds.Add(new Guid("1DE5A340-90A7-4A28-AF33-52176EBC493D"));
                organIds.Add(new Guid("B6092DE8-F1BB-47C8-9E4D-3204D89B1C45"));
                organIds.Add(new Guid("838DB9C1-0B9E-447C-BDB2-D27E79C6C4F1"));
                organIds.Add(new Guid("AEF5895E-085E-4FE9-A1B3-382B00A08198"));
            }

            // 11 entries with no repeats. The DC418F5C block holds the same eleven ids in a
            // different order, so a change meant for both lists has to be made in both blocks,
            // since neither is derived from the other.
            if (meridianId == new Guid("57EB5163-1B3F-4FA7-AED3-181B98600E4F")) {
                organIds.Add(new Guid("A506CDF1-CA57-446B-B297-6FAF95B833D6"));
                organIds.Add(new Guid("42222EA8-E3EE-464B-A779-C31AE17B0D61"));
                organIds.Add(new Guid("880F02F0-2143-4972-9592-6CEC2C49F1E7"));
                organIds.Add(new Guid("B78599F9-4B1F-4E41-8D67-235F18A46179"));
                organIds.Add(new Guid("44AF6EEB-A3E3-4F4E-93FF-EC20592B345A"));
                organIds.Add(new Guid("F1ADC4A0-6D2F-4904-A04F-2CAF5F853C87"));
                organIds.Add(new Guid("61104F6D-E661-41C5-B616-C35CD2C3D9CC"));
                organIds.Add(new Guid("7565EE4E-9FC9-47A8-85DF-4DAF1CD828AC"));
                organIds.Add(new Guid("7B9A59EB-7909-4F6B-AE62-12513AEAC458"));
                organIds.Add(new Guid("F6D9C36F-03C4-4D3F-95C7-50525921DD7A"));
                organIds.Add(new Guid("1352E14D-50E1-4377-8487-96F463AC6A4D"));
            }

            // 20 entries, 18 distinct. The ninth and thirteenth entries are the same id, and so
            // are the fourteenth and sixteenth. The 74AE54D1 block holds the same twenty entries,
            // including both repeats, in another order. As with every block, the entries reach the
            // caller in exactly the written order.
            if (meridianId == new Guid("3330A27A-33A8-40DF-B97D-1D6A4BFEB96D")) {
                organIds.Add(new Guid("84E1BE5A-A15C-4609-954D-8B3027AB2662"));
                organIds.Add(new Guid("E8794377-653A-4B94-84FC-3B4965574BF1"));
                organIds.Add(new Guid("4285C195-9E7A-4804-9131-80634F06D256"));
                organIds.Add(new Guid("D4073D2F-AF29-458F-9157-81955A6E3954"));
                organIds.Add(new Guid("36249224-584E-4E11-9D75-D26D82997DF9"));
                organIds.Add(new Guid("C369FE0D-B34F-4B1D-B659-D26F1A5AAA22"));
                organIds.Add(new Guid("FD1F58F6-72A3-42EE-856B-4FF3CAAA82A2"));
                organIds.Add(new Guid("6BD92A58-E771-4C71-BEA6-5A827D5BB496"));
                // Same id as the thirteenth entry of this block, which is four lines below.
                organIds.Add(new Guid("61104F6D-E661-41C5-B616-C35CD2C3D9CC"));
                organIds.Add(new Guid("F6D9C36F-03C4-4D3F-95C7-50525921DD7A"));
                organIds.Add(new Guid("DECB16A0-4721-420D-910A-A1D21ED28723"));
                organIds.Add(new Guid("1BE77A6E-EBA6-4EE4-B808-374A6FB93BFC"));
                organIds.Add(new Guid("61104F6D-E661-41C5-B616-C35CD2C3D9CC"));
                // This id is added again two lines below, so the result holds it at indexes 13 and
                // 15.
                organIds.Add(new Guid("C932B353-02E1-43F6-AEF3-6A4FF797BFD9"));
                organIds.Add(new Guid("7565EE4E-9FC9-47A8-85DF-4DAF1CD828AC"));
                organIds.Add(new Guid("C932B353-02E1-43F6-AEF3-6A4FF797BFD9"));
                organIds.Add(new Guid("45321B6A-2763-4D74-8319-5EC3465C5912"));
                organIds.Add(new Guid("196B9FDD-E81C-4588-8988-8D31EDA1FDF8"));
                organIds.Add(new Guid("42541765-4880-495B-A229-51CE8663B0FF"));
                organIds.Add(new Guid("1F45F573-F7F8-4ED1-9E8C-D586104D3031"));
            }

            // 9 entries, but the first two lines add the same id, so only 8 distinct ids result
            // and index 0 and index 1 are equal. The F8672997 block holds the same nine entries in
            // another order; there the repeated id is the third and ninth entry.
            if (meridianId == new Guid("240C9B43-5C44-41EA-88E7-23C048508923")) {
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
                organIds.Add(new Guid("0FE79AA0-9117-4C9B-86F0-DA64319CA2A7"));
                organIds.Add(new Guid("42222EA8-E3EE-464B-A779-C31AE17B0D61"));
                organIds.Add(new Guid("2947965E-26FA-4E94-B9CB-2F944075D96B"));
                organIds.Add(new Guid("8C46E41D-5B43-475A-B4F9-1AA7633DF867"));
                organIds.Add(new Guid("03BFF31B-4B44-4CF1-BB38-0BB2F1F97DBE"));
                organIds.Add(new Guid("2FDFA626-73E8-4A43-825B-C8BB1329A3D9"));
                organIds.Add(new Guid("664207B2-798C-4485-BAE2-A226B43958AA"));
            }

            // 27 entries, 24 distinct. The fourth and fifth entries are the same id. So are the
            // eighteenth and nineteenth, and the first and twenty-fifth. Code that counts entries
            // gets 27 for this key, and code that counts distinct ids gets 24.
            if (meridianId == new Guid("121BA782-7742-486E-9CE2-255822591125")) {
                organIds.Add(new Guid("880F02F0-2143-4972-9592-6CEC2C49F1E7"));
                organIds.Add(new Guid("4285C195-9E7A-4804-9131-80634F06D256"));
                organIds.Add(new Guid("1352E14D-50E1-4377-8487-96F463AC6A4D"));
                // Added twice in succession, here and on the next line, so indexes 3 and 4 of the
                // result are equal.
                organIds.Add(new Guid("F822C183-45FE-430E-87A4-5A0B71236184"));
                organIds.Add(new Guid("F822C183-45FE-430E-87A4-5A0B71236184"));
                organIds.Add(new Guid("180556C2-58ED-4544-8D00-CC86C3BC3D1C"));
                organIds.Add(new Guid("F36F8B71-A9A7-481F-B8B7-570DA5C38B95"));
                organIds.Add(new Guid("AEF5895E-085E-4FE9-A1B3-382B00A08198"));
                organIds.Add(new Guid("7565EE4E-9FC9-47A8-85DF-4DAF1CD828AC"));
                organIds.Add(new Guid("F2D45EDE-E1CC-46B8-BC81-18839AB3F2A5"));
                organIds.Add(new Guid("DEBB1B1F-880D-4F4B-83DD-2731955A9377"));
                organIds.Add(new Guid("57494353-E04D-42CF-BB5F-56949328BC4F"));
                organIds.Add(new Guid("B6092DE8-F1BB-47C8-9E4D-3204D89B1C45"));
                organIds.Add(new Guid("6921D909-D466-414D-BE8A-B4A5559ED841"));
                organIds.Add(new Guid("45321B6A-2763-4D74-8319-5EC3465C5912"));
                organIds.Add(new Guid("A51A378A-0320-415E-A725-820F6B3DD45B"));
                organIds.Add(new Guid("44E463AB-DEDF-476E-9C6F-939210E12F18"));
                // Also added twice in succession, giving equal values at indexes 17 and 18.
                organIds.Add(new Guid("1DE5A340-90A7-4A28-AF33-52176EBC493D"));
                organIds.Add(new Guid("1DE5A340-90A7-4A28-AF33-52176EBC493D"));
                organIds.Add(new Guid("27D4DB83-A5FA-43B3-898C-65DE9822A876"));
                organIds.Add(new Guid("2887663A-242B-4FE4-AD74-910133697D2A"));
                organIds.Add(new Guid("33A6BA2D-C0D8-4586-B0EF-1EC404BD3ED7"));
                organIds.Add(new Guid("1698647A-C89F-4F3E-B4D5-C38CEA8DED42"));
                organIds.Add(new Guid("61104F6D-E661-41C5-B616-C35CD2C3D9CC"));
                // Repeats the first entry of this block, so that id sits at both index 0 and index
                // 24.
                organIds.Add(new Guid("880F02F0-2143-4972-9592-6CEC2C49F1E7"));
                organIds.Add(new Guid("67A06680-1E5D-4014-B4BF-7F90313CE540"));
                organIds.Add(new Guid("25D9BFFC-080D-4891-9A80-3D1DB06286FB"));
            }

            // 14 entries, 12 distinct. The second and ninth entries are the same id, and so are
            // the fourth and fourteenth, which is the last. Its list differs from the E156C7E5
            // block's list even though both have fourteen entries.
            if (meridianId == new Guid("499A7D85-E731-4485-9106-3B0D4B3E2C74")) {
                organIds.Add(new Guid("7D466C42-FDDC-4C14-A5BF-09BC4EDBA83B"));
                // Reappears as the ninth entry of this block.
                organIds.Add(new Guid("EE119B10-FD1D-4087-A218-E0AE30BB0246"));
                organIds.Add(new Guid("29D96997-CCE3-4988-B05C-8944573D03E1"));
                // Reappears as the final entry of this block, so the array begins and ends its run
                // of this id eleven places apart.
                organIds.Add(new Guid("E5D9ABC6-F7D9-4B6D-8A45-0DEBE697837F"));
                organIds.Add(new Guid("1DE5A340-90A7-4A28-AF33-52176EBC493D"));
                organIds.Add(new Guid("AABBE64E-4190-4581-86C8-74C1CE0212AC"));
                organIds.Add(new Guid("1C632F15-2404-4BC1-AAF4-F46B3C17CFB4"));
                organIds.Add(new Guid("B6092DE8-F1BB-47C8-9E4D-3204D89B1C45"));
                organIds.Add(new Guid("EE119B10-FD1D-4087-A218-E0AE30BB0246"));
                organIds.Add(new Guid("838DB9C1-0B9E-447C-BDB2-D27E79C6C4F1"));
                organIds.Add(new Guid("F5268017-C1E1-4703-9AA2-05091FC49BA0"));
                organIds.Add(new Guid("59EC4AEA-88EF-4D1D-9941-E181C483635B"));
                organIds.Add(new Guid("D3E6EC54-0749-4671-8895-15F7A82DF7D6"));
                organIds.Add(new Guid("E5D9ABC6-F7D9-4B6D-8A45-0DEBE697837F"));
            }

            // 20 entries that match the 3330A27A block exactly as a multiset, repeats included:
            // two ids each appear twice, here as the ninth and eighteenth entries and as the
            // fourth and nineteenth. Only the order differs, which matters to any caller that
            // relies on position.
            if (meridianId == new Guid("74AE54D1-07C1-4910-B66B-43842B779AD0")) {
                organIds.Add(new Guid("1BE77A6E-EBA6-4EE4-B808-374A6FB93BFC"));
                organIds.Add(new Guid("C369FE0D-B34F-4B1D-B659-D26F1A5AAA22"));
                organIds.Add(new Guid("36249224-584E-4E11-9D75-D26D82997DF9"));
                organIds.Add(new Guid("C932B353-02E1-43F6-AEF3-6A4FF797BFD9"));
                organIds.Add(new Guid("196B9FDD-E81C-4588-8988-8D31EDA1FDF8"));
                organIds.Add(new Guid("D4073D2F-AF29-458F-9157-81955A6E3954"));
                organIds.Add(new Guid("7565EE4E-9FC9-47A8-85DF-4DAF1CD828AC"));
                organIds.Add(new Guid("DECB16A0-4721-420D-910A-A1D21ED28723"));
                // Added again as the eighteenth entry, nine lines below.
                organIds.Add(new Guid("61104F6D-E661-41C5-B616-C35CD2C3D9CC"));
                organIds.Add(new Guid("1F45F573-F7F8-4ED1-9E8C-D586104D3031"));
                organIds.Add(new Guid("F6D9C36F-03C4-4D3F-95C7-50525921DD7A"));
                organIds.Add(new Guid("42541765-4880-495B-A229-51CE8663B0FF"));
                organIds.Add(new Guid("FD1F58F6-72A3-42EE-856B-4FF3CAAA82A2"));
                organIds.Add(new Guid("6BD92A58-E771-4C71-BEA6-5A827D5BB496"));
                organIds.Add(new Guid("E8794377-653A-4B94-84FC-3B4965574BF1"));
                organIds.Add(new Guid("84E1BE5A-A15C-4609-954D-8B3027AB2662"));
                organIds.Add(new Guid("45321B6A-2763-4D74-8319-5EC3465C5912"));
                organIds.Add(new Guid("61104F6D-E661-41C5-B616-C35CD2C3D9CC"));
                organIds.Add(new Guid("C932B353-02E1-43F6-AEF3-6A4FF797BFD9"));
                organIds.Add(new Guid("4285C195-9E7A-4804-9131-80634F06D256"));
            }

            // 67 entries, tied with the 06D0F71D block for the longest list. Many ids recur here.
            // The id added as the tenth entry is added four times in all, and so is the one added
            // as the fifteenth. All repeats are kept in the result.
            if (meridianId == new Guid("1C85DF87-3C0E-411F-928C-4E8E857BBD19")) {
                organIds.Add(new Guid("1698647A-C89F-4F3E-B4D5-C38CEA8DED42"));
                organIds.Add(new Guid("27675B3E-DF74-46F5-AEB5-6F9EDF12A5BF"));
                organIds.Add(new Guid("70FE8180-A6CB-45E4-82F8-8F4E1EF08F4E"));
                organIds.Add(new Guid("03BFF31B-4B44-4CF1-BB38-0BB2F1F97DBE"));
                organIds.Add(new Guid("B6092DE8-F1BB-47C8-9E4D-3204D89B1C45"));
                organIds.Add(new Guid("E5D9ABC6-F7D9-4B6D-8A45-0DEBE697837F"));
                organIds.Add(new Guid("7D466C42-FDDC-4C14-A5BF-09BC4EDBA83B"));
                organIds.Add(new Guid("45321B6A-2763-4D74-8319-5EC3465C5912"));
                organIds.Add(new Guid("2887663A-242B-4FE4-AD74-910133697D2A"));
                // Recurs three more times in this block, as the twenty-sixth, forty-ninth and
                // fifty-seventh entries.
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
                organIds.Add(new Guid("45321B6A-2763-4D74-8319-5EC3465C5912"));
                organIds.Add(new Guid("E2FBEA6A-1597-45EA-BAE2-3CE436F31066"));
                organIds.Add(new Guid("EDB33DD8-7A69-40BB-8297-9067F50F6A50"));
                organIds.Add(new Guid("0FE79AA0-9117-4C9B-86F0-DA64319CA2A7"));
                // Recurs three more times, as the eighteenth, twenty-second and thirty-eighth
                // entries, so this key's result holds it four times.
                organIds.Add(new Guid("AEF5895E-085E-4FE9-A1B3-382B00A08198"));
                organIds.Add(new Guid("5EB334F9-91FF-4345-883A-88E348DF67FC"));
                organIds.Add(new Guid("C932B353-02E1-43F6-AEF3-6A4FF797BFD9"));
                organIds.Add(new Guid("AEF5895E-085E-4FE9-A1B3-382B00A08198"));
                organIds.Add(new Guid("F822C183-45FE-430E-87A4-5A0B71236184"));
                organIds.Add(new Guid("B6092DE8-F1BB-47C8-9E4D-3204D89B1C45"));
                organIds.Add(new Guid("61104F6D-E661-41C5-B616-C35CD2C3D9CC"));
                organIds.Add(new Guid("AEF5895E-085E-4FE9-A1B3-382B00A08198"));
                // Also added as the thirty-fifth and forty-sixth entries, three times in all.
                organIds.Add(new Guid("196B9FDD-E81C-4588-8988-8D31EDA1FDF8"));
                organIds.Add(new Guid("2FDFA626-73E8-4A43-825B-C8BB1329A3D9"));
                organIds.Add(new Guid("664207B2-798C-4485-BAE2-A226B43958AA"));
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
                organIds.Add(new Guid("03BFF31B-4B44-4CF1-BB38-0BB2F1F97DBE"));
                organIds.Add(new Guid("52DA771B-B662-4E67-949D-108298D5DBB3"));
                organIds.Add(new Guid("AA31FCBA-D6EC-44F7-AF74-226E13A8B951"));
                organIds.Add(new Guid("70FE8180-A6CB-45E4-82F8-8F4E1EF08F4E"));
                organIds.Add(new Guid("1929784D-BFEF-4FD1-BFCA-313C61639228"));
                organIds.Add(new Guid("DECB16A0-4721-420D-910A-A1D21ED28723"));
                organIds.Add(new Guid("1698647A-C89F-4F3E-B4D5-C38CEA8DED42"));
                organIds.Add(new Guid("1B701EB2-DA5D-40D5-8DB0-9F3B106828F1"));
                organIds.Add(new Guid("196B9FDD-E81C-4588-8988-8D31EDA1FDF8"));
                organIds.Add(new Guid("5EB334F9-91FF-4345-883A-88E348DF67FC"));
                organIds.Add(new Guid("74242490-F697-47EF-A5D6-9F1776FBE1E7"));
                organIds.Add(new Guid("AEF5895E-085E-4FE9-A1B3-382B00A08198"));
                organIds.Add(new Guid("7565EE4E-9FC9-47A8-85DF-4DAF1CD828AC"));
                organIds.Add(new Guid("F6D9C36F-03C4-4D3F-95C7-50525921DD7A"));
                organIds.Add(new Guid("E5D9ABC6-F7D9-4B6D-8A45-0DEBE697837F"));
                organIds.Add(new Guid("F2D45EDE-E1CC-46B8-BC81-18839AB3F2A5"));
                organIds.Add(new Guid("49D0A361-E255-490C-96F7-8CA59D3BC6FB"));
                organIds.Add(new Guid("838DB9C1-0B9E-447C-BDB2-D27E79C6C4F1"));
                organIds.Add(new Guid("F36F8B71-A9A7-481F-B8B7-570DA5C38B95"));
                organIds.Add(new Guid("196B9FDD-E81C-4588-8988-8D31EDA1FDF8"));
                // Added here as the forty-seventh entry and again as the fifty-fourth and
                // sixty-fourth.
                organIds.Add(new Guid("1DE5A340-90A7-4A28-AF33-52176EBC493D"));
                organIds.Add(new Guid("1929784D-BFEF-4FD1-BFCA-313C61639228"));
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
                organIds.Add(new Guid("539DD7CA-673F-431F-82E3-AA9595A89FF3"));
                organIds.Add(new Guid("F822C183-45FE-430E-87A4-5A0B71236184"));
                organIds.Add(new Guid("2D57C7DA-4D18-4567-89CC-6396826BCBF2"));
                organIds.Add(new Guid("A51A378A-0320-415E-A725-820F6B3DD45B"));
                organIds.Add(new Guid("1DE5A340-90A7-4A28-AF33-52176EBC493D"));
                organIds.Add(new Guid("F36C13B9-5097-4701-A456-6D1CEEAC50FC"));
                organIds.Add(new Guid("DE98743E-B29B-434B-9BEB-5DF8D1C2DCC5"));
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
                organIds.Add(new Guid("9FFAFE8D-97AE-4738-BA99-598AE765B723"));
                organIds.Add(new Guid("D26FFA29-0490-4F97-8884-4BFC6A2C9A07"));
                organIds.Add(new Guid("9480586A-0B18-47C3-9E60-2D5B0273AA85"));
                organIds.Add(new Guid("42222EA8-E3EE-464B-A779-C31AE17B0D61"));
                organIds.Add(new Guid("2FDFA626-73E8-4A43-825B-C8BB1329A3D9"));
                organIds.Add(new Guid("42222EA8-E3EE-464B-A779-C31AE17B0D61"));
                organIds.Add(new Guid("1DE5A340-90A7-4A28-AF33-52176EBC493D"));
                organIds.Add(new Guid("2FDFA626-73E8-4A43-825B-C8BB1329A3D9"));
                organIds.Add(new Guid("03BFF31B-4B44-4CF1-BB38-0BB2F1F97DBE"));
                organIds.Add(new Guid("DECB16A0-4721-420D-910A-A1D21ED28723"));
            }

            // 21 entries, 19 distinct. The tenth and seventeenth entries are the same id, and so
            // are the eighteenth and twentieth. The 898A81D7 block holds the same twenty-one
            // entries, with the same two repeats, in another order.
            if (meridianId == new Guid("118C4925-A7E8-4CCC-8C51-51CE1F168621")) {
                organIds.Add(new Guid("05B693DC-9AA6-474D-87A1-58A58A0720CB"));
                organIds.Add(new Guid("CDB68FD0-8093-495F-81AB-8CBDECD9ECE0"));
                organIds.Add(new Guid("2DD80BBE-B374-4CA2-BBC6-27F9971AD69C"));
                organIds.Add(new Guid("C932B353-02E1-43F6-AEF3-6A4FF797BFD9"));
                organIds.Add(new Guid("4285C195-9E7A-4804-9131-80634F06D256"));
                organIds.Add(new Guid("1DE5A340-90A7-4A28-AF33-52176EBC493D"));
                organIds.Add(new Guid("1444F047-8FDB-40EB-87BF-EB4BBED83E6C"));
                organIds.Add(new Guid("6921D909-D466-414D-BE8A-B4A5559ED841"));
                organIds.Add(new Guid("61104F6D-E661-41C5-B616-C35CD2C3D9CC"));
                // Added again as the seventeenth entry of this block.
                organIds.Add(new Guid("C369FE0D-B34F-4B1D-B659-D26F1A5AAA22"));
                organIds.Add(new Guid("1BE77A6E-EBA6-4EE4-B808-374A6FB93BFC"));
                organIds.Add(new Guid("45321B6A-2763-4D74-8319-5EC3465C5912"));
                organIds.Add(new Guid("C7783E48-8CD3-4BFA-94F3-AB6F65E9D15C"));
                organIds.Add(new Guid("BFBE96FD-203C-4C43-A5CC-1D1076415791"));
                organIds.Add(new Guid("7D5287E5-8648-4120-B09F-4C754559F7ED"));
                organIds.Add(new Guid("70FE8180-A6CB-45E4-82F8-8F4E1EF08F4E"));
                organIds.Add(new Guid("C369FE0D-B34F-4B1D-B659-D26F1A5AAA22"));
                // Repeated two lines below, so indexes 17 and 19 of the result are equal.
                organIds.Add(new Guid("B6092DE8-F1BB-47C8-9E4D-3204D89B1C45"));
                organIds.Add(new Guid("B1F810BB-1E9F-415B-9B99-A35B19E383E3"));
                organIds.Add(new Guid("B6092DE8-F1BB-47C8-9E4D-3204D89B1C45"));
                organIds.Add(new Guid("7565EE4E-9FC9-47A8-85DF-4DAF1CD828AC"));
            }

            // 27 entries, 24 distinct. The first and twenty-first entries are the same id, as are
            // the eighth and twelfth, and the thirteenth and fifteenth. It has as many entries as
            // the 121BA782 block, but the two lists hold different ids.
            if (meridianId == new Guid("79B41170-9DB8-4ACB-A32A-65D84985D33D")) {
                // Recurs as the twenty-first entry, so this id is returned at index 0 and index
                // 20.
                organIds.Add(new Guid("F822C183-45FE-430E-87A4-5A0B71236184"));
                organIds.Add(new Guid("1698647A-C89F-4F3E-B4D5-C38CEA8DED42"));
                organIds.Add(new Guid("7565EE4E-9FC9-47A8-85DF-4DAF1CD828AC"));
                organIds.Add(new Guid("33A6BA2D-C0D8-4586-B0EF-1EC404BD3ED7"));
                organIds.Add(new Guid("57494353-E04D-42CF-BB5F-56949328BC4F"));
                organIds.Add(new Guid("B6092DE8-F1BB-47C8-9E4D-3204D89B1C45"));
                organIds.Add(new Guid("44E463AB-DEDF-476E-9C6F-939210E12F18"));
                organIds.Add(new Guid("880F02F0-2143-4972-9592-6CEC2C49F1E7"));
                organIds.Add(new Guid("329409A8-887D-45C4-9DDA-43F7C7A9BA7C"));
                organIds.Add(new Guid("67A06680-1E5D-4014-B4BF-7F90313CE540"));
                organIds.Add(new Guid("DEBB1B1F-880D-4F4B-83DD-2731955A9377"));
                organIds.Add(new Guid("880F02F0-2143-4972-9592-6CEC2C49F1E7"));
                // Repeated two lines below, giving equal values at indexes 12 and 14.
                organIds.Add(new Guid("1BF6B091-F586-46EB-8822-1C462FBAF8D2"));
                organIds.Add(new Guid("6921D909-D466-414D-BE8A-B4A5559ED841"));
                organIds.Add(new Guid("1BF6B091-F586-46EB-8822-1C462FBAF8D2"));
                organIds.Add(new Guid("2887663A-242B-4FE4-AD74-910133697D2A"));
                organIds.Add(new Guid("59EC4AEA-88EF-4D1D-9941-E181C483635B"));
                organIds.Add(new Guid("4285C195-9E7A-4804-9131-80634F06D256"));
                organIds.Add(new Guid("61104F6D-E661-41C5-B616-C35CD2C3D9CC"));
                organIds.Add(new Guid("27D4DB83-A5FA-43B3-898C-65DE9822A876"));
                organIds.Add(new Guid("F822C183-45FE-430E-87A4-5A0B71236184"));
                organIds.Add(new Guid("1352E14D-50E1-4377-8487-96F463AC6A4D"));
                organIds.Add(new Guid("EE119B10-FD1D-4087-A218-E0AE30BB0246"));
                organIds.Add(new Guid("29D96997-CCE3-4988-B05C-8944573D03E1"));
                organIds.Add(new Guid("45321B6A-2763-4D74-8319-5EC3465C5912"));
                organIds.Add(new Guid("18B3A76B-4DA4-465E-9F3D-05350C17E90F"));
                organIds.Add(new Guid("F36F8B71-A9A7-481F-B8B7-570DA5C38B95"));
            }

            // 45 entries. The 1F01308A and E98C46E8 blocks have the same length, but their ids
            // differ: each holds ids the other lacks. Several ids repeat here, most often the one
            // added as the third entry.
            if (meridianId == new Guid("1F01308A-4492-45C0-8203-6936BFF27391")) {
                organIds.Add(new Guid("F822C183-45FE-430E-87A4-5A0B71236184"));
                organIds.Add(new Guid("44E463AB-DEDF-476E-9C6F-939210E12F18"));
                // This id is added three times in this block: here as the third entry, then as the
                // nineteenth and twenty-eighth.
                organIds.Add(new Guid("C369FE0D-B34F-4B1D-B659-D26F1A5AAA22"));
                organIds.Add(new Guid("4285C195-9E7A-4804-9131-80634F06D256"));
                organIds.Add(new Guid("1DE5A340-90A7-4A28-AF33-52176EBC493D"));
                organIds.Add(new Guid("7B9A59EB-7909-4F6B-AE62-12513AEAC458"));
                organIds.Add(new Guid("7565EE4E-9FC9-47A8-85DF-4DAF1CD828AC"));
                organIds.Add(new Guid("C932B353-02E1-43F6-AEF3-6A4FF797BFD9"));
                organIds.Add(new Guid("E2F0CA83-EAFE-4810-BE63-05C0F15394B5"));
                organIds.Add(new Guid("61104F6D-E661-41C5-B616-C35CD2C3D9CC"));
                // Added again as the sixteenth entry. The id on the next line is likewise repeated
                // as the seventeenth.
                organIds.Add(new Guid("1BE77A6E-EBA6-4EE4-B808-374A6FB93BFC"));
                organIds.Add(new Guid("45321B6A-2763-4D74-8319-5EC3465C5912"));
                organIds.Add(new Guid("B6092DE8-F1BB-47C8-9E4D-3204D89B1C45"));
                organIds.Add(new Guid("C4890D68-1562-4517-A5F8-AAFED488A88A"));
                organIds.Add(new Guid("880F02F0-2143-4972-9592-6CEC2C49F1E7"));
                organIds.Add(new Guid("1BE77A6E-EBA6-4EE4-B808-374A6FB93BFC"));
                organIds.Add(new Guid("45321B6A-2763-4D74-8319-5EC3465C5912"));
                organIds.Add(new Guid("AFE774A0-DDCB-4DF4-8DE9-7B7068FBA99A"));
                organIds.Add(new Guid("C369FE0D-B34F-4B1D-B659-D26F1A5AAA22"));
                organIds.Add(new Guid("DB96A213-C1BF-4DE3-A89E-4E97451ABCE8"));
                organIds.Add(new Guid("8C46E41D-5B43-475A-B4F9-1AA7633DF867"));
                organIds.Add(new Guid("9480586A-0B18-47C3-9E60-2D5B0273AA85"));
                organIds.Add(new Guid("6921D909-D466-414D-BE8A-B4A5559ED841"));
                organIds.Add(new Guid("D8B57D39-1F1A-43AE-ABAE-B1C32771EB9F"));
                organIds.Add(new Guid("0DB519D7-21E2-4CB2-968E-08574D5E24A7"));
                organIds.Add(new Guid("AABBE64E-4190-4581-86C8-74C1CE0212AC"));
                organIds.Add(new Guid("D1FBDEA3-3E22-48E7-AD72-04F066756246"));
                organIds.Add(new Guid("C369FE0D-B34F-4B1D-B659-D26F1A5AAA22"));
                organIds.Add(new Guid("B6092DE8-F1BB-47C8-9E4D-3204D89B1C45"));
                organIds.Add(new Guid("DECB16A0-4721-420D-910A-A1D21ED28723"));
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
                organIds.Add(new Guid("264C513A-56BE-4BFD-9F47-6086E7DF2DDF"));
                organIds.Add(new Guid("E8794377-653A-4B94-84FC-3B4965574BF1"));
                organIds.Add(new Guid("4F344230-0EAC-4139-A639-247543FA858A"));
                organIds.Add(new Guid("B52DC496-D737-4436-9E0B-A173AC97435B"));
                organIds.Add(new Guid("6921D909-D466-414D-BE8A-B4A5559ED841"));
                organIds.Add(new Guid("CDB68FD0-8093-495F-81AB-8CBDECD9ECE0"));
                organIds.Add(new Guid("70FE8180-A6CB-45E4-82F8-8F4E1EF08F4E"));
                organIds.Add(new Guid("FB79C6AF-9B5C-4B9D-BF71-212A7683C1C0"));
                organIds.Add(new Guid("196B9FDD-E81C-4588-8988-8D31EDA1FDF8"));
                organIds.Add(new Guid("F1ADC4A0-6D2F-4904-A04F-2CAF5F853C87"));
                organIds.Add(new Guid("DEBB1B1F-880D-4F4B-83DD-2731955A9377"));
                organIds.Add(new Guid("AEF5895E-085E-4FE9-A1B3-382B00A08198"));
                organIds.Add(new Guid("F6D9C36F-03C4-4D3F-95C7-50525921DD7A"));
                organIds.Add(new Guid("F36F8B71-A9A7-481F-B8B7-570DA5C38B95"));
            }

            // 67 entries, tied with the 1C85DF87 block for the longest list. The id added as the
            // third entry is added five times in all, more than any other id in this block.
            // Another id is added four times, including twice in a row, further down.
            if (meridianId == new Guid("06D0F71D-316B-4D78-B7B8-79D597DB76BE")) {
                organIds.Add(new Guid("EDB33DD8-7A69-40BB-8297-9067F50F6A50"));
                organIds.Add(new Guid("D3E6EC54-0749-4671-8895-15F7A82DF7D6"));
                // Recurs as the sixth, twelfth, twenty-ninth and sixty-third entries, so this
                // key's result holds it five times.
                organIds.Add(new Guid("29D96997-CCE3-4988-B05C-8944573D03E1"));
                organIds.Add(new Guid("1BF6B091-F586-46EB-8822-1C462FBAF8D2"));
                organIds.Add(new Guid("196B9FDD-E81C-4588-8988-8D31EDA1FDF8"));
                organIds.Add(new Guid("29D96997-CCE3-4988-B05C-8944573D03E1"));
                organIds.Add(new Guid("03BFF31B-4B44-4CF1-BB38-0BB2F1F97DBE"));
                organIds.Add(new Guid("E5D9ABC6-F7D9-4B6D-8A45-0DEBE697837F"));
                organIds.Add(new Guid("DECB16A0-4721-420D-910A-A1D21ED28723"));
                organIds.Add(new Guid("2D57C7DA-4D18-4567-89CC-6396826BCBF2"));
                organIds.Add(new Guid("2FDFA626-73E8-4A43-825B-C8BB1329A3D9"));
                organIds.Add(new Guid("29D96997-CCE3-4988-B05C-8944573D03E1"));
                organIds.Add(new Guid("838DB9C1-0B9E-447C-BDB2-D27E79C6C4F1"));
                // Added twice in succession, here and on the next line, and twice more as the
                // twenty-seventh and sixty-sixth entries.
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
                organIds.Add(new Guid("E5D9ABC6-F7D9-4B6D-8A45-0DEBE697837F"));
                organIds.Add(new Guid("F36F8B71-A9A7-481F-B8B7-570DA5C38B95"));
                organIds.Add(new Guid("27675B3E-DF74-46F5-AEB5-6F9EDF12A5BF"));
                organIds.Add(new Guid("03BFF31B-4B44-4CF1-BB38-0BB2F1F97DBE"));
                organIds.Add(new Guid("196B9FDD-E81C-4588-8988-8D31EDA1FDF8"));
                organIds.Add(new Guid("0FE79AA0-9117-4C9B-86F0-DA64319CA2A7"));
                organIds.Add(new Guid("70FE8180-A6CB-45E4-82F8-8F4E1EF08F4E"));
                organIds.Add(new Guid("329409A8-887D-45C4-9DDA-43F7C7A9BA7C"));
                organIds.Add(new Guid("F822C183-45FE-430E-87A4-5A0B71236184"));
                organIds.Add(new Guid("196B9FDD-E81C-4588-8988-8D31EDA1FDF8"));
                organIds.Add(new Guid("EE119B10-FD1D-4087-A218-E0AE30BB0246"));
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
                organIds.Add(new Guid("42222EA8-E3EE-464B-A779-C31AE17B0D61"));
                organIds.Add(new Guid("29D96997-CCE3-4988-B05C-8944573D03E1"));
                organIds.Add(new Guid("EE119B10-FD1D-4087-A218-E0AE30BB0246"));
                organIds.Add(new Guid("7565EE4E-9FC9-47A8-85DF-4DAF1CD828AC"));
                organIds.Add(new Guid("2FDFA626-73E8-4A43-825B-C8BB1329A3D9"));
                organIds.Add(new Guid("9FFAFE8D-97AE-4738-BA99-598AE765B723"));
                organIds.Add(new Guid("1DE5A340-90A7-4A28-AF33-52176EBC493D"));
                organIds.Add(new Guid("45321B6A-2763-4D74-8319-5EC3465C5912"));
                organIds.Add(new Guid("61104F6D-E661-41C5-B616-C35CD2C3D9CC"));
                organIds.Add(new Guid("F822C183-45FE-430E-87A4-5A0B71236184"));
                organIds.Add(new Guid("2FDFA626-73E8-4A43-825B-C8BB1329A3D9"));
                organIds.Add(new Guid("539DD7CA-673F-431F-82E3-AA9595A89FF3"));
                organIds.Add(new Guid("1C632F15-2404-4BC1-AAF4-F46B3C17CFB4"));
                organIds.Add(new Guid("1B701EB2-DA5D-40D5-8DB0-9F3B106828F1"));
                organIds.Add(new Guid("C932B353-02E1-43F6-AEF3-6A4FF797BFD9"));
                organIds.Add(new Guid("59EC4AEA-88EF-4D1D-9941-E181C483635B"));
                organIds.Add(new Guid("F6D9C36F-03C4-4D3F-95C7-50525921DD7A"));
                organIds.Add(new Guid("B6092DE8-F1BB-47C8-9E4D-3204D89B1C45"));
                organIds.Add(new Guid("45321B6A-2763-4D74-8319-5EC3465C5912"));
                organIds.Add(new Guid("1698647A-C89F-4F3E-B4D5-C38CEA8DED42"));
                organIds.Add(new Guid("42222EA8-E3EE-464B-A779-C31AE17B0D61"));
                organIds.Add(new Guid("AA31FCBA-D6EC-44F7-AF74-226E13A8B951"));
                organIds.Add(new Guid("03BFF31B-4B44-4CF1-BB38-0BB2F1F97DBE"));
                organIds.Add(new Guid("5EB334F9-91FF-4345-883A-88E348DF67FC"));
                organIds.Add(new Guid("59EC4AEA-88EF-4D1D-9941-E181C483635B"));
                organIds.Add(new Guid("DECB16A0-4721-420D-910A-A1D21ED28723"));
                organIds.Add(new Guid("1BF6B091-F586-46EB-8822-1C462FBAF8D2"));
                organIds.Add(new Guid("B6092DE8-F1BB-47C8-9E4D-3204D89B1C45"));
                organIds.Add(new Guid("2887663A-242B-4FE4-AD74-910133697D2A"));
                organIds.Add(new Guid("70FE8180-A6CB-45E4-82F8-8F4E1EF08F4E"));
                organIds.Add(new Guid("1698647A-C89F-4F3E-B4D5-C38CEA8DED42"));
                organIds.Add(new Guid("7D466C42-FDDC-4C14-A5BF-09BC4EDBA83B"));
                organIds.Add(new Guid("52DA771B-B662-4E67-949D-108298D5DBB3"));
                organIds.Add(new Guid("9480586A-0B18-47C3-9E60-2D5B0273AA85"));
                organIds.Add(new Guid("E2FBEA6A-1597-45EA-BAE2-3CE436F31066"));
                organIds.Add(new Guid("29D96997-CCE3-4988-B05C-8944573D03E1"));
                organIds.Add(new Guid("664207B2-798C-4485-BAE2-A226B43958AA"));
                organIds.Add(new Guid("5EB334F9-91FF-4345-883A-88E348DF67FC"));
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
                organIds.Add(new Guid("49D0A361-E255-490C-96F7-8CA59D3BC6FB"));
            }

            // 11 entries with no repeats: the same eleven ids as the 57EB5163 block, in another
            // order. Both lists begin with different ids, so a caller that takes only the first
            // element gets different answers for the two keys.
            if (meridianId == new Guid("DC418F5C-D37D-45F4-AFD6-7BEFBB2996F0")) {
                organIds.Add(new Guid("7565EE4E-9FC9-47A8-85DF-4DAF1CD828AC"));
                organIds.Add(new Guid("A506CDF1-CA57-446B-B297-6FAF95B833D6"));
                organIds.Add(new Guid("44AF6EEB-A3E3-4F4E-93FF-EC20592B345A"));
                organIds.Add(new Guid("F6D9C36F-03C4-4D3F-95C7-50525921DD7A"));
                organIds.Add(new Guid("7B9A59EB-7909-4F6B-AE62-12513AEAC458"));
                organIds.Add(new Guid("1352E14D-50E1-4377-8487-96F463AC6A4D"));
                organIds.Add(new Guid("880F02F0-2143-4972-9592-6CEC2C49F1E7"));
                organIds.Add(new Guid("F1ADC4A0-6D2F-4904-A04F-2CAF5F853C87"));
                organIds.Add(new Guid("42222EA8-E3EE-464B-A779-C31AE17B0D61"));
                organIds.Add(new Guid("61104F6D-E661-41C5-B616-C35CD2C3D9CC"));
                organIds.Add(new Guid("B78599F9-4B1F-4E41-8D67-235F18A46179"));
            }

            // 9 entries, 8 distinct: the id added as the third entry is added again as the last.
            // This is the same multiset as the 240C9B43 block, where that id fills the first two
            // places instead.
            if (meridianId == new Guid("F8672997-669D-4A6E-BA36-C1098974B074")) {
                organIds.Add(new Guid("03BFF31B-4B44-4CF1-BB38-0BB2F1F97DBE"));
                organIds.Add(new Guid("0FE79AA0-9117-4C9B-86F0-DA64319CA2A7"));
                // Repeated as the ninth and final entry of this block.
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
                organIds.Add(new Guid("8C46E41D-5B43-475A-B4F9-1AA7633DF867"));
                organIds.Add(new Guid("2947965E-26FA-4E94-B9CB-2F944075D96B"));
                organIds.Add(new Guid("664207B2-798C-4485-BAE2-A226B43958AA"));
                organIds.Add(new Guid("2FDFA626-73E8-4A43-825B-C8BB1329A3D9"));
                organIds.Add(new Guid("42222EA8-E3EE-464B-A779-C31AE17B0D61"));
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
            }

            // 44 entries. The B7E03FA9 block also has 44 entries, and the two lists share many
            // ids, but they are not the same. The fortieth entry here is an id that the B7E03FA9
            // list does not contain, and that list's eighth entry is an id that does not occur
            // here. Several ids appear three times.
            if (meridianId == new Guid("2122E985-6730-4FE6-878E-C762F04800EB")) {
                organIds.Add(new Guid("DECB16A0-4721-420D-910A-A1D21ED28723"));
                organIds.Add(new Guid("196B9FDD-E81C-4588-8988-8D31EDA1FDF8"));
                organIds.Add(new Guid("838DB9C1-0B9E-447C-BDB2-D27E79C6C4F1"));
                // Added again as the sixth and twenty-second entries, three times in all.
                organIds.Add(new Guid("539DD7CA-673F-431F-82E3-AA9595A89FF3"));
                organIds.Add(new Guid("BCD1C69B-AFD4-4660-A7A0-30BE15B68436"));
                organIds.Add(new Guid("539DD7CA-673F-431F-82E3-AA9595A89FF3"));
                organIds.Add(new Guid("27D4DB83-A5FA-43B3-898C-65DE9822A876"));
                organIds.Add(new Guid("7D466C42-FDDC-4C14-A5BF-09BC4EDBA83B"));
                // Recurs as the twenty-first and twenty-third entries of this block.
                organIds.Add(new Guid("E5D9ABC6-F7D9-4B6D-8A45-0DEBE697837F"));
                organIds.Add(new Guid("1698647A-C89F-4F3E-B4D5-C38CEA8DED42"));
                organIds.Add(new Guid("E2FBEA6A-1597-45EA-BAE2-3CE436F31066"));
                organIds.Add(new Guid("7565EE4E-9FC9-47A8-85DF-4DAF1CD828AC"));
                organIds.Add(new Guid("F6D9C36F-03C4-4D3F-95C7-50525921DD7A"));
                organIds.Add(new Guid("03BFF31B-4B44-4CF1-BB38-0BB2F1F97DBE"));
                organIds.Add(new Guid("45321B6A-2763-4D74-8319-5EC3465C5912"));
                organIds.Add(new Guid("03BFF31B-4B44-4CF1-BB38-0BB2F1F97DBE"));
                organIds.Add(new Guid("AABBE64E-4190-4581-86C8-74C1CE0212AC"));
                organIds.Add(new Guid("196B9FDD-E81C-4588-8988-8D31EDA1FDF8"));
                organIds.Add(new Guid("838DB9C1-0B9E-447C-BDB2-D27E79C6C4F1"));
                organIds.Add(new Guid("A6786298-A26F-458E-A81A-66ECE7B131BF"));
                organIds.Add(new Guid("E5D9ABC6-F7D9-4B6D-8A45-0DEBE697837F"));
                organIds.Add(new Guid("539DD7CA-673F-431F-82E3-AA9595A89FF3"));
                organIds.Add(new Guid("E5D9ABC6-F7D9-4B6D-8A45-0DEBE697837F"));
                organIds.Add(new Guid("F6D9C36F-03C4-4D3F-95C7-50525921DD7A"));
                organIds.Add(new Guid("F5268017-C1E1-4703-9AA2-05091FC49BA0"));
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
                organIds.Add(new Guid("67F03FBD-F964-406C-AD10-10B4CB148076"));
                organIds.Add(new Guid("5EB334F9-91FF-4345-883A-88E348DF67FC"));
                organIds.Add(new Guid("5AA9D65B-37BC-444F-AA7A-5062EB360B7D"));
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
                organIds.Add(new Guid("AFE87187-294A-4105-85B8-797AA75231F5"));
                organIds.Add(new Guid("36249224-584E-4E11-9D75-D26D82997DF9"));
                organIds.Add(new Guid("3668C789-A49D-4DA0-8EE1-303A2997ABB0"));
                organIds.Add(new Guid("1DE5A340-90A7-4A28-AF33-52176EBC493D"));
                organIds.Add(new Guid("CE65E77E-EC2F-44E0-9BAC-C21AC92E32E0"));
                organIds.Add(new Guid("838DB9C1-0B9E-447C-BDB2-D27E79C6C4F1"));
                organIds.Add(new Guid("BD372A1A-8942-4CE3-A5E6-E91BE2AB24F8"));
                organIds.Add(new Guid("8D1FB113-754D-41DD-83D2-1A8FAE4ADC32"));
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
                organIds.Add(new Guid("29D96997-CCE3-4988-B05C-8944573D03E1"));
                organIds.Add(new Guid("33119A06-254F-4CE7-95BC-B4EA5AD485FD"));
                organIds.Add(new Guid("261DE02E-EC01-4FF4-B4C3-140E14DBCB0D"));
                organIds.Add(new Guid("49D0A361-E255-490C-96F7-8CA59D3BC6FB"));
                organIds.Add(new Guid("45A34162-B286-4764-9C6C-A45DDDEF27B2"));
            }

            // 44 entries. Four ids appear three times each: the ones added as the second, fifth,
            // seventeenth and thirtieth entries. Each has its further copies later in the list,
            // and all copies are returned.
            if (meridianId == new Guid("B7E03FA9-2922-4A8E-A2BA-DA436ABC93A2")) {
                organIds.Add(new Guid("196B9FDD-E81C-4588-8988-8D31EDA1FDF8"));
                // Added again as the fourth and thirteenth entries.
                organIds.Add(new Guid("838DB9C1-0B9E-447C-BDB2-D27E79C6C4F1"));
                organIds.Add(new Guid("BCD1C69B-AFD4-4660-A7A0-30BE15B68436"));
                organIds.Add(new Guid("838DB9C1-0B9E-447C-BDB2-D27E79C6C4F1"));
                organIds.Add(new Guid("539DD7CA-673F-431F-82E3-AA9595A89FF3"));
                organIds.Add(new Guid("CE65E77E-EC2F-44E0-9BAC-C21AC92E32E0"));
                organIds.Add(new Guid("27D4DB83-A5FA-43B3-898C-65DE9822A876"));
                organIds.Add(new Guid("AEF5895E-085E-4FE9-A1B3-382B00A08198"));
                organIds.Add(new Guid("1DE5A340-90A7-4A28-AF33-52176EBC493D"));
                organIds.Add(new Guid("49D0A361-E255-490C-96F7-8CA59D3BC6FB"));
                organIds.Add(new Guid("5AA9D65B-37BC-444F-AA7A-5062EB360B7D"));
                organIds.Add(new Guid("03BFF31B-4B44-4CF1-BB38-0BB2F1F97DBE"));
                organIds.Add(new Guid("838DB9C1-0B9E-447C-BDB2-D27E79C6C4F1"));
                organIds.Add(new Guid("F6D9C36F-03C4-4D3F-95C7-50525921DD7A"));
                organIds.Add(new Guid("7565EE4E-9FC9-47A8-85DF-4DAF1CD828AC"));
                organIds.Add(new Guid("67F03FBD-F964-406C-AD10-10B4CB148076"));
                organIds.Add(new Guid("E5D9ABC6-F7D9-4B6D-8A45-0DEBE697837F"));
                organIds.Add(new Guid("539DD7CA-673F-431F-82E3-AA9595A89FF3"));
                organIds.Add(new Guid("DECB16A0-4721-420D-910A-A1D21ED28723"));
                organIds.Add(new Guid("A6786298-A26F-458E-A81A-66ECE7B131BF"));
                organIds.Add(new Guid("3668C789-A49D-4DA0-8EE1-303A2997ABB0"));
                organIds.Add(new Guid("E2FBEA6A-1597-45EA-BAE2-3CE436F31066"));
                organIds.Add(new Guid("7D466C42-FDDC-4C14-A5BF-09BC4EDBA83B"));
                organIds.Add(new Guid("45A34162-B286-4764-9C6C-A45DDDEF27B2"));
                organIds.Add(new Guid("AABBE64E-4190-4581-86C8-74C1CE0212AC"));
                organIds.Add(new Guid("261DE02E-EC01-4FF4-B4C3-140E14DBCB0D"));
                organIds.Add(new Guid("F6D9C36F-03C4-4D3F-95C7-50525921DD7A"));
                organIds.Add(new Guid("BD372A1A-8942-4CE3-A5E6-E91BE2AB24F8"));
                organIds.Add(new Guid("03BFF31B-4B44-4CF1-BB38-0BB2F1F97DBE"));
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
                organIds.Add(new Guid("45321B6A-2763-4D74-8319-5EC3465C5912"));
                organIds.Add(new Guid("F5268017-C1E1-4703-9AA2-05091FC49BA0"));
                organIds.Add(new Guid("AFE87187-294A-4105-85B8-797AA75231F5"));
                organIds.Add(new Guid("8D1FB113-754D-41DD-83D2-1A8FAE4ADC32"));
                organIds.Add(new Guid("E5D9ABC6-F7D9-4B6D-8A45-0DEBE697837F"));
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
                organIds.Add(new Guid("33119A06-254F-4CE7-95BC-B4EA5AD485FD"));
                organIds.Add(new Guid("5EB334F9-91FF-4345-883A-88E348DF67FC"));
                organIds.Add(new Guid("196B9FDD-E81C-4588-8988-8D31EDA1FDF8"));
                organIds.Add(new Guid("1698647A-C89F-4F3E-B4D5-C38CEA8DED42"));
                organIds.Add(new Guid("539DD7CA-673F-431F-82E3-AA9595A89FF3"));
                organIds.Add(new Guid("36249224-584E-4E11-9D75-D26D82997DF9"));
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
                organIds.Add(new Guid("E5D9ABC6-F7D9-4B6D-8A45-0DEBE697837F"));
            }

            // 21 entries, identical as a multiset to the 118C4925 block. Here the repeated pairs
            // are the eighth and twentieth entries and the fourteenth and eighteenth. The two
            // results differ only in order.
            if (meridianId == new Guid("898A81D7-13EE-4502-84C6-DB033684F71B")) {
                organIds.Add(new Guid("C932B353-02E1-43F6-AEF3-6A4FF797BFD9"));
                organIds.Add(new Guid("CDB68FD0-8093-495F-81AB-8CBDECD9ECE0"));
                organIds.Add(new Guid("1444F047-8FDB-40EB-87BF-EB4BBED83E6C"));
                organIds.Add(new Guid("1BE77A6E-EBA6-4EE4-B808-374A6FB93BFC"));
                organIds.Add(new Guid("45321B6A-2763-4D74-8319-5EC3465C5912"));
                organIds.Add(new Guid("1DE5A340-90A7-4A28-AF33-52176EBC493D"));
                organIds.Add(new Guid("61104F6D-E661-41C5-B616-C35CD2C3D9CC"));
                organIds.Add(new Guid("C369FE0D-B34F-4B1D-B659-D26F1A5AAA22"));
                organIds.Add(new Guid("05B693DC-9AA6-474D-87A1-58A58A0720CB"));
                organIds.Add(new Guid("BFBE96FD-203C-4C43-A5CC-1D1076415791"));
                organIds.Add(new Guid("7565EE4E-9FC9-47A8-85DF-4DAF1CD828AC"));
                organIds.Add(new Guid("7D5287E5-8648-4120-B09F-4C754559F7ED"));
                organIds.Add(new Guid("4285C195-9E7A-4804-9131-80634F06D256"));
                organIds.Add(new Guid("B6092DE8-F1BB-47C8-9E4D-3204D89B1C45"));
                organIds.Add(new Guid("6921D909-D466-414D-BE8A-B4A5559ED841"));
                organIds.Add(new Guid("70FE8180-A6CB-45E4-82F8-8F4E1EF08F4E"));
                organIds.Add(new Guid("2DD80BBE-B374-4CA2-BBC6-27F9971AD69C"));
                organIds.Add(new Guid("B6092DE8-F1BB-47C8-9E4D-3204D89B1C45"));
                organIds.Add(new Guid("B1F810BB-1E9F-415B-9B99-A35B19E383E3"));
                organIds.Add(new Guid("C369FE0D-B34F-4B1D-B659-D26F1A5AAA22"));
                organIds.Add(new Guid("C7783E48-8CD3-4BFA-94F3-AB6F65E9D15C"));
            }

            // 19 entries, 15 distinct, identical as a multiset to the first key's block. Four ids
            // appear twice each; here they are the fourth and eighteenth, sixth and fourteenth,
            // seventh and nineteenth, and tenth and twelfth entries.
            if (meridianId == new Guid("605A19BC-0034-4372-8892-E66C006D4D09")) {
                organIds.Add(new Guid("E2F0CA83-EAFE-4810-BE63-05C0F15394B5"));
                organIds.Add(new Guid("84E1BE5A-A15C-4609-954D-8B3027AB2662"));
                organIds.Add(new Guid("722E69DD-5EDE-42AD-BA5B-F31EF1705F55"));
                organIds.Add(new Guid("45321B6A-2763-4D74-8319-5EC3465C5912"));
                organIds.Add(new Guid("C1F985F8-D514-400E-AB68-FB45C4C8E9CC"));
                organIds.Add(new Guid("36249224-584E-4E11-9D75-D26D82997DF9"));
                organIds.Add(new Guid("67A06680-1E5D-4014-B4BF-7F90313CE540"));
                organIds.Add(new Guid("E5D9ABC6-F7D9-4B6D-8A45-0DEBE697837F"));
                organIds.Add(new Guid("30A92FA6-03DB-4DE0-9F31-502A8E90431E"));
                // Repeated two lines below, so indexes 9 and 11 of the result are equal.
                organIds.Add(new Guid("1F8E0FA0-3E75-42AB-AEE6-76689D315C20"));
                organIds.Add(new Guid("61104F6D-E661-41C5-B616-C35CD2C3D9CC"));
                organIds.Add(new Guid("1F8E0FA0-3E75-42AB-AEE6-76689D315C20"));
                organIds.Add(new Guid("33119A06-254F-4CE7-95BC-B4EA5AD485FD"));
                organIds.Add(new Guid("36249224-584E-4E11-9D75-D26D82997DF9"));
                organIds.Add(new Guid("C9193366-BF33-4B67-9ECA-D8AA61BE6120"));
                organIds.Add(new Guid("2887663A-242B-4FE4-AD74-910133697D2A"));
                organIds.Add(new Guid("9480586A-0B18-47C3-9E60-2D5B0273AA85"));
                organIds.Add(new Guid("45321B6A-2763-4D74-8319-5EC3465C5912"));
                organIds.Add(new Guid("67A06680-1E5D-4014-B4BF-7F90313CE540"));
            }

            // 45 entries, the same count as the 1F01308A block, but not the same ids: three ids in
            // this list do not occur in that one, and three there do not occur here. The id added
            // as the eighth entry is added three times in all.
            if (meridianId == new Guid("E98C46E8-0A71-472B-9CC5-EBF30DBBE07F")) {
                organIds.Add(new Guid("880F02F0-2143-4972-9592-6CEC2C49F1E7"));
                organIds.Add(new Guid("F6D9C36F-03C4-4D3F-95C7-50525921DD7A"));
                organIds.Add(new Guid("DECB16A0-4721-420D-910A-A1D21ED28723"));
                organIds.Add(new Guid("7B9A59EB-7909-4F6B-AE62-12513AEAC458"));
                organIds.Add(new Guid("B6092DE8-F1BB-47C8-9E4D-3204D89B1C45"));
                organIds.Add(new Guid("AABBE64E-4190-4581-86C8-74C1CE0212AC"));
                organIds.Add(new Guid("7565EE4E-9FC9-47A8-85DF-4DAF1CD828AC"));
                // Recurs as the twenty-first and forty-second entries of this block.
                organIds.Add(new Guid("C369FE0D-B34F-4B1D-B659-D26F1A5AAA22"));
                organIds.Add(new Guid("1BE77A6E-EBA6-4EE4-B808-374A6FB93BFC"));
                organIds.Add(new Guid("9480586A-0B18-47C3-9E60-2D5B0273AA85"));
                organIds.Add(new Guid("59EC4AEA-88EF-4D1D-9941-E181C483635B"));
                organIds.Add(new Guid("8C46E41D-5B43-475A-B4F9-1AA7633DF867"));
                organIds.Add(new Guid("C932B353-02E1-43F6-AEF3-6A4FF797BFD9"));
                organIds.Add(new Guid("F1ADC4A0-6D2F-4904-A04F-2CAF5F853C87"));
                organIds.Add(new Guid("70FE8180-A6CB-45E4-82F8-8F4E1EF08F4E"));
                organIds.Add(new Guid("F36F8B71-A9A7-481F-B8B7-570DA5C38B95"));
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
                organIds.Add(new Guid("44E463AB-DEDF-476E-9C6F-939210E12F18"));
                organIds.Add(new Guid("CDB68FD0-8093-495F-81AB-8CBDECD9ECE0"));
                organIds.Add(new Guid("29D96997-CCE3-4988-B05C-8944573D03E1"));
                organIds.Add(new Guid("C369FE0D-B34F-4B1D-B659-D26F1A5AAA22"));
                organIds.Add(new Guid("196B9FDD-E81C-4588-8988-8D31EDA1FDF8"));
                organIds.Add(new Guid("61104F6D-E661-41C5-B616-C35CD2C3D9CC"));
                organIds.Add(new Guid("1BF6B091-F586-46EB-8822-1C462FBAF8D2"));
                organIds.Add(new Guid("6921D909-D466-414D-BE8A-B4A5559ED841"));
                organIds.Add(new Guid("D8B57D39-1F1A-43AE-ABAE-B1C32771EB9F"));
                organIds.Add(new Guid("E8794377-653A-4B94-84FC-3B4965574BF1"));
                organIds.Add(new Guid("6921D909-D466-414D-BE8A-B4A5559ED841"));
                organIds.Add(new Guid("4285C195-9E7A-4804-9131-80634F06D256"));
                organIds.Add(new Guid("C4890D68-1562-4517-A5F8-AAFED488A88A"));
                organIds.Add(new Guid("4F344230-0EAC-4139-A639-247543FA858A"));
                // Added twice in succession, here and on the next line, so indexes 31 and 32 of
                // the result are equal.
                organIds.Add(new Guid("45321B6A-2763-4D74-8319-5EC3465C5912"));
                organIds.Add(new Guid("45321B6A-2763-4D74-8319-5EC3465C5912"));
                organIds.Add(new Guid("E2F0CA83-EAFE-4810-BE63-05C0F15394B5"));
                organIds.Add(new Guid("0DB519D7-21E2-4CB2-968E-08574D5E24A7"));
                organIds.Add(new Guid("F822C183-45FE-430E-87A4-5A0B71236184"));
                organIds.Add(new Guid("264C513A-56BE-4BFD-9F47-6086E7DF2DDF"));
                organIds.Add(new Guid("B52DC496-D737-4436-9E0B-A173AC97435B"));
                organIds.Add(new Guid("1BE77A6E-EBA6-4EE4-B808-374A6FB93BFC"));
                organIds.Add(new Guid("AFE774A0-DDCB-4DF4-8DE9-7B7068FBA99A"));
                organIds.Add(new Guid("D1FBDEA3-3E22-48E7-AD72-04F066756246"));
                organIds.Add(new Guid("C369FE0D-B34F-4B1D-B659-D26F1A5AAA22"));
                organIds.Add(new Guid("B6092DE8-F1BB-47C8-9E4D-3204D89B1C45"));
                organIds.Add(new Guid("FB79C6AF-9B5C-4B9D-BF71-212A7683C1C0"));
                organIds.Add(new Guid("DB96A213-C1BF-4DE3-A89E-4E97451ABCE8"));
            }

            // 23 entries, 19 distinct. The 8C29F96C block holds the same twenty-three entries in
            // another order, with the same four ids doubled: here the second and twenty-first,
            // fifth and sixteenth, tenth and eleventh, and seventeenth and twentieth entries.
            if (meridianId == new Guid("3E4FEF48-B775-4BE7-AA83-EDE50AFB665D")) {
                organIds.Add(new Guid("196B9FDD-E81C-4588-8988-8D31EDA1FDF8"));
                organIds.Add(new Guid("3CEB906A-246A-4D74-BF6C-DFE122644F5C"));
                organIds.Add(new Guid("9480586A-0B18-47C3-9E60-2D5B0273AA85"));
                organIds.Add(new Guid("9E987BB8-2FCD-4F62-8A78-DCF94C0134B2"));
                organIds.Add(new Guid("30A92FA6-03DB-4DE0-9F31-502A8E90431E"));
                organIds.Add(new Guid("36249224-584E-4E11-9D75-D26D82997DF9"));
                organIds.Add(new Guid("69C38B54-3BA5-4DA7-AB62-6EA638447A51"));
                organIds.Add(new Guid("67A06680-1E5D-4014-B4BF-7F90313CE540"));
                organIds.Add(new Guid("68878175-50FF-411B-ACCF-91E8D7A3655C"));
                // Added twice in succession, here and on the next line.
                organIds.Add(new Guid("E2F0CA83-EAFE-4810-BE63-05C0F15394B5"));
                organIds.Add(new Guid("E2F0CA83-EAFE-4810-BE63-05C0F15394B5"));
                organIds.Add(new Guid("A75366E3-0D6B-4446-9C77-07D4EB1153B6"));
                organIds.Add(new Guid("84E1BE5A-A15C-4609-954D-8B3027AB2662"));
                organIds.Add(new Guid("0D9C388C-9CE9-4470-AE39-09337A4A77A6"));
                organIds.Add(new Guid("0321788C-ECF5-41D0-8740-BA4FB6EA89C6"));
                organIds.Add(new Guid("30A92FA6-03DB-4DE0-9F31-502A8E90431E"));
                organIds.Add(new Guid("8ED586B7-0AB2-4F03-A02E-ECFDDEA41113"));
                organIds.Add(new Guid("5A65F4A2-EC24-465C-AC4C-B598238E62A0"));
                organIds.Add(new Guid("AF1259F1-9AE9-4C28-872E-CD81FAD7695D"));
                organIds.Add(new Guid("8ED586B7-0AB2-4F03-A02E-ECFDDEA41113"));
                organIds.Add(new Guid("3CEB906A-246A-4D74-BF6C-DFE122644F5C"));
                organIds.Add(new Guid("E8B15799-7D64-459F-8735-35B586E6F068"));
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
            }

            // 9 entries, no repeats: the same nine ids as the CAA869F5 block, reordered, so
            // results for these two keys match as sets and differ as sequences.
            if (meridianId == new Guid("FDDAD353-CD42-475C-9C92-EE162254E386")) {
                organIds.Add(new Guid("CC0E8420-5FA5-4E5F-9E8C-98277B132480"));
                organIds.Add(new Guid("84E1BE5A-A15C-4609-954D-8B3027AB2662"));
                organIds.Add(new Guid("007AB038-4806-4A32-8BB0-C6E72DD5A9E8"));
                organIds.Add(new Guid("A3DA0B0C-8B84-4EDF-82C7-12B8139215AB"));
                organIds.Add(new Guid("1F71879C-DCCD-4AE6-8E59-8F4EC5A92E1F"));
                organIds.Add(new Guid("8C46E41D-5B43-475A-B4F9-1AA7633DF867"));
                organIds.Add(new Guid("C1F985F8-D514-400E-AB68-FB45C4C8E9CC"));
                organIds.Add(new Guid("664207B2-798C-4485-BAE2-A226B43958AA"));
                organIds.Add(new Guid("0FE79AA0-9117-4C9B-86F0-DA64319CA2A7"));
            }

            // 23 entries that match the 3E4FEF48 block as a multiset. Here the doubled ids are the
            // first and twelfth, sixth and seventh, tenth and fifteenth, and thirteenth and
            // eighteenth entries.
            if (meridianId == new Guid("8C29F96C-7915-4A89-9962-EFF2042C9122")) {
                organIds.Add(new Guid("30A92FA6-03DB-4DE0-9F31-502A8E90431E"));
                organIds.Add(new Guid("0D9C388C-9CE9-4470-AE39-09337A4A77A6"));
                organIds.Add(new Guid("A3FF7A3F-3133-4AD5-B8BE-26683DF18AC5"));
                organIds.Add(new Guid("9E987BB8-2FCD-4F62-8A78-DCF94C0134B2"));
                organIds.Add(new Guid("0321788C-ECF5-41D0-8740-BA4FB6EA89C6"));
                // Added twice in succession, here and on the next line, giving equal values at
                // indexes 5 and 6.
                organIds.Add(new Guid("8ED586B7-0AB2-4F03-A02E-ECFDDEA41113"));
                organIds.Add(new Guid("8ED586B7-0AB2-4F03-A02E-ECFDDEA41113"));
                organIds.Add(new Guid("36249224-584E-4E11-9D75-D26D82997DF9"));
                organIds.Add(new Guid("67A06680-1E5D-4014-B4BF-7F90313CE540"));
                organIds.Add(new Guid("E2F0CA83-EAFE-4810-BE63-05C0F15394B5"));
                organIds.Add(new Guid("84E1BE5A-A15C-4609-954D-8B3027AB2662"));
                organIds.Add(new Guid("30A92FA6-03DB-4DE0-9F31-502A8E90431E"));
                organIds.Add(new Guid("3CEB906A-246A-4D74-BF6C-DFE122644F5C"));
                organIds.Add(new Guid("196B9FDD-E81C-4588-8988-8D31EDA1FDF8"));
                organIds.Add(new Guid("E2F0CA83-EAFE-4810-BE63-05C0F15394B5"));
                organIds.Add(new Guid("69C38B54-3BA5-4DA7-AB62-6EA638447A51"));
                organIds.Add(new Guid("9480586A-0B18-47C3-9E60-2D5B0273AA85"));
                organIds.Add(new Guid("3CEB906A-246A-4D74-BF6C-DFE122644F5C"));
                organIds.Add(new Guid("E8B15799-7D64-459F-8735-35B586E6F068"));
                organIds.Add(new Guid("5A65F4A2-EC24-465C-AC4C-B598238E62A0"));
                organIds.Add(new Guid("68878175-50FF-411B-ACCF-91E8D7A3655C"));
                organIds.Add(new Guid("AF1259F1-9AE9-4C28-872E-CD81FAD7695D"));
                organIds.Add(new Guid("A75366E3-0D6B-4446-9C77-07D4EB1153B6"));
            }


            // Copies the list into a new array in insertion order, so written order and repeats
            // reach the caller unchanged. Each call returns a separate array, so changes a caller
            // makes to it cannot affect later calls. When no key matched, the empty list becomes a
            // zero-length array, not null.
            return organIds.ToArray();
        }
    }
}
