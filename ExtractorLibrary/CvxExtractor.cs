/*
 * Converts the vector records of one or more BGL files into one KML, KMZ, XML, BLN or OSM file, or
 * into one shapefile per kind. Process checks the output folder, then calls readEntities on each
 * input in turn, so every kept record lands in one shared list. It reports a count per kind and
 * hands that list to the writer for the chosen type. readEntities relies on BglFile having already
 * split the file into sections and subsections, and decodes only sections of type 0x65. The text
 * writers format coordinates through format, and any failure becomes a return code of 1 with
 * ErrorMessage set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml;
using ExtractorLibrary.Enumerations;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;
using Coordinates = PGBglUtils.Coordinates;
using PGFSBgl;

namespace ExtractorLibrary
{
    /// <summary>
    /// Reads the TerrainVectorDb (CVX) entities of one or more BGL files, keeps those of the chosen
    /// kinds inside the bounding box, and writes them in one of the output formats.
    /// </summary>
    public class CvxExtractor
    {
        #region Type Region
        /// <summary>
        /// Kind of a status message; Info is the only kind, and every status call in this class
        /// uses it.
        /// </summary>
        public enum OutputTypeEnum
        {
            Info
        }

        /// <summary>
        /// Called synchronously by Process and writeShapefiles on the caller's thread, with one
        /// line of progress text per call.
        /// </summary>
        public delegate void OutputStatusDelegate(OutputTypeEnum outputType, string message);

        /// <summary>
        /// One decoded vector record. Kind is the record's first byte and indexes KindCodes.
        /// Longitudes and Latitudes are parallel arrays of equal length in decimal degrees, in the
        /// order the points were read.
        /// </summary>
        private class VectorEntity
        {
            public int Kind;
            public bool IsPolygon;
            public double[] Longitudes;
            public double[] Latitudes;

            public string Code
            {
                // Throws for a kind beyond KindCodes; readEntities rejects such records before any
                // entity is built.
                get { return KindCodes[Kind]; }
            }

            /// <summary>
            /// Indices of the points in drawing order; a polygon's ring ends on its first point.
            /// </summary>
            public IEnumerable<int> Indices
            {
                // For a three-point polygon this yields 0, 1, 2, 0, and for a polyline 0, 1, 2.
                // KML, shapefiles and OSM ways use it, while the XML and BLN writers list only the
                // stored points.
                get { return Enumerable.Range(0, Longitudes.Length).Concat(IsPolygon ? new[] { 0 } : new int[0]); }
            }
        }
        #endregion Type Region

        #region Field Region
        /// <summary>
        /// Section type whose subsections hold the vector records; readEntities skips every other
        /// section.
        /// </summary>
        private const uint TerrainVectorDb = 0x65;
        /// <summary>
        /// Indexed by a record's kind byte, so the order must match the bit order of FilterType:
        /// index 3 is RDX and bit 1 &lt;&lt; 3 is rdx.
        /// </summary>
        private static readonly string[] KindCodes = { "HLX", "RRX", "FLX", "RDX", "FWX", "STX", "PKX", "HPX", "EXX", "UTX", "HGX" };
        /// <summary>
        /// ESRI and None have no entry. Process handles ESRI before the lookup, and None fails the
        /// lookup with an exception that Process turns into a return of 1.
        /// </summary>
        private static readonly Dictionary<OutputType, string> Extensions = new Dictionary<OutputType, string>
        {
            { OutputType.Klm, ".kml" }, { OutputType.Kmz, ".kmz" }, { OutputType.Xml, ".xml" }, { OutputType.Bln, ".bln" }, { OutputType.OSM, ".osm" }
        };
        /// <summary>
        /// Shared by the KML, XML and OSM writers, which only need indented output.
        /// </summary>
        private static readonly XmlWriterSettings XmlSettings = new XmlWriterSettings() { Indent = true };

        /// <summary>
        /// Set at the start of each Process call so that writeShapefiles, an instance method, can
        /// report each file it writes.
        /// </summary>
        private OutputStatusDelegate _status;
        #endregion

        #region Property Region
        /// <summary>
        /// The folder the output went to: the given folder or, for ESRI with createEsriSubFolder,
        /// the subfolder named after the first input.
        /// </summary>
        public string OutputFolder { get; private set; }
        /// <summary>
        /// Path of the single output file; the ESRI branch writes several files and does not set
        /// it.
        /// </summary>
        public string OutputFilePath { get; private set; }
        /// <summary>
        /// Set only on failure; a successful call leaves any earlier message in place.
        /// </summary>
        public string ErrorMessage { get; private set; }
        #endregion Property Region

        #region Method Region
        /// <summary>
        /// Returns 0 on success; otherwise non-zero, with ErrorMessage saying what went wrong.
        /// </summary>
        public int Process(OutputType outputType, string input, string outputFolder, FilterType filter, Coordinates nwCorner, Coordinates seCorner,
                           char blnSeparator, bool createEsriSubFolder, OutputStatusDelegate status)
        {
            // Stored first so that the helper writers can report through it during this call.
            _status = status;
            try
            {
                // Checked before any input is read, so a bad folder costs no parsing and leaves
                // OutputFolder and OutputFilePath unchanged.
                if (!Directory.Exists(outputFolder))
                {
                    ErrorMessage = string.Format("The output folder {0} does not exist.", outputFolder);
                    return 1;
                }

                // Inputs are separated by ';' with empty names dropped, so "a.bgl;;b.bgl;" reads
                // two files. An input with no names leaves files empty, and files[0] below then
                // throws into the catch.
                string[] files = input.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                // Entities from all inputs are kept in file order, then record order; every writer
                // sees that order unless it groups by kind.
                List<VectorEntity> entities = new List<VectorEntity>();
                foreach (string file in files)
                {
                    _status(OutputTypeEnum.Info, string.Format("Reading {0}", file));
                    // A bad file throws out of this loop, so nothing is written and the entities
                    // already read are discarded.
                    readEntities(file, filter, nwCorner, seCorner, entities);
                }
                // Counts only the kept entities, after filtering, in kind order; a kind with none
                // gets no line.
                foreach (IGrouping<int, VectorEntity> kind in entities.GroupBy(e => e.Kind).OrderBy(g => g.Key))
                    _status(OutputTypeEnum.Info, string.Format("{0}: {1} entities", KindCodes[kind.Key], kind.Count()));

                // Every output is named after the first input: "sample.bgl;second.bgl" writes
                // sample.xml.
                string baseName = Path.GetFileNameWithoutExtension(files[0]);
                OutputFolder = outputFolder;
                if (outputType == OutputType.ESRI)
                {
                    if (createEsriSubFolder)
                        OutputFolder = Directory.CreateDirectory(Path.Combine(outputFolder, baseName)).FullName;
                    writeShapefiles(baseName, entities);
                    return 0;
                }

                // File.Create below truncates an existing file of the same name.
                OutputFilePath = Path.Combine(outputFolder, baseName + Extensions[outputType]);
                using (FileStream stream = File.Create(OutputFilePath))
                {
                    // The final else can only be OSM, because a type without an extension has
                    // already failed the lookup above.
                    if (outputType == OutputType.Kmz)
                    {
                        // The usings close the innermost object first: the entry stream, then the
                        // archive, which writes the zip directory into the file stream, and only
                        // then the file stream itself.
                        using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create))
                        using (Stream entry = zip.CreateEntry("doc.kml").Open())
                            writeKml(entry, baseName, entities);
                    }
                    else if (outputType == OutputType.Klm)
                        writeKml(stream, baseName, entities);
                    else if (outputType == OutputType.Xml)
                        writeXml(stream, baseName, entities);
                    else if (outputType == OutputType.Bln)
                        writeBln(stream, blnSeparator, entities);
                    else
                        writeOsm(stream, entities);
                }
                _status(OutputTypeEnum.Info, string.Format("Wrote {0}", OutputFilePath));
                return 0;
            }
            catch (Exception ex)
            {
                // Exceptions from reading, parsing or writing all end here. For BGL errors the
                // message names the file.
                ErrorMessage = ex.Message;
                return 1;
            }
        }

        /// <summary>
        /// Decodes every record of every TerrainVectorDb subsection of one file and appends the
        /// kept ones to entities. A record is a kind byte, a shape byte (2 means polygon, any other
        /// value polyline), a UInt16 point count, then count pairs of UInt32 longitude and
        /// latitude, 8 bytes per point. Records follow one another with no padding.
        /// </summary>
        private static void readEntities(string file, FilterType filter, Coordinates nwCorner, Coordinates seCorner, List<VectorEntity> entities)
        {
            BglFile bglFile = new BglFile(file);
            bglFile.Open();
            // Subsections of all matching sections are read in order; a file with none adds
            // nothing and is not an error.
            foreach (BglSubsection subsection in bglFile.Sections.Where(s => s.Type == TerrainVectorDb).SelectMany(s => s.Subsections))
            {
                byte[] data = subsection.Data;
                int pos = 0;
                // RecordCount comes from the section table, not from the data, so the data must
                // hold at least that many records; bytes after them are ignored.
                for (uint i = 0; i < subsection.RecordCount; ++i)
                {
                    // Checks, in order, that the 4-byte header fits, that the kind indexes
                    // KindCodes, and that all points fit; the || keeps later reads inside the
                    // array. Example: kind 11 fails the second test, since KindCodes has indices 0
                    // to 10.
                    if (pos + 4 > data.Length || data[pos] >= KindCodes.Length || pos + 4 + 8 * BitConverter.ToUInt16(data, pos + 2) > data.Length)
                        throw new InvalidDataException(string.Format("{0}: bad vector record at offset {1} of a TerrainVectorDb subsection.", file, pos));

                    int count = BitConverter.ToUInt16(data, pos + 2);
                    VectorEntity entity = new VectorEntity() { Kind = data[pos], IsPolygon = data[pos + 1] == 2, Longitudes = new double[count], Latitudes = new double[count] };
                    pos += 4;
                    for (int p = 0; p < count; ++p, pos += 8)
                    {
                        // Raw 0 maps to -180 and raw 3 * 0x10000000 to +180, a linear scale over
                        // 360 degrees.
                        entity.Longitudes[p] = BitConverter.ToUInt32(data, pos) * 360.0 / (3 * 0x10000000) - 180.0;
                        // Latitude runs the other way: raw 0 is +90 and raw 2 * 0x10000000 is -90.
                        entity.Latitudes[p] = 90.0 - BitConverter.ToUInt32(data, pos + 4) * 180.0 / (2 * 0x10000000);
                    }

                    // Kept when its kind is chosen and its extent overlaps the box, edges included.
                    if ((filter & (FilterType)(1 << entity.Kind)) != FilterType.None && count > 0 &&
                        entity.Latitudes.Max() >= seCorner.LatitudeDeg && entity.Latitudes.Min() <= nwCorner.LatitudeDeg &&
                        entity.Longitudes.Max() >= nwCorner.LongitudeDeg && entity.Longitudes.Min() <= seCorner.LongitudeDeg)
                        entities.Add(entity);
                }
            }
        }

        /// <summary>
        /// Eight decimals in the invariant culture, so 15 becomes "15.00000000" and the decimal
        /// mark is always a dot. This keeps the comma-separated KML coordinates and the BLN columns
        /// parseable under any locale.
        /// </summary>
        private static string format(double value)
        {
            return value.ToString("F8", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes one shapefile per kind, named baseName_CODE.shp in OutputFolder, and each feature
        /// carries its kind code in a KIND attribute. The features are built lazily, as
        /// WriteAllFeatures enumerates them.
        /// </summary>
        private void writeShapefiles(string baseName, List<VectorEntity> entities)
        {
            GeometryFactory factory = new GeometryFactory();
            foreach (IGrouping<int, VectorEntity> kind in entities.GroupBy(e => e.Kind))
            {
                // A shapefile holds one shape type: polygons only when every entity of the kind is one.
                bool polygons = kind.All(e => e.IsPolygon);
                // In a kind that mixes shapes, a polygon is written as a line string over its
                // closed ring.
                IEnumerable<IFeature> features = kind.Select(e =>
                {
                    // Indices repeats the first point for polygons, giving the closed ring that
                    // CreatePolygon needs.
                    Coordinate[] points = e.Indices.Select(p => new Coordinate(e.Longitudes[p], e.Latitudes[p])).ToArray();
                    Geometry geometry = polygons ? (Geometry)factory.CreatePolygon(points) : factory.CreateLineString(points);
                    return new Feature(geometry, new AttributesTable() { { "KIND", e.Code } });
                });

                string shpPath = Path.Combine(OutputFolder, string.Format("{0}_{1}.shp", baseName, KindCodes[kind.Key]));
                Shapefile.WriteAllFeatures(features, shpPath);
                _status(OutputTypeEnum.Info, string.Format("Wrote {0}", shpPath));
            }
        }

        /// <summary>
        /// Writes a kml root and a Document named after the input, then one Folder per kind in
        /// ascending kind order. Each Folder holds a Placemark per entity, with coordinates as
        /// space-separated "lon,lat" pairs. Document and kml are never closed explicitly; disposing
        /// the XmlWriter closes every open element.
        /// </summary>
        private static void writeKml(Stream stream, string baseName, List<VectorEntity> entities)
        {
            using (XmlWriter xml = XmlWriter.Create(stream, XmlSettings))
            {
                xml.WriteStartElement("kml", "http://www.opengis.net/kml/2.2");
                xml.WriteStartElement("Document");
                xml.WriteElementString("name", baseName);
                foreach (IGrouping<int, VectorEntity> kind in entities.GroupBy(e => e.Kind).OrderBy(g => g.Key))
                {
                    xml.WriteStartElement("Folder");
                    xml.WriteElementString("name", KindCodes[kind.Key]);
                    foreach (VectorEntity entity in kind)
                    {
                        xml.WriteStartElement("Placemark");
                        xml.WriteElementString("name", entity.Code);
                        // A polygon opens three nested elements and a polyline one; the end calls
                        // after the coordinates must match that count.
                        if (entity.IsPolygon)
                        {
                            xml.WriteStartElement("Polygon");
                            xml.WriteStartElement("outerBoundaryIs");
                            xml.WriteStartElement("LinearRing");
                        }
                        else
                            xml.WriteStartElement("LineString");
                        xml.WriteElementString("coordinates", string.Join(" ", entity.Indices.Select(p => format(entity.Longitudes[p]) + "," + format(entity.Latitudes[p]))));
                        // Closes LinearRing or LineString.
                        xml.WriteEndElement();
                        if (entity.IsPolygon)
                        {
                            // Closes outerBoundaryIs, then Polygon.
                            xml.WriteEndElement();
                            xml.WriteEndElement();
                        }
                        // Closes the Placemark; the next end call closes the kind's Folder.
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Lists entities in read order, not grouped by kind, each with its kind code, its shape
        /// and its stored points as latitude and longitude attributes; polygon rings are not closed
        /// here.
        /// </summary>
        private static void writeXml(Stream stream, string baseName, List<VectorEntity> entities)
        {
            using (XmlWriter xml = XmlWriter.Create(stream, XmlSettings))
            {
                xml.WriteStartElement("CvxExtract");
                xml.WriteAttributeString("source", baseName);
                foreach (VectorEntity entity in entities)
                {
                    xml.WriteStartElement("Entity");
                    xml.WriteAttributeString("kind", entity.Code);
                    xml.WriteAttributeString("shape", entity.IsPolygon ? "Polygon" : "Polyline");
                    for (int p = 0; p < entity.Longitudes.Length; ++p)
                    {
                        xml.WriteStartElement("Point");
                        xml.WriteAttributeString("latitude", format(entity.Latitudes[p]));
                        xml.WriteAttributeString("longitude", format(entity.Longitudes[p]));
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Per entity, writes a header "count&lt;sep&gt;1" followed by one "lon&lt;sep&gt;lat" line
        /// per stored point. Polygons and polylines are written alike, and rings are not closed: a
        /// three-point polygon gives "3;1" and three point lines.
        /// </summary>
        private static void writeBln(Stream stream, char separator, List<VectorEntity> entities)
        {
            using (StreamWriter writer = new StreamWriter(stream))
            {
                foreach (VectorEntity entity in entities)
                {
                    writer.WriteLine("{0}{1}1", entity.Longitudes.Length, separator);
                    for (int p = 0; p < entity.Longitudes.Length; ++p)
                        writer.WriteLine("{0}{1}{2}", format(entity.Longitudes[p]), separator, format(entity.Latitudes[p]));
                }
            }
        }

        /// <summary>
        /// Writes every point as a node, then one way per entity that references its nodes, tagged
        /// cvx with the kind code.
        /// </summary>
        private static void writeOsm(Stream stream, List<VectorEntity> entities)
        {
            using (XmlWriter xml = XmlWriter.Create(stream, XmlSettings))
            {
                xml.WriteStartElement("osm");
                xml.WriteAttributeString("version", "0.6");
                xml.WriteAttributeString("generator", "CvxExtractor");

                // New objects get negative ids: every node first, then a way per entity over its nodes.
                int nodeId = 0;
                // Both loops must visit entities in the same order, because the way references are
                // computed from node counts, not looked up.
                foreach (VectorEntity entity in entities)
                {
                    for (int p = 0; p < entity.Longitudes.Length; ++p)
                    {
                        xml.WriteStartElement("node");
                        xml.WriteAttributeString("id", (--nodeId).ToString(CultureInfo.InvariantCulture));
                        xml.WriteAttributeString("lat", format(entity.Latitudes[p]));
                        xml.WriteAttributeString("lon", format(entity.Longitudes[p]));
                        xml.WriteEndElement();
                    }
                }

                // firstNodeId is minus the number of nodes written for earlier entities, so point
                // p of the current entity has id firstNodeId - 1 - p. Example: a 2-point road,
                // then a 3-point polygon. The road's nodes are -1 and -2. For the polygon,
                // firstNodeId is -2, so its points are -3, -4, -5, and the closing ref repeats -3.
                int firstNodeId = 0;
                int wayId = 0;
                foreach (VectorEntity entity in entities)
                {
                    xml.WriteStartElement("way");
                    xml.WriteAttributeString("id", (--wayId).ToString(CultureInfo.InvariantCulture));
                    foreach (int p in entity.Indices)
                    {
                        xml.WriteStartElement("nd");
                        xml.WriteAttributeString("ref", (firstNodeId - 1 - p).ToString(CultureInfo.InvariantCulture));
                        xml.WriteEndElement();
                    }
                    xml.WriteStartElement("tag");
                    xml.WriteAttributeString("k", "cvx");
                    xml.WriteAttributeString("v", entity.Code);
                    xml.WriteEndElement();
                    xml.WriteEndElement();
                    // Advances by the stored point count; the repeated closing index adds no node.
                    firstNodeId -= entity.Longitudes.Length;
                }
            }
        }
        #endregion Method Region
    }
}
