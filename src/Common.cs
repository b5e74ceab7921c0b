/*
 * Holds shared lookup data and enumerations for the client: a static list of importer
 * descriptions, the publishing destination kinds, the image output formats, and publish status
 * codes with a mapping from status number to display text. The only state is the static importer
 * list, which is built once when the class is first used. The enums' numeric values are implicit.
 * AppSettings persists the image format as its number, and GetStatusString switches on the number,
 * so reordering members changes what stored or passed numbers mean.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;



namespace pellenix.centro.core.client
{
    public class Common
    {
        /// <summary>
        /// Each entry pairs a display name with a semicolon-separated list of wildcard patterns and
        /// a description. Patterns are not unique across entries: *.PRT appears in three entries
        /// and *.ASM in two, so a lookup by extension can match several importers. Because this is
        /// a non-generic ArrayList, items come back as object and must be cast to ImporterType.
        /// </summary>
        public static ArrayList ImporterTypes = new ArrayList
		{ 
		    new ImporterType("Adobe Acrobat","*.PDF","Adobe Acrobat portable document format."),
            new ImporterType("HPGL","*.HG2;*.HGL;*.HP2;*.HPG;*.HPGL;*.PLT","All HPGL (Hewlett-Packard Graphics Language) and HPGL/2 files. Supports all versions."),
            new ImporterType("AutoCAD","*.DWG;*.DXF;*.DWF","AutoCAD files (up to Version 2008) DWG, DXF and DWF files. This importer works ONLY with SpinFire Professional 8.3 and higher."),
            new ImporterType("CATIA V4","*.MODEL;*.MOD;*.EXP;*.EXPORT;*.SESSION","Catia Model, Export and Session files. Supports 2D and 3D Catia files up to version 4.x.  This importer works ONLY with SpinFire Professional 8.3 and higher."),
            new ImporterType("CATIA V5 3D and 2D","*.CATPART;*.CATPRODUCT;*.CGR;*.CATDRAWING","Dassault CATIA V5 part,assemblies and drawing files.  Supports 2D and 3D files up to version R18 SP2.  Drawing files from R10 to R18 SP2.  This importer works with SpinFire Professional 8.3 and higher."),
            new ImporterType("CGM","*.CGM","CGM drawing files from many CAD systems. Supports all versions. This importer works ONLY with SpinFire Professional 8.1 or higher."),
            new ImporterType("I-DEAS","*.PRT;*.ARC;*.UNV;*.MF1;*.PKG","Native IDEAS files up to Ideas NX5 V13. This importer works ONLY with SpinFire Professional 8.3 with Reader build 1242 and higher. *Note If you have SpinFire Professional 8.3, you need to update Reader to the most current version."),
            new ImporterType("IGES","*.IGES;*.IGS","Initial Graphics Exchange Specification (IGES) files. Imports all IGES 2D and 3D entities. Supports all IGES versions up to 6.0. This importer works ONLY with SpinFire Professional 8.1 or higher"),
            new ImporterType("Inventor","*.IPT;*.IDW;*.IAM","Autodesk Inventor parts, assemblies and drawings. Supports Inventor up to R11 version. This importer works ONLY with SpinFire Professional 2004v2 or higher"),
            new ImporterType("JT","*.JT","UGS JT Open files, including parts and assemblies. Supports up to version 8. This build works ONLY with SpinFire Professional 8.1 or higher"),
            new ImporterType("Parasolid","*.X_T;*.XMT_TXT","Parasolid files up to version 15. This build works ONLY with SpinFire Professional 8.1 or higher"),
            new ImporterType("PRC","*.PRC","TTF Project Reviewer Compressed (PRC) files. This importer works ONLY with SpinFire Professional 2004v2 or higher"),
            new ImporterType("Pro-ENGINEER","*.PRT;*.ASM","PTC Pro/Engineer parts and assemblies files, from R18 through Wildfire 3. This build works ONLY with SpinFire Professional 8.1 or higher"),
            new ImporterType("ACIS SAT","*.SAT","Spatial ACIS files up to ACIS v13.  This importer works ONLY with SpinFire Professional 2004v2 or higher"),
            new ImporterType("STEP","*.STEP;*.STP","Standard for the Exchange of Product model data (STEP) files compliant with AP203 and AP214. This importer works ONLY with SpinFire Professional 8.1 or higher"),
            new ImporterType("SolidEdge","*.PAR;*.ASM;*.DFT;*.PSM","UGS SolidEdge files: parts, assemblies, drawings, and sheet metal. Supports files up to version 20.  This importer works ONLY with SpinFire Professional 8.1 or higher"),
            new ImporterType("SolidWorks","*.SLDASM;*.SLDPRT;*.SLDDRW;*.SLDLFP","Dassault SolidWorks files: parts, assemblies, and drawings. Supports files from version 97+ to 2009. This importer works ONLY with SpinFire Professional 8.3 and higher."),
            new ImporterType("STL Importer","*.STL","Binary and ASCII Stereolithography (STL) parts. Supports all versions. This importer works ONLY with SpinFire Professional 8.0 or higher"),
            new ImporterType("Unigraphics 3D and 2D","*.PRT","Unigraphics 3D and 2D files, parts and assemblies. Support for NX1 to NX5. This importer works ONLY with SpinFire Professional 8.3 and higher"),
            new ImporterType("VDA","*.VDA","Verband der Automobilindustrie (VDA) version 2.0 files. This importer works ONLY with SpinFire Professional 8.1 or higher"),

                    
        };



        /// <summary>
        /// AppSettings saves Dot3Dfile as the text dot3Dfile and Dot3Dfolder as dot3Dfolder, and
        /// reads any other stored text as Dot3Dfolder.
        /// </summary>
        public enum PublishingType { Dot3Dfile, Dot3Dfolder }
        /// <summary>
        /// Plain holder for one importer entry. The fields are public and writable, and Extension
        /// keeps the whole semicolon-separated pattern string rather than a single extension.
        /// </summary>
        public class ImporterType
        {
            public string Name = string.Empty;
            public string Extension = string.Empty;
            public string Description = String.Empty;

            public ImporterType(string name, string extension, string description)
            {
                this.Name = name;
                this.Extension = extension;
                this.Description = description;
            }

        }

        /// <summary>
        /// Implicit values run bmp 0, jpeg 1, gif 2, tiff 3, png 4. AppSettings stores
        /// ImageFormatID as this number, so a saved 4 reloads as png.
        /// </summary>
        public enum OutputFormatImage  { bmp, jpeg, gif, tiff, png};

        public class PublishStatus
        {
            /// <summary>
            /// Compares the number against each PublishStatusEnum member cast to int; for example,
            /// 2 gives Publishing in Progress. Unknown (5) gives Status Unknown, while any number
            /// outside 0 to 5, such as -1 or 6, falls through to the lowercase unknown.
            /// </summary>
            public static string GetStatusString(int status)
            {
                switch (status)
                {
                    case (int)PublishStatusEnum.StatusCompletePublishing:
                        return "Publishing Completed";
                    case (int)PublishStatusEnum.StatusAddedToQueue:
                        return "Added to the Queue";
                    case (int)PublishStatusEnum.StatusFailPublishing:
                        return "Publishing Failed";
                    case (int)PublishStatusEnum.StatusPublishingInProcess:
                        return "Publishing in Progress";
                    case (int)PublishStatusEnum.StatusWaitingForPublish:
                        return "Waiting for Publishing";
                    case (int)PublishStatusEnum.Unknown:
                        return "Status Unknown";
                }

                return "unknown";
            }
        }

        /// <summary>
        /// Members take the values 0 to 5 in declared order, from StatusWaitingForPublish at 0 to
        /// Unknown at 5, and GetStatusString depends on these numbers.
        /// </summary>
        public enum PublishStatusEnum
        {
            StatusWaitingForPublish,
            StatusAddedToQueue,
            StatusPublishingInProcess,
            StatusFailPublishing,
            StatusCompletePublishing,
            Unknown
        }


    }

    
}
