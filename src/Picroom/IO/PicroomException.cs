using System;
using System.Collections.Generic;

namespace Picroom.IO
{
    /// <summary>
    /// PicroomDatabase errors.
    /// </summary>
    public class PicroomException : Exception
    {
        public PicroomException()
            : base()
        { }

        public PicroomException(string message)
            : base(message)
        { }

        public PicroomException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }

    /// <summary>
    /// PicroomDatabase version errors
    /// </summary>
    public class VersionException : PicroomException
    {
        public VersionException()
            : base()
        { }

        public VersionException(string message)
            : base(message)
        { }

        public VersionException(string message, Exception innerException)
            : base(message, innerException)
        { }

        // Current file version
        public double FileVersion { get; set; }

        // List of compatible versions of this program
        public double[] CompatVersions { get; set; }

        // True if file version is too old; if false, file version is too new for this program
        public bool FileVersionTooOld { get; set; }
    }
}
