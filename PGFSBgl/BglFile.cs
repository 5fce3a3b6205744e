/*
 * Parses a BGL file's header, section pointer table and subsection records into BglSection and
 * BglSubsection objects, copying each subsection's data out of the file image. Open validates the
 * magic number and header size, then, for each section pointer, derives the record size, walks the
 * subsection records and slices out their data. Every offset and size read from the file is
 * checked against the file length before use, and a violation throws InvalidDataException naming
 * the file. Sections stays empty until Open is called.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PGFSBgl
{
    /// <summary>
    /// The container of a BGL file: its sections and their subsections. Open() reads the whole file
    /// at once and keeps no handle on it.
    /// </summary>
    public class BglFile
    {
        #region Field Region
        /// <summary>
        /// Compared with the first four bytes; together with HeaderSize at offset 4 it decides
        /// whether the file is accepted at all.
        /// </summary>
        private const uint Magic = 0x19920201;
        private const int HeaderSize = 0x38;
        /// <summary>
        /// Each section pointer has the type at +0, a flags word at +4, the subsection count at +8
        /// and the offset of the first subsection record at +12.
        /// </summary>
        private const int SectionPointerSize = 20;

        private readonly string _filePath;
        private readonly List<BglSection> _sections = new List<BglSection>();
        #endregion

        #region Constructor Region
        public BglFile(string filePath)
        {
            _filePath = filePath;
        }
        #endregion Constructor Region

        #region Property Region
        public List<BglSection> Sections
        {
            get { return _sections; }
        }
        #endregion Property Region

        #region Method Region
        public void Open()
        {
            byte[] bytes = File.ReadAllBytes(_filePath);
            string name = Path.GetFileName(_filePath);

            if (bytes.Length < HeaderSize)
                throw new InvalidDataException(string.Format("{0} is not a BGL file: it is shorter than the BGL header.", name));
            if (BitConverter.ToUInt32(bytes, 0) != Magic || BitConverter.ToUInt32(bytes, 4) != HeaderSize)
                throw new InvalidDataException(string.Format("{0} is not a BGL file: wrong magic number or header size.", name));

            // Cleared so that a second Open replaces the sections instead of appending duplicates.
            _sections.Clear();
            // Held in a long so that sectionCount * SectionPointerSize cannot overflow before the
            // length check.
            long sectionCount = BitConverter.ToUInt32(bytes, 0x14);
            checkExtent(bytes, name, HeaderSize, sectionCount * SectionPointerSize, "section pointers");
            for (int i = 0; i < sectionCount; ++i)
            {
                int pointer = HeaderSize + i * SectionPointerSize;
                // Only bit 0x10000 of the flags word matters. Clear gives 0x40000 >> 14 = 16-byte
                // records; set gives 0x50000 >> 14 = 20-byte records.
                uint recordSize = ((BitConverter.ToUInt32(bytes, pointer + 4) & 0x10000) | 0x40000) >> 0x0E;
                long subsectionCount = BitConverter.ToUInt32(bytes, pointer + 8);
                long firstRecord = BitConverter.ToUInt32(bytes, pointer + 12);
                checkExtent(bytes, name, firstRecord, subsectionCount * recordSize, "subsection records");

                BglSection section = new BglSection(BitConverter.ToUInt32(bytes, pointer));
                for (long j = 0; j < subsectionCount; ++j)
                {
                    // The last three fields are the same in both record sizes.
                    int record = (int)(firstRecord + j * recordSize + recordSize - 12);
                    // Of those three fields, +0 is the record count, +4 the data offset and +8 the
                    // data size.
                    long dataOffset = BitConverter.ToUInt32(bytes, record + 4);
                    long dataSize = BitConverter.ToUInt32(bytes, record + 8);
                    checkExtent(bytes, name, dataOffset, dataSize, "subsection data");

                    // The copy gives each subsection its own bytes, independent of the file image,
                    // which is dropped when Open returns.
                    byte[] data = new byte[dataSize];
                    Array.Copy(bytes, dataOffset, data, 0, dataSize);
                    section.Subsections.Add(new BglSubsection(BitConverter.ToUInt32(bytes, record), data));
                }
                _sections.Add(section);
            }
        }

        /// <summary>
        /// Offset and size are longs taken from UInt32 fields, so their sum cannot wrap. An extent
        /// ending exactly at the file's last byte passes.
        /// </summary>
        private static void checkExtent(byte[] bytes, string name, long offset, long size, string what)
        {
            if (offset + size > bytes.Length)
                throw new InvalidDataException(string.Format("{0} is not a BGL file: its {1} reach past the end of the file.", name, what));
        }
        #endregion Method Region
    }

    public class BglSection
    {
        #region Constructor Region
        public BglSection(uint type)
        {
            Type = type;
            Subsections = new List<BglSubsection>();
        }
        #endregion Constructor Region

        #region Property Region
        /// <summary>
        /// 0x65 is TerrainVectorDb, the vector data.
        /// </summary>
        public uint Type { get; private set; }
        /// <summary>
        /// Filled by BglFile.Open in file order; empty when the section's subsection count is zero.
        /// </summary>
        public List<BglSubsection> Subsections { get; private set; }
        #endregion Property Region
    }

    /// <summary>
    /// One subsection: RecordCount comes from its record in the section table, and Data is its own
    /// copy of the bytes that record points to.
    /// </summary>
    public class BglSubsection
    {
        #region Constructor Region
        public BglSubsection(uint recordCount, byte[] data)
        {
            RecordCount = recordCount;
            Data = data;
        }
        #endregion Constructor Region

        #region Property Region
        public uint RecordCount { get; private set; }
        public byte[] Data { get; private set; }
        #endregion Property Region
    }
}
