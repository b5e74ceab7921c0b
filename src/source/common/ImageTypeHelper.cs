/*
 * Pairs a display label with an image output format, for lists where the user picks an item.
 * Equals and GetHashCode use only the format, so lookups match on format whatever the label.
 * ToString gives the format's enum name, not the label.
 */
using System;

namespace pellenix.centro.core.client.source.common
{
    public class ImageTypeHelper
    {
        /// <param name="label"></param>
        /// <param name="imgType"></param>
        public ImageTypeHelper(string label, Common.OutputFormatImage imgType)
        {
            m_label = label;
            m_imgType = imgType;
        }

        public string Label
        {
            get { return m_label; }
            set { m_label = value; }
        }

        public Common.OutputFormatImage ImageTypeCode
        {
            get { return m_imgType; }
            set { m_imgType = value; }
        }

        public override bool Equals(object obj)
        {
            //Check for null and compare run-time types.
            if (obj == null)
                return false;

            if (System.Object.ReferenceEquals(obj, this))
                return true;

            ImageTypeHelper other = obj as ImageTypeHelper;
            if (other == null)
                return false;

            // The other side is read through its ImageTypeCode property, which returns the same
            // field; the label takes no part.
            return (this.m_imgType == other.ImageTypeCode);
        }

        #region Private members
        private Common.OutputFormatImage m_imgType;
        private string m_label;
        #endregion


        public override int GetHashCode()
        {
            // Hashes only the format, so helpers that are equal under Equals always hash alike.
            return m_imgType.GetHashCode();
        }

        public override string ToString()
        {
            /// return the image type selected, used for label where the file type is needed.
            return m_imgType.ToString();
        }
    }
}
