/*
 * Holds how to start one external program (window state, path, arguments and start folder) plus a
 * success range, and copies all of it into another instance through CopyFrom.
 */
using System;

namespace SyvaZa.Runtime.Protocols.ExternalProtocol
{
    public class ExternalProcessStartConfiguration : ICloneable
    {
        #region Public Fields

        public WindowState InitialWindowState
        {
            get;
            set;
        }

        public string ProgramFilePath
        {
            get;
            set;
        }

        public string ProgramArguments
        {
            get;
            set;
        }

        public string ProgramStartFolder
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only, so callers change the range in place; the instance itself is never replaced.
        /// </summary>
        public IntegerRange SuccessResult
        {
            get { return _successResult; }
        }

        #endregion

        #region Private Fields

        private readonly IntegerRange _successResult = new IntegerRange(); 

        #endregion

        #region Public Methods

        public object Clone()
        {
            return new ExternalProcessStartConfiguration().CopyFrom(this);
        }

        /// <summary>
        /// Copies field by field into this instance and returns it, which lets Clone chain the
        /// call. The range is copied into the existing object rather than shared, and a null source
        /// throws NullReferenceException.
        /// </summary>
        public ExternalProcessStartConfiguration CopyFrom(ExternalProcessStartConfiguration source)
        {
            InitialWindowState = source.InitialWindowState;
            ProgramFilePath = source.ProgramFilePath;
            ProgramArguments = source.ProgramArguments;
            ProgramStartFolder = source.ProgramStartFolder;
            _successResult.CopyFrom(source._successResult);

            return this;
        }

        #endregion
    }
}
