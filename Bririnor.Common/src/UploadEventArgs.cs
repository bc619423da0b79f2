using System;

namespace Bririnor.Common
{
    /// <summary>
    /// Provides data for an upload progress event
    /// </summary>
    public class UploadEventArgs : EventArgs
    {
        /// <summary>
        /// The amount of data, in bytes, that has been sent
        /// </summary>
        private int bytesSent;

        /// <summary>
        /// The total number of bytes to be sent
        /// </summary>
        private int totalBytes;

        /// <summary>
        /// The amount of data, in bytes, that has been sent
        /// </summary>
        public int BytesSent
        {
            get { return bytesSent; }
            set { bytesSent = value; }
        }

        /// <summary>
        /// The total number of bytes to be sent
        /// </summary>
        public int TotalBytes
        {
            get { return totalBytes; }
            set { totalBytes = value; }
        }
    }
}
