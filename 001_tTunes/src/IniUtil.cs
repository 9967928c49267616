/*
 * Stores the program's on/off settings as "true"/"false" text in a config.ini beside the
 * executable, using the Windows profile-string API. Every bool property's getter looks up its key
 * in the tTunes section, and if the key is absent or blank it first writes a default, so the file
 * gains each key the first time that property is read. All but one getter then read the value back
 * and convert it. GetIniValue and SetIniValue wrap the two native calls, and BoolToString and
 * StringToBool convert between the text and bool.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Security;
using System.Runtime.InteropServices;
namespace tTunes
{
    /// <summary>
    /// Holds only the file path and caches no values, so each property access goes to the file and
    /// an edit made elsewhere shows on the next read.
    /// </summary>
    class iniUtil
    {

        /// <summary>
        /// Full path of config.ini in the executable's folder, set once in the constructor and
        /// passed to every native call.
        /// </summary>
        private string _iniFilePath;


        /// <summary>
        /// Copies the value under key in section into retVal, up to size characters including the
        /// terminator, or copies def when the key or file is missing.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(
            string section,
            string key,
            string def,
            StringBuilder retVal,
            int size,
            string filePath);

        /// <summary>
        /// Writes val under key in section, creating the file and the section when they do not yet
        /// exist.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Builds the path from the executable's folder: an executable in folder D gives
        /// D\config.ini.
        /// </summary>
        public iniUtil()
        {
            System.IO.FileInfo file = new System.IO.FileInfo(Application.ExecutablePath);
            string exePath = file.Directory.FullName;
            // The leading backslash is needed because DirectoryInfo.FullName carries no trailing
            // separator except at a drive root.
            string iniPath = @"\config.ini";
            this._iniFilePath = exePath + iniPath;

            System.IO.FileInfo f2 = new System.IO.FileInfo(this._iniFilePath);
            // The file is created by the first SetIniValue call, since the native write creates a
            // missing file.
            if (f2.Exists == false)
            {
                this.init();
            }
        }

        private void init()
        {
        }

        public bool isLyrics
        {
            get
            {
                // A missing key reads as empty, so the default true is written and the value is
                // then read again and converted.
                if (string.IsNullOrWhiteSpace(GetIniValue("tTunes", "isLyrics")))
                {
                    SetIniValue("tTunes", "isLyrics", BoolToString(true));
                }
                return StringToBool(GetIniValue("tTunes", "isLyrics"));
            }
            set
            {
                SetIniValue("tTunes", "isLyrics", BoolToString(value));
            }
        }

        /// <summary>
        /// Same write-default-then-reread pattern as isLyrics, with default false.
        /// </summary>
        public bool isLyricsOverwrite
        {
            get
            {
                if (string.IsNullOrWhiteSpace(GetIniValue("tTunes", "isLyricsOverwrite")))
                {
                    SetIniValue("tTunes", "isLyricsOverwrite", BoolToString(false));
                }
                return StringToBool(GetIniValue("tTunes", "isLyricsOverwrite"));
            }
            set
            {
                SetIniValue("tTunes", "isLyricsOverwrite", BoolToString(value));
            }
        }

        public bool isArtwork
        {
            get
            {
                if (string.IsNullOrWhiteSpace(GetIniValue("tTunes", "isArtwork")))
                {
                    SetIniValue("tTunes", "isArtwork", BoolToString(false));
                }
                return StringToBool(GetIniValue("tTunes", "isArtwork"));
            }
            set
            {
                SetIniValue("tTunes", "isArtwork", BoolToString(value));
            }
        }

        public bool isArtworkOverwrite
        {
            get
            {
                if (string.IsNullOrWhiteSpace(GetIniValue("tTunes", "isArtworkOverwrite")))
                {
                    SetIniValue("tTunes", "isArtworkOverwrite", BoolToString(false));
                }
                return StringToBool(GetIniValue("tTunes", "isArtworkOverwrite"));
            }
            set
            {
                SetIniValue("tTunes", "isArtworkOverwrite", BoolToString(value));
            }
        }

        public bool isArtworkOverwriteDownload
        {
            get
            {
                if (string.IsNullOrWhiteSpace(GetIniValue("tTunes", "isArtworkOverwriteDownload")))
                {
                    SetIniValue("tTunes", "isArtworkOverwriteDownload", BoolToString(false));
                }
                return false;
            }
            set
            {
                SetIniValue("tTunes", "isArtworkOverwriteDownload", BoolToString(value));
            }
        }

        public bool isTag
        {
            get
            {
                if (string.IsNullOrWhiteSpace(GetIniValue("tTunes", "isTag")))
                {
                    SetIniValue("tTunes", "isTag", BoolToString(false));

                }
                return StringToBool(GetIniValue("tTunes", "isTag"));
            }
            set
            {
                SetIniValue("tTunes", "isTag", BoolToString(value));
            }
        }

        public bool isTagOverwrite
        {
            get
            {
                if (string.IsNullOrWhiteSpace(GetIniValue("tTunes", "isTagOverwrite")))
                {
                    SetIniValue("tTunes", "isTagOverwrite", BoolToString(false));
                }
                return StringToBool(GetIniValue("tTunes", "isTagOverwrite"));
            }
            set
            {
                SetIniValue("tTunes", "isTagOverwrite", BoolToString(value));
            }
        }

        /// <summary>
        /// Defaults to true, like isLyrics.
        /// </summary>
        public bool isUpdate
        {
            get
            {
                if (string.IsNullOrWhiteSpace(GetIniValue("tTunes", "isUpdate")))
                {
                    SetIniValue("tTunes", "isUpdate", BoolToString(true));
                }
                return StringToBool(GetIniValue("tTunes", "isUpdate"));
            }
            set
            {
                SetIniValue("tTunes", "isUpdate", BoolToString(value));
            }
        }



        /// <summary>
        /// Section and key are upper-cased here but not in SetIniValue, and the profile API matches
        /// names regardless of case, so both reach the same entry. A value longer than 255
        /// characters comes back cut short, and a missing key gives "".
        /// </summary>
        private string GetIniValue(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(256);
            GetPrivateProfileString(Section.ToUpper(), Key.ToUpper(), "", temp, 256, this._iniFilePath);
            return temp.ToString();

        }

        private void SetIniValue(string Section, string Key, string Value)
        {
            // The result of the native write is discarded.
            WritePrivateProfileString(Section, Key, Value, this._iniFilePath);
        }

        /// <summary>
        /// Produces the lowercase forms that StringToBool looks for.
        /// </summary>
        private string BoolToString(bool Value)
        {
            if (Value == true)
            {
                return "true";
            }
            else
            {
                return "false";
            }
        }

        /// <summary>
        /// Only a case-insensitive "true" gives true: "TRUE" and "True" do, while "1", "yes" or a
        /// blank value give false.
        /// </summary>
        private bool StringToBool(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }
            else
            {
                if (value.ToLower().Equals("true"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


    }
}
