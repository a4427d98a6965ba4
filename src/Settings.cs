/*
 * Reads and writes named application settings in the executable's appSettings section, turning
 * each raw string into a bool, int or string for its property. Each getter reads through
 * ConfigurationManager.AppSettings and replaces a missing key with an empty string or a per-key
 * default before converting. Each setter turns its value back into text and passes it to
 * saveAppSettings, which stores it in the config file and refreshes the cached section. The FTP
 * username and password are passed through Crypt.crypt.kryptera on both the read and the write
 * path.
 */
using System;

namespace StarFS {
    internal static class Settings {

        // -------------------
        // HELPER METHODS
        // -------------------
        private static string IsStringNull(string value) {
            // A missing key makes AppSettings return null, so mapping it to empty lets the callers
            // call ToLower or TryParse without a null check.
            if (value == null) { value = string.Empty; }
            return value;
        }

        private static string isStringNull(string value, string defaultValue) {
            // Unlike IsStringNull, a missing key yields the caller's default, while a key that is
            // present but empty stays empty.
            if (value == null) { value = defaultValue; }
            return value;
        }


        //-------------------
        // DIRECT VALUES
        // -------------------

        public static bool FormStarFS_FullScreen {
            get {
                string value = System.Configuration.ConfigurationManager.AppSettings["FormStarFS_FullScreen"];
                value = IsStringNull(value);
                // The comparison ignores case and anything other than "true" means false: "True"
                // gives true, while "yes", "1" or a missing key give false.
                return (value.ToLower() == "true" ? true : false);
            }
            // Booleans are always stored as lowercase "true" or "false", which the getters read
            // back unchanged.
            set { saveAppSettings("FormStarFS_FullScreen", value == true ? "true" : "false"); }
        }

        public static bool FormStarJudging_FullScreen {
            get {
                string value = System.Configuration.ConfigurationManager.AppSettings["FormStarJudging_FullScreen"];
                value = IsStringNull(value);
                return (value.ToLower() == "true" ? true : false);
            }
            set {
                saveAppSettings("FormStarJudging_FullScreen", value == true ? "true" : "false");
            }
        }

        public static bool FormEditCategories_FullScreen {
            get {
                string value = System.Configuration.ConfigurationManager.AppSettings["FormEditCategories_FullScreen"];
                value = IsStringNull(value);
                return (value.ToLower() == "true" ? true : false);
            }
            set { saveAppSettings("FormEditCategories_FullScreen", value == true ? "true" : "false"); }
        }

        public static bool FormEditSkaters_FullScreen {
            get {
                string value = System.Configuration.ConfigurationManager.AppSettings["FormEditSkaters_FullScreen"];
                value = IsStringNull(value);
                return (value.ToLower() == "true" ? true : false);
            }
            set { saveAppSettings("FormEditSkaters_FullScreen", value == true ? "true" : "false"); }
        }

        public static bool FormPrintPreview_FullScreen {
            get {
                string value = System.Configuration.ConfigurationManager.AppSettings["FormPrintPreview_FullScreen"];
                value = IsStringNull(value);
                return (value.ToLower() == "true" ? true : false);
            }
            set { saveAppSettings("FormPrintPreview_FullScreen", value == true ? "true" : "false"); }
        }

        public static bool FormPrintPreviewOnly_FullScreen {
            get {
                string value = System.Configuration.ConfigurationManager.AppSettings["FormPrintPreviewOnly_FullScreen"];
                value = IsStringNull(value);
                return (value.ToLower() == "true" ? true : false);
            }
            set {
                saveAppSettings("FormPrintPreviewOnly_FullScreen", value == true ? "true" : "false");
            }
        }

        public static int FormPrintPreview_Zoom {
            get {
                string value = System.Configuration.ConfigurationManager.AppSettings["FormPrintPreview_Zoom"];
                value = IsStringNull(value);
                int intValue = 0;
                // A failed parse leaves intValue at 0, so a missing key or a value such as "abc"
                // gives a zoom of 0 rather than an exception.
                int.TryParse(value, out intValue);

                return intValue;
            }
            set { saveAppSettings("FormPrintPreview_Zoom", value.ToString()); }
        }

        public static string Folder_HTML {
            get {
                string value = System.Configuration.ConfigurationManager.AppSettings["Folder_HTML"];
                // A missing folder setting comes back as an empty string, never null.
                value = IsStringNull(value);
                return value;
            }
            set { saveAppSettings("Folder_HTML", value); }
        }

        public static string Folder_OBS {
            get {
                string value = System.Configuration.ConfigurationManager.AppSettings["Folder_OBS"];
                value = IsStringNull(value);
                return value;
            }
            set { saveAppSettings("Folder_OBS", value); }
        }

        // FTP Settings
        public static string FTPServer {
            get {
                string value = System.Configuration.ConfigurationManager.AppSettings["FTPServer"];
                // The fallback host applies only when the key is absent, and it is never written
                // to the file by the getter.
                value = isStringNull(value, "ftp.host.example");
                return value;
            }
            set { saveAppSettings("FTPServer", value); }
        }

        public static int FTPPort {
            get {
                string value = System.Configuration.ConfigurationManager.AppSettings["FTPPort"];
                // With no key the default "21" parses to 21, but a stored non-numeric value such
                // as "x" gives port 0.
                value = isStringNull(value, "21");

                int intValue = 0;
                int.TryParse(value, out intValue);

                return intValue;
            }
            set { saveAppSettings("FTPPort", value.ToString()); }
        }

        public static string FTPUsername {
            get {
                string value = System.Configuration.ConfigurationManager.AppSettings["FTPUsername"];
                // The fallback text also goes through the decrypt call below, so the default must
                // be stored in the same encrypted form as a saved value.
                value = isStringNull(value, "ENCRYPTED_FTP_USERNAME_PLACEHOLDER");               // värde är krypterad

                // Dekryptera
                value = Crypt.crypt.kryptera(value, string.Empty, false);
                return value;
            }

            // The true flag is used on write and false on read, so a saved value only reads back
            // correctly if both paths keep this pairing.
            set { saveAppSettings("FTPUsername", Crypt.crypt.kryptera(value, string.Empty, true));      // krypterar värdet             
            }
        }

        public static string FTPPassword {
            get {
                string value = System.Configuration.ConfigurationManager.AppSettings["FTPPassword"];
                value = isStringNull(value, "ENCRYPTED_FTP_PASSWORD_PLACEHOLDER");               // värde är krypterad

                // Dekryptera
                value = Crypt.crypt.kryptera(value, string.Empty, false);
                return value;
            }
            set { saveAppSettings("FTPPassword", Crypt.crypt.kryptera(value, string.Empty, true)); }           // krypterar värdet
        }

        public static string FTPFolder {
            get {
                string value = System.Configuration.ConfigurationManager.AppSettings["FTPFolder"];
                // A missing folder defaults to the root path "/".
                value = isStringNull(value, "/");
                return value;
            }
            set { saveAppSettings("FTPFolder", value); }
        }

        // STORAGE
        private static void saveAppSettings(string key, string value) {
            // Each setter call opens and saves the whole config file again, so changing several
            // settings costs one file write each.
            System.Configuration.Configuration configuration = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            // The indexer returns null for an unknown key, so a new key is added, while an
            // existing one is updated in place to avoid a duplicate entry.
            if (configuration.AppSettings.Settings[key] is null) {
                configuration.AppSettings.Settings.Add(key, value);

            } else {
                configuration.AppSettings.Settings[key].Value = value;
            }

            // Minimal mode writes only the properties that have changed.
            configuration.Save(System.Configuration.ConfigurationSaveMode.Minimal);
            // Without this refresh, ConfigurationManager.AppSettings keeps its cached copy, and
            // the getters would return the old value until the process restarts.
            System.Configuration.ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
