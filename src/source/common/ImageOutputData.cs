namespace pellenix.centro.core.client.source.common
{
    /// <summary>
    /// output option that holds the image type and the image size.
    /// </summary>
    public class ImageOutputData: OutputOption
    {
        #region Public properties

        /// <summary>
        /// info about image output file type
        /// </summary>
        public Common.OutputFormatImage ImgType { get; set; }

        /// <summary>
        /// image x size
        /// </summary>
        public int ImageX
        {
            get { return m_imageX; }
            set
            {
                m_imageX = value;
            }
        }

        /// <summary>
        /// Like ImageX, this is stored as given with no range check. ImportParameters holds the
        /// sizes as decimal, but they are int here.
        /// </summary>
        public int ImageY
        {
            get { return m_imageY; }
            set
            {
                m_imageY = value;
            }
        }
        #endregion

        #region Private data
        private int m_imageX;
        private int m_imageY;
        #endregion
        #region Constructor
        /// <summary>
        /// OutputPath is a member of the OutputOption base.
        /// </summary>
        public ImageOutputData(Common.OutputFormatImage outputType, string outputPath, int imgX, int imgY)
        {
            this.OutputPath = outputPath;
            m_imageX = imgX;
            m_imageY = imgY;
            this.ImgType = outputType;
        }
        /// <summary>
        /// Leaves ImageX and ImageY at 0 and ImgType at its default until they are set.
        /// </summary>
        public ImageOutputData()
        {

        }
        #endregion

     
    }
}
