namespace PGBglUtils
{
    /// <summary>
    /// A point in decimal degrees: the corners of the bounding box that MainForm hands to the extractor.
    /// </summary>
    public class Coordinates
    {
        #region Property Region
        public double LatitudeDeg { get; set; }
        public double LongitudeDeg { get; set; }
        #endregion Property Region
    }
}
