/*
 * Typed program settings kept by ApplicationSettingsBase. Each property reads and writes the base
 * indexer under its own name, and its attributes give the scope and a default text that is
 * converted to the property's type on first read. One synchronized instance, Default, is shared by
 * the whole program: VideoApp reads the player choice from it and Service reads its endpoint.
 * Application-scoped values have only getters. User-scoped values can be set at run time and are
 * kept for the next start only once Save is called on the instance.
 */
using System.Configuration;
using WinUI.Types;

namespace WinUI.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that reads and writes from several threads go through
        /// one lock.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://127.0.0.1:8731/SubtitlesClient.asmx")]
        public string SubtitlesClient_SubtitlesClientAPI_SubtitlesClient
        {
            get { return (string)this["SubtitlesClient_SubtitlesClientAPI_SubtitlesClient"]; }
        }

        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://127.0.0.1:8731/Service.asmx")]
        public string WS_Service
        {
            get { return (string)this["WS_Service"]; }
        }

        /// <summary>
        /// The folder of the update site that holds Files.xml and the files it lists.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8731/update/")]
        public string UpdateLocation
        {
            get { return (string)this["UpdateLocation"]; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool LogIn_RememberMe
        {
            get { return (bool)this["LogIn_RememberMe"]; }
            set { this["LogIn_RememberMe"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LogIn_Username
        {
            get { return (string)this["LogIn_Username"]; }
            set { this["LogIn_Username"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LogIn_Password
        {
            get { return (string)this["LogIn_Password"]; }
            set { this["LogIn_Password"] = value; }
        }

        /// <summary>
        /// Each default text is parsed as an enum member's name, so renaming AlwaysChosenByUser,
        /// DoNotDelete or ANSI in Enums.cs would leave these defaults unreadable.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("AlwaysChosenByUser")]
        public DownloadLocation DownloadType
        {
            get { return (DownloadLocation)this["DownloadType"]; }
            set { this["DownloadType"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string CustomDownloadLocation
        {
            get { return (string)this["CustomDownloadLocation"]; }
            set { this["CustomDownloadLocation"] = value; }
        }

        /// <summary>
        /// An empty value, the default, makes GetVideoAppPath return null. "Custom" matches in any
        /// letter case, while the player names match only exactly.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string VideoApp
        {
            get { return (string)this["VideoApp"]; }
            set { this["VideoApp"] = value; }
        }

        /// <summary>
        /// Read only when VideoApp is Custom, and then returned as it stands, with no registry
        /// lookup.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string VideoApp_Path
        {
            get { return (string)this["VideoApp_Path"]; }
            set { this["VideoApp_Path"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string VideoApp_Params
        {
            get { return (string)this["VideoApp_Params"]; }
            set { this["VideoApp_Params"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("HDTV DVD XOR AXXO XVID DIVX WS CAPH SEASON EPISODE ENG DVDRIP WS DSR NOTV DIMENSION PROPER R5 PUKKA AC3 MP3")]
        public string SemiAutomaticSearchIgnoreWords
        {
            get { return (string)this["SemiAutomaticSearchIgnoreWords"]; }
            set { this["SemiAutomaticSearchIgnoreWords"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool AutoDelete
        {
            get { return (bool)this["AutoDelete"]; }
            set { this["AutoDelete"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("DoNotDelete")]
        public AutoDeleteOnNewSearch AutoDeleteOnNewSearch
        {
            get { return (AutoDeleteOnNewSearch)this["AutoDeleteOnNewSearch"]; }
            set { this["AutoDeleteOnNewSearch"] = value; }
        }

        /// <summary>
        /// Encoding here is the WinUI.Types enum, not System.Text.Encoding, since System.Text is
        /// not imported.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("ANSI")]
        public Encoding SubtitleEncoding
        {
            get { return (Encoding)this["SubtitleEncoding"]; }
            set { this["SubtitleEncoding"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1250")]
        public int SubtitleEncoding_Custom
        {
            get { return (int)this["SubtitleEncoding_Custom"]; }
            set { this["SubtitleEncoding_Custom"] = value; }
        }
    }
}
