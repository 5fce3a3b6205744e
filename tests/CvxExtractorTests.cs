/*
 * End-to-end tests of CvxExtractor.Process. Each test builds BGL files with TestBgl in a fresh
 * folder, runs one output type and reads the result back with XDocument, ZipFile or the shapefile
 * reader. The constructor's two-entity sample serves most tests through processAll, which uses
 * every kind and a whole-world box. Other tests pass their own filter, box and inputs through
 * process. Status messages are collected in _status so that their order can be asserted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using ExtractorLibrary;
using ExtractorLibrary.Enumerations;
using NetTopologySuite.Features;
using NetTopologySuite.IO.Esri;
using PGBglUtils;
using Xunit;

namespace Tests
{
    public class CvxExtractorTests
    {
        private static readonly XNamespace Kml = "http://www.opengis.net/kml/2.2";
        /// <summary>
        /// Bits 0 to 10, one per kind from hlx to hgx: 2^11 - 1 = 0x7FF.
        /// </summary>
        private const FilterType AllKinds = (FilterType)0x7FF;

        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own folder, extractor
        /// and status list.
        /// </summary>
        private readonly string _folder = TestBgl.NewFolder();
        private readonly List<string> _status = new List<string>();
        private readonly CvxExtractor _extractor = new CvxExtractor();
        private readonly string _input;

        public CvxExtractorTests()
        {
            // A road (RDX, polyline) and a hydro polygon (HPX), on points that the grid holds exactly.
            _input = TestBgl.Write(_folder, "sample.bgl",
                TestBgl.Entity(3, 1, 15.0, 45.0, 16.875, 50.625),
                TestBgl.Entity(7, 2, 18.75, 39.375, 22.5, 39.375, 22.5, 45.0));
        }

        /// <summary>
        /// Takes the box as north, west, south, east and turns it into the north-west and
        /// south-east corners that Process expects.
        /// </summary>
        private int process(OutputType outputType, string input, string outputFolder, FilterType filter, double north, double west, double south, double east,
                            char blnSeparator = ',', bool createEsriSubFolder = false)
        {
            return _extractor.Process(outputType, input, outputFolder, filter, new Coordinates() { LatitudeDeg = north, LongitudeDeg = west },
                new Coordinates() { LatitudeDeg = south, LongitudeDeg = east }, blnSeparator, createEsriSubFolder, (type, message) => _status.Add(message));
        }

        private int processAll(OutputType outputType, char blnSeparator = ',', bool createEsriSubFolder = false)
        {
            // 90, -180, -90, 180 covers the whole globe, so only the filter could drop an entity,
            // and AllKinds drops none.
            return process(outputType, _input, _folder, AllKinds, 90.0, -180.0, -90.0, 180.0, blnSeparator, createEsriSubFolder);
        }

        private static void assertPoint(double lon, double lat, double actualLon, double actualLat)
        {
            // Compares to five decimal places, since coordinates pass through the integer grid and
            // eight-decimal text.
            Assert.Equal(lon, actualLon, 5);
            Assert.Equal(lat, actualLat, 5);
        }

        private static void assertKml(XDocument kml)
        {
            XElement[] folders = kml.Descendants(Kml + "Folder").ToArray();
            // RDX comes before HPX because folders follow kind code order, 3 then 7.
            Assert.Equal(new[] { "RDX", "HPX" }, folders.Select(f => (string)f.Element(Kml + "name")));
            string[] line = folders[0].Descendants(Kml + "LineString").Single().Element(Kml + "coordinates").Value.Split(' ');
            Assert.Equal(new[] { "15.00000000,45.00000000", "16.87500000,50.62500000" }, line);
            string[] ring = folders[1].Descendants(Kml + "Polygon").Single().Descendants(Kml + "coordinates").Single().Value.Split(' ');
            // Three stored points plus the repeated first point close the ring.
            Assert.Equal(4, ring.Length);
            Assert.Equal(ring[0], ring[3]);
        }

        [Fact]
        public void EsriWritesAShapefilePerKindInTheSubFolder()
        {
            Assert.Equal(0, processAll(OutputType.ESRI, createEsriSubFolder: true));

            // With the subfolder flag, OutputFolder moves into a folder named after the input
            // file.
            Assert.Equal(Path.Combine(_folder, "sample"), _extractor.OutputFolder);
            Feature road = Assert.Single(Shapefile.ReadAllFeatures(Path.Combine(_folder, "sample", "sample_RDX.shp")));
            Assert.Equal("MultiLineString", road.Geometry.GeometryType);
            Assert.Equal("RDX", road.Attributes["KIND"]);
            assertPoint(16.875, 50.625, road.Geometry.Coordinates[1].X, road.Geometry.Coordinates[1].Y);
            Feature hydro = Assert.Single(Shapefile.ReadAllFeatures(Path.Combine(_folder, "sample", "sample_HPX.shp")));
            Assert.Equal("MultiPolygon", hydro.Geometry.GeometryType);
            Assert.Equal("HPX", hydro.Attributes["KIND"]);
            Assert.True(File.Exists(Path.Combine(_folder, "sample", "sample_HPX.dbf")));
        }

        [Fact]
        public void KmlHasAFolderPerKind()
        {
            Assert.Equal(0, processAll(OutputType.Klm));

            Assert.Equal(Path.Combine(_folder, "sample.kml"), _extractor.OutputFilePath);
            assertKml(XDocument.Load(_extractor.OutputFilePath));
        }

        [Fact]
        public void KmzHoldsTheKmlAsDocKml()
        {
            Assert.Equal(0, processAll(OutputType.Kmz));

            using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(_folder, "sample.kmz")))
            using (Stream doc = zip.GetEntry("doc.kml").Open())
                assertKml(XDocument.Load(doc));
        }

        [Fact]
        public void XmlListsEachEntityWithItsPointsAndReportsStatus()
        {
            Assert.Equal(0, processAll(OutputType.Xml));

            XElement[] entities = XDocument.Load(Path.Combine(_folder, "sample.xml")).Root.Elements("Entity").ToArray();
            Assert.Equal(new[] { "RDX:Polyline", "HPX:Polygon" }, entities.Select(e => (string)e.Attribute("kind") + ":" + (string)e.Attribute("shape")));
            XElement point = entities[1].Elements("Point").Last();
            assertPoint(22.5, 45.0, (double)point.Attribute("longitude"), (double)point.Attribute("latitude"));
            // One Reading line per input, one count line per kept kind in kind order, then Wrote
            // with the output path.
            Assert.Equal(new[] { "Reading " + _input, "RDX: 1 entities", "HPX: 1 entities", "Wrote " + _extractor.OutputFilePath }, _status);
        }

        [Fact]
        public void BlnUsesTheChosenSeparator()
        {
            Assert.Equal(0, processAll(OutputType.Bln, ';'));

            // BLN leaves polygon rings open: the HPX block has three points, not four.
            Assert.Equal(new[] { "2;1", "15.00000000;45.00000000", "16.87500000;50.62500000", "3;1", "18.75000000;39.37500000", "22.50000000;39.37500000", "22.50000000;45.00000000" },
                File.ReadAllLines(Path.Combine(_folder, "sample.bln")));
        }

        [Fact]
        public void OsmWritesNodesAndTaggedWays()
        {
            Assert.Equal(0, processAll(OutputType.OSM));

            XElement osm = XDocument.Load(Path.Combine(_folder, "sample.osm")).Root;
            Assert.Equal("0.6", (string)osm.Attribute("version"));
            XElement[] nodes = osm.Elements("node").ToArray();
            // Nodes are numbered from -1 across entities in order: the road's two, then the
            // polygon's three.
            Assert.Equal(new[] { -1, -2, -3, -4, -5 }, nodes.Select(n => (int)n.Attribute("id")));
            assertPoint(18.75, 39.375, (double)nodes[2].Attribute("lon"), (double)nodes[2].Attribute("lat"));
            XElement hydro = osm.Elements("way").Last();
            // The polygon's way refers to its first node again to close the ring.
            Assert.Equal(new[] { -3, -4, -5, -3 }, hydro.Elements("nd").Select(n => (int)n.Attribute("ref")));
            Assert.Equal("HPX", (string)hydro.Element("tag").Attribute("v"));
        }

        [Fact]
        public void KeepsOnlyChosenKindsInsideTheBoxFromAllInputs()
        {
            // Adds an RRX line far east of the box, a PKX polygon that the filter removes, and an
            // STX line whose top at latitude 33.75 meets the box's south edge; only the STX line
            // is kept, after the two sample entities.
            string second = TestBgl.Write(_folder, "second.bgl",
                TestBgl.Entity(1, 1, 50.0, 10.0, 51.0, 11.0),
                TestBgl.Entity(6, 2, 16.0, 40.0, 16.5, 40.0, 16.5, 40.5),
                TestBgl.Entity(5, 1, 20.0, 30.0, 20.5, 33.75));

            // The road and the stream only touch the west and south edges of the box: edges are included.
            Assert.Equal(0, process(OutputType.Xml, _input + ";" + second, _folder, AllKinds & ~FilterType.pkx, 51.0, 15.0, 33.75, 23.0));

            // The output is named after the first input even though two files were read.
            Assert.Equal(Path.Combine(_folder, "sample.xml"), _extractor.OutputFilePath);
            XElement[] entities = XDocument.Load(_extractor.OutputFilePath).Root.Elements("Entity").ToArray();
            Assert.Equal(new[] { "RDX", "HPX", "STX" }, entities.Select(e => (string)e.Attribute("kind")));
        }

        [Fact]
        public void ErrorsAreReturnedWithTheFileNamed()
        {
            string missing = Path.Combine(_folder, "missing.bgl");
            // The test expects the resulting message to carry the missing path.
            Assert.NotEqual(0, process(OutputType.Xml, missing, _folder, AllKinds, 90, -180, -90, 180));
            Assert.Contains(missing, _extractor.ErrorMessage);

            string text = Path.Combine(_folder, "text.bgl");
            // The text is longer than the 0x38-byte header, so it fails the magic-number check,
            // not the length check.
            File.WriteAllText(text, "this is not a BGL file, only some text that is long enough for a header");
            Assert.NotEqual(0, process(OutputType.Xml, text, _folder, AllKinds, 90, -180, -90, 180));
            Assert.Contains("text.bgl is not a BGL file", _extractor.ErrorMessage);

            // Kind 11 is one past the last KindCodes index, so readEntities rejects the record.
            string badRecord = TestBgl.Write(_folder, "badrecord.bgl", TestBgl.Entity(11, 1, 1.0, 1.0));
            Assert.NotEqual(0, process(OutputType.Xml, badRecord, _folder, AllKinds, 90, -180, -90, 180));
            Assert.Contains("badrecord.bgl", _extractor.ErrorMessage);

            string noFolder = Path.Combine(_folder, "no-such-folder");
            // The folder check runs first, so the valid input is never read.
            Assert.NotEqual(0, process(OutputType.Xml, _input, noFolder, AllKinds, 90, -180, -90, 180));
            Assert.Contains(noFolder, _extractor.ErrorMessage);
        }
    }
}
