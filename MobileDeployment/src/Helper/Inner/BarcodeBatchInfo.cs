namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// One generated barcode batch of the barcodes table, with the number of its segments.
    /// </summary>
    public class BarcodeBatchInfo
    {
        public string BatchId { get; set; }
        public string GeneratedDate { get; set; }
        public string BarcodeType { get; set; }
        public string Comment { get; set; }
        public int FontSize { get; set; }
        public int FontType { get; set; }
        public string FontColor { get; set; }
        public string FontFamily { get; set; }
        public string TopOfPage { get; set; }
        public string Source { get; set; }
        public int SegmentCount { get; set; }
    }
}
