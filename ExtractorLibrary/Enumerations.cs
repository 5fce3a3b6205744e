using System;

namespace ExtractorLibrary.Enumerations
{
    /// <summary>
    /// Vector kinds; the bit of a kind is 1 shifted by its code in the BGL record.
    /// </summary>
    [Flags]
    public enum FilterType
    {
        None = 0,
        hlx = 1 << 0,
        rrx = 1 << 1,
        flx = 1 << 2,
        rdx = 1 << 3,
        fwx = 1 << 4,
        stx = 1 << 5,
        pkx = 1 << 6,
        hpx = 1 << 7,
        exx = 1 << 8,
        utx = 1 << 9,
        hgx = 1 << 10
    }

    public enum OutputType
    {
        None,
        ESRI,
        Klm,
        Kmz,
        Xml,
        Bln,
        OSM
    }
}
