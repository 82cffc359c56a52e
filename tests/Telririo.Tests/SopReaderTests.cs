/*
 * Tests the SOP reader against archives written by Fixtures.WriteSop. The reader turns .bin
 * entries into configuration elements, picks each element's type from the entry name's prefix, and
 * passes over entries that fail to read. Also tests how command line arguments become a file path
 * and a UI culture.
 */
using System;
using System.Linq;
using System.Text;
using com.telririo.datamodel.ger;
using Telririo.Shared.SopReader;
using Xunit;

namespace Telririo.Tests
{
    public class SopReaderTests
    {
        [Fact]
        public void ReadsTheElementsOfEveryBinEntry_AndSkipsAFailingOne()
        {
            // The Signalgruppe entry carries an invalid number, and readme.txt is not a .bin
            // entry.
            var path = Fixtures.WriteSop(Fixtures.TempFile(".sop6"),
                ("KnotenGv_1.bin", Fixtures.Xml(Fixtures.Intersection())),
                ("Signalgruppe_2.bin", Encoding.UTF8.GetBytes("<Signalgruppe><Nr>not a number</Nr></Signalgruppe>")),
                ("Furt_3.bin", Fixtures.Xml(new Furt { ConfigID = "F9", SignalgruppenRefList = Fixtures.Refs("SG2") })),
                ("readme.txt", Encoding.UTF8.GetBytes("not an element")));

            var elements = new SopReader(path).ScalaElements;

            // Only the intersection and the crosswalk survive. The failing entry is skipped rather
            // than ending the read.
            Assert.Equal(2, elements.Count);
            var knoten = Assert.IsType<KnotenGv>(elements[0]);
            // Nested parts of the intersection, down to lane references and signal group types,
            // are rebuilt from the XML.
            var crossing = Assert.IsType<Kreuzungspunkt>(knoten.TeilknotenList.Single());
            Assert.Equal(0, crossing.Mittelpunkt.X);
            Assert.Equal(new[] { "L2" }, knoten.AusfahrtList[0].AbschnittList[0].getFahrstreifenList().Select(l => l.ConfigID));
            Assert.True(knoten.AbbiegebeziehungList[0].AbschnittList[0].FahrstreifenList[0].FahrstreifenStartRefList.containsObject("L1"));
            Assert.Equal(SignalgruppenTyp.RF, knoten.SignalgruppeList[2].SgTyp);
            Assert.Equal("SG2", Assert.IsType<Furt>(elements[1]).SignalgruppenRefList[0].ID);
        }

        [Fact]
        public void ResolvesTheTypeFromTheNamePrefix()
        {
            // An archive with no entries is enough, since type resolution depends only on the
            // name.
            var reader = new SopReader(Fixtures.WriteSop(Fixtures.TempFile(".sop6")));

            Assert.Equal(typeof(Kreuzungspunkt), reader.ResolveType("Kreuzungspunkt_7.bin"));
            // An unknown prefix falls back to the common base element type.
            Assert.Equal(typeof(com.telririo.configfwk.datamodel.GerConfigElement), reader.ResolveType("Unknown_7.bin"));
        }

        [Theory]
        [InlineData(new[] { "a.sop6", "de" }, "a.sop6", "de", "de-DE")]
        [InlineData(new[] { "a.sop6", "no-such-language" }, "a.sop6", "en", "en-US")]
        [InlineData(new string[0], "", "en", "en-US")]
        public void CommandLineGivesPathAndCulture_EnglishWhereTheLanguageIsUnknown(string[] args, string path, string ci, string culture)
        {
            var reader = new CommandLineArgumentReader(args);

            Assert.Equal(path, reader.SopFilePath);
            Assert.Equal(ci, reader.Ci.Name);
            Assert.Equal(culture, reader.Culture.Name);
        }

        [Fact]
        public void CommandLineWithoutArgumentsArrayIsRefused()
        {
            // A null array is refused, while an empty array is accepted.
            Assert.Throws<ArgumentException>(() => new CommandLineArgumentReader(null));
        }
    }
}
