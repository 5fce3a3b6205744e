/*
 * Checks BglFile.Open against files built by TestBgl: a well-formed file read with both record
 * sizes, and malformed or missing files that must fail.
 */
using System;
using System.IO;
using System.Linq;
using PGFSBgl;
using Xunit;

namespace Tests
{
    public class BglFileTests
    {
        /// <summary>
        /// Covers both record sizes that Open derives from a section's flags word.
        /// </summary>
        [Theory]
        [InlineData(16)]
        [InlineData(20)]
        public void OpenReadsSectionsAndSubsections(int recordSize)
        {
            string path = Path.Combine(TestBgl.NewFolder(), "good.bgl");
            byte[] entity = TestBgl.Entity(3, 1, 1.0, 2.0, 3.0, 4.0);
            // Two copies of one record in one subsection, so RecordCount must be 2 and Data the
            // two records back to back.
            File.WriteAllBytes(path, TestBgl.Build(recordSize, entity, entity));

            BglFile bglFile = new BglFile(path);
            bglFile.Open();

            BglSection section = Assert.Single(bglFile.Sections);
            Assert.Equal(0x65u, section.Type);
            BglSubsection subsection = Assert.Single(section.Subsections);
            Assert.Equal(2u, subsection.RecordCount);
            Assert.Equal(entity.Concat(entity), subsection.Data);
            // No handle is kept: the file can be deleted straight away.
            File.Delete(path);
        }

        [Fact]
        public void OpenThrowsOnFilesThatAreNotBgl()
        {
            string folder = TestBgl.NewFolder();
            byte[] good = TestBgl.Build(16, TestBgl.Entity(3, 1, 1.0, 2.0));
            byte[] wrongMagic = (byte[])good.Clone();
            wrongMagic[0] = 0x00;
            byte[] subsectionPastEnd = (byte[])good.Clone();
            subsectionPastEnd[0x38 + 20 + 12] = 0xFF;

            // Each case fails a different check: the magic number; 0x20 bytes, shorter than the
            // 0x38 header; 0x40 bytes, which holds the header but not the pointer ending at 0x4C;
            // and a subsection extent pushed past the end.
            foreach (byte[] bytes in new[] { wrongMagic, good.Take(0x20).ToArray(), good.Take(0x40).ToArray(), subsectionPastEnd })
            {
                string path = Path.Combine(folder, "bad.bgl");
                File.WriteAllBytes(path, bytes);
                InvalidDataException ex = Assert.Throws<InvalidDataException>(() => new BglFile(path).Open());
                Assert.Contains("bad.bgl is not a BGL file", ex.Message);
            }
            // A missing file fails in File.ReadAllBytes, before any BGL check.
            Assert.Throws<FileNotFoundException>(() => new BglFile(Path.Combine(folder, "missing.bgl")).Open());
        }
    }
}
