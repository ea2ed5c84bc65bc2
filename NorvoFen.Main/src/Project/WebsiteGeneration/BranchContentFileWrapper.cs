/*
 * Pairs a branch content file with an entry type to give list entries their display text. ToString
 * returns the file name for Regular entries and a fixed resource string for NoContent and Import
 * entries.
 */
using System;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport;
using Resources = NorvoFen.Main.Properties.Resources;

namespace NorvoFen.Main.Project.WebsiteGeneration
{
    /// <summary>
    /// Encapsulates a branch content file.
    /// </summary>
    internal class BranchContentFileWrapper
    {
        #region Constructors and Destructors

        /// <summary>
        /// ToString reads branchContentFile only for Regular entries, so NoContent and Import
        /// entries need no file.
        /// </summary>
        public BranchContentFileWrapper(BranchContentFileType type, BranchContentFile branchContentFile)
        {
            this.Type = type;
            this.BranchContentFile = branchContentFile;
        }

        #endregion

        #region Public Properties
        
        public BranchContentFile BranchContentFile { get; private set; }

        public BranchContentFileType Type { get; private set; }

        #endregion

        #region Public Methods and Operators

        public override string ToString()
        {
            switch (this.Type)
            {
                case BranchContentFileType.Regular:
                    return (this.BranchContentFile.Name);
                case BranchContentFileType.NoContent:
                    return (Resources.ContentFileWrapper_Empty);
                case BranchContentFileType.Import:
                    return (Resources.ContentFileWrapper_Import);
                // Any other type value throws, so a new BranchContentFileType member needs its own
                // case here.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion
    }
}
