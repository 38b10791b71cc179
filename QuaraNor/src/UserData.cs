/*
 * Per-user settings kept as a serializable object: identity, font and thumbnail sizes, a folder
 * path, display and media choices, the language, and lastUsedSnif and defaultSnif. Translator.Init
 * reads LanguageKey from it.
 */
using System;
using System.Collections.Generic;

namespace QuaraNor
{
    [Serializable]
    public class UserData
    {
        public string UserID { get; set; }
        public Dictionary<string, Dictionary<string, object>> usersDict { get; set; }
        public bool IsAdjuster { get; set; }
        public string LastDownload { get; set; }
        /// <summary>
        /// Unset integer sizes read as 0 on a new object.
        /// </summary>
        public int LeftSideFontSize { get; set; }
        public int RightSideFontSize { get; set; }
        public int ThumbnailsSize { get; set; }
        public int TextboxFontSize { get; set; }
        public int ButtonFontSize { get; set; }
        public string TempDirPath { get; set; }
        public AccidentsToShow ShowAccidents { get; set; }
        public VideoSize VideoSize { get; set; }
        public CompressBeforeCopy Compress { get; set; }
        public ImagesOrder ImagesOrder { get; set; }
        /// <summary>
        /// When null, Translator.Init uses Ar instead.
        /// </summary>
        public string LanguageKey { get; set; }
        public bool SupportSnifim { get; set; }
        public bool SupportCarPool { get; set; }
        public string lastUsedSnif { get; set; }
        public string defaultSnif { get; set; }
    }
}
