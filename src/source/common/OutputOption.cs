using System;

namespace pellenix.centro.core.client.source.common
{
    /// <summary>
    /// class that specify all the information needed by the publicationWorkflowArgument
    /// for export (document, assembly, image, ...) and screenshot.
    /// </summary>
    public class OutputOption
    {
        #region Public Properties

        /// <summary>
        /// boolean that specify if the use wants to use the default path.
        /// if it is true then the OutputPath in PublicationWorkflowArgument
        /// is set to null to let the dev choose the default path.
        /// </summary>
        public bool IsDefaultPath
        {
            get { return m_isDefaultPath; }
            set
            {
                if (this.m_isDefaultPath == value)
                {
                    return;
                }
                this.m_isDefaultPath = value;
            }
        }

        /// <summary>
        /// boolean that specify if the user want to export the documents
        /// using this option. it allow to change the output option for
        /// different option (like image)
        /// </summary>
        public bool IsEnabled
        {
            get { return m_isEnabled; }
            set
            {
                if (this.m_isEnabled == value)
                {
                    return;
                }
                this.m_isEnabled = value;
            }
        }

        /// <summary>
        /// enumeration that specify the output format.
        /// it is used to choose the default value of the OutputPath
        /// if the user check the UseDefaultPath option.
        /// </summary>
        public OutputType OutputFormat
        {
            get { return this.m_outputFormat; }
            set
            {
                if (this.m_outputFormat == value)
                {
                    return;
                }
                this.m_outputFormat = value;
            }
        }

        /// <summary>
        /// the output path for this option. normally this value
        /// is linked (bindind) with the value in the PublicationWorkflowArg.
        /// </summary>
        public string OutputPath
        {
            get { return m_outputPath; }
            set
            {
                // A null assignment is ignored and keeps the previous path, so OutputPath never
                // returns null. The comparison is ordinal, so paths differing only in case still
                // count as a change.
                if (value == null || string.CompareOrdinal(this.m_outputPath, value) == 0)
                {
                    return;
                }
                this.m_outputPath = value;
            }
        }
        #endregion

        #region Protected Data
        protected bool m_isDefaultPath;
        protected bool m_isEnabled;
        protected OutputType m_outputFormat;
        /// <summary>
        /// Starting empty keeps the getter non-null even before any path is assigned.
        /// </summary>
        protected string m_outputPath = string.Empty;
        #endregion

        #region Constructor


        /// <summary>
        /// Constructor that initialize all the members of the class to the default state.
        /// </summary>
        public OutputOption()
        {
            this.OutputPath = string.Empty;
            // A default option is disabled and uses the default path until the caller changes it.
            this.IsDefaultPath = true;
            this.IsEnabled = false;
        }


        /// <summary>
        /// Constructor that initialize all the members of the class with the given values.
        /// </summary>
        /// <param name="outputType"></param>
        /// <param name="outputPath"></param>
        public OutputOption(OutputType outputType, string outputPath)
        {
            // Unlike the parameterless constructor, an option built with explicit values starts
            // enabled.
            this.IsEnabled = true;
            this.OutputFormat = outputType;
            this.OutputPath = outputPath;
            // This reads back the stored property rather than the argument. A null outputPath
            // leaves the empty path in place, so (type, null) and (type, "") both give
            // IsDefaultPath true, while "C:\out" gives false.
            this.IsDefaultPath = String.IsNullOrEmpty(this.OutputPath);
        }
        #endregion

    }
}
