/*
 * Builds small BGL byte images for tests. Entity encodes one vector record, and Build puts a fixed
 * header, one section pointer and one subsection record in front of the joined entities. Write
 * saves such an image with 16-byte records into a folder made by NewFolder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Tests
{
    /// <summary>
    /// Writes small BGL files after BGL-FORMAT.md: one TerrainVectorDb section with one subsection.
    /// </summary>
    static class TestBgl
    {
        /// <summary>
        /// One vector record; points are longitude, latitude pairs in degrees.
        /// </summary>
        public static byte[] Entity(int kind, int shape, params double[] lonLat)
        {
            List<byte> bytes = new List<byte> { (byte)kind, (byte)shape };
            // The point count is half the number of values passed.
            bytes.AddRange(BitConverter.GetBytes((ushort)(lonLat.Length / 2)));
            for (int i = 0; i < lonLat.Length; i += 2)
            {
                // Longitude -180 to 180 maps linearly onto 0 to 3·2^28, and latitude 90 to -90
                // maps onto 0 to 2^29. For example, longitude 1.0 gives round(181·3·2^28/360) =
                // 404890146 and latitude 2.0 gives round(88·2·2^28/180) = 262470224.
                bytes.AddRange(BitConverter.GetBytes((uint)Math.Round((lonLat[i] + 180.0) * 3 * 0x10000000 / 360.0)));
                bytes.AddRange(BitConverter.GetBytes((uint)Math.Round((90.0 - lonLat[i + 1]) * 2 * 0x10000000 / 180.0)));
            }
            return bytes.ToArray();
        }

        public static byte[] Build(int recordSize, params byte[][] entities)
        {
            byte[] data = entities.SelectMany(e => e).ToArray();
            // The header is 14 uints (56 bytes) and the pointer is 5 uints (20 bytes), so records
            // start at 76, and data starts at 92 for 16-byte records.
            int records = 0x38 + 20;
            int dataOffset = records + recordSize;
            uint[] header = { 0x19920201, 0x38, 0, 0, 0x08051803, 1, 0, 0, 0, 0, 0, 0, 0, 0 };
            uint[] pointer = { 0x65, recordSize == 20 ? 0x10000u : 0u, 1, (uint)records, (uint)recordSize };
            uint[] record = { 0x1234, (uint)entities.Length, (uint)dataOffset, (uint)data.Length };
            // A 20-byte record gains a second leading field and keeps count, offset and size at
            // its end.
            if (recordSize == 20)
                record = new uint[] { 0x1234, 0x5678 }.Concat(record.Skip(1)).ToArray();
            return header.Concat(pointer).Concat(record).SelectMany(BitConverter.GetBytes).Concat(data).ToArray();
        }

        public static string Write(string folder, string name, params byte[][] entities)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, Build(16, entities));
            return path;
        }

        public static string NewFolder()
        {
            // A random GUID name keeps the folder from each call distinct. Nothing here deletes
            // it.
            string folder = Path.Combine(Path.GetTempPath(), "cvx-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
