/*
 * Names of three subfolders and two fixed folder locations, one placed under the current user's
 * desktop.
 */
using System;

namespace QuaraNor
{
    public static class Paths
    {
        public static string PHOTOS_DIR_NAME = "photos";
        public static string VIDEOS_DIR_NAME = "videos";
        public static string DOCS_DIR_NAME = "docs";

        /// <summary>
        /// The desktop path is resolved once, when the class is first used.
        /// </summary>
        public static string TEMP_ACCIDENT_DIR_PATH = $@"{Environment.GetFolderPath(Environment.SpecialFolder.Desktop)}\תמונות_זמניות_להעתקה";
        public static string TEMP_APP_DIR = @"c:\temp\AdjusterApp";
    }
}
