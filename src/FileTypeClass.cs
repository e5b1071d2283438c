/*
 * Classifies a file name into an EnumFileType by its lower-case extension, maps a type to its
 * Chinese label, and splits year, month and day out of a fixed-position date string.
 */
using System;
using System.IO;

namespace DiskRecovery
{
    /// <summary>
    /// 按扩展名区分文件类型，扩展名取自文件类型页面的说明
    /// </summary>
    public static class FileTypeClass
    {
        private static readonly string[] _pic = { "jpg", "jpeg", "png", "gif", "bmp" };
        private static readonly string[] _doc = { "doc", "docx", "xls", "xlsx", "ppt", "pptx", "pdf" };
        private static readonly string[] _zip = { "rar", "zip", "7z", "cab" };
        private static readonly string[] _audio = { "mp3", "wma" };
        private static readonly string[] _video = { "mp4", "rmvb", "avi" };

        public static EnumFileType GetFileType(string name)
        {
            // For example, "Photo.JPG" gives "jpg", which is found in _pic, so the result is Pic;
            // the lists hold only lower-case entries.
            string ext = GetLastName(name);
            // No extension appears in more than one list, so the order of these checks does not
            // change any result.
            if (Array.IndexOf(_pic, ext) >= 0) return EnumFileType.Pic;
            if (Array.IndexOf(_doc, ext) >= 0) return EnumFileType.Doc;
            if (Array.IndexOf(_zip, ext) >= 0) return EnumFileType.Zip;
            if (Array.IndexOf(_audio, ext) >= 0) return EnumFileType.Audio;
            if (Array.IndexOf(_video, ext) >= 0) return EnumFileType.Video;
            // Unknown extensions and names without an extension fall through to Other.
            return EnumFileType.Other;
        }

        public static string GetFileType(EnumFileType type)
        {
            switch (type)
            {
                case EnumFileType.Pic: return "图片";
                case EnumFileType.Doc: return "文档";
                case EnumFileType.Zip: return "压缩";
                case EnumFileType.Audio: return "音频";
                case EnumFileType.Video: return "视频";
                case EnumFileType.Other: return "其它";
                // Catches All and any combined flag value.
                default: return "所有类型";
            }
        }

        /// <summary>
        /// 小写的扩展名，不带点；没有扩展名时为空
        /// </summary>
        public static string GetLastName(string name)
        {
            // A null name is treated as empty. Only the last extension counts, so "a.tar.gz" gives
            // "gz".
            return Path.GetExtension(name ?? "").TrimStart('.').ToLower();
        }

        /// <summary>
        /// 从 "yyyy-MM-dd ..." 取年月日，取不到的部分为 0
        /// </summary>
        public static void GetTime(string time, out int year, out int month, out int day)
        {
            year = month = day = 0;
            // Strings shorter than 10 characters leave all three values at 0.
            if (string.IsNullOrEmpty(time) || time.Length < 10) return;
            // Fields are read from positions 0 to 3, 5 to 6 and 8 to 9. The separators at
            // positions 4 and 7 are not checked, and a field that fails to parse becomes 0.
            if (!int.TryParse(time.Substring(0, 4), out year)) year = 0;
            if (!int.TryParse(time.Substring(5, 2), out month)) month = 0;
            if (!int.TryParse(time.Substring(8, 2), out day)) day = 0;
        }
    }
}
