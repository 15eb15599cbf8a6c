using System.Collections.Generic;
using Ionic.Zip;
using IMAPI2;

namespace MedicalDisc.NET {
    /// <summary>
    /// This class should be populated in the main function at the start of the file to store global data.
    /// </summary>
    public static class globalConfig {
        /// <summary>
        /// Path to the program you wish to use to open the image
        /// </summary>
        public static string ViewerPath;

        /// <summary>
        /// Shared by every form; values hold only after the main function has filled them in.
        /// </summary>
        public static List<string> Data;

        /// <summary>
        /// Path to Images in PAC
        /// </summary>
        public static string ImageStorageDir;

        /// <summary>
        /// Path to the database.
        /// </summary>
        public static string DB;

        /// <summary>
        /// The command line arguments passed to the program.
        /// </summary>
        public static string[] CommandLine;

        public static string ConnectionString;
    }
}
