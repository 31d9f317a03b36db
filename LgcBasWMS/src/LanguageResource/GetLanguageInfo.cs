/*
 * Looks up display texts by resource ID from plain text files, one per category and language, kept
 * under Resources next to the assembly. An instance holds only its category. The language is read
 * from the SystemLanguage app setting on each lookup and defaults to CN, so category Storer in
 * language EN reads Resources\Storer.EN.txt. Each file is parsed once and kept in a static cache
 * shared by all instances and threads.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;

namespace LanguageResource.EntityLibrary
{
    /// <summary>
    /// 语言资源：每个类别一个资源文件（Resources\类别.语言.txt，每行 ID=文字），按系统语言取文字
    /// </summary>
    public class GetLanguageInfo
    {
        /// <summary>
        /// Keyed by file name without extension, ignoring case. A missing file is cached as an
        /// empty dictionary, so it is not looked for again while the process runs.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> files = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        private string category;

        private GetLanguageInfo(string category)
        {
            this.category = category;
        }

        /// <summary>
        /// 取得某类别的语言资源
        /// </summary>
        /// <param name="category">资源类别</param>
        /// <returns></returns>
        public static GetLanguageInfo CreateInstance(string category)
        {
            return new GetLanguageInfo(category);
        }

        /// <summary>
        /// 按资源ID取当前系统语言的文字，找不到时为空
        /// </summary>
        /// <param name="infoID">资源ID</param>
        /// <returns></returns>
        public string GetInfoDesc(string infoID)
        {
            string lang = ConfigurationManager.AppSettings["SystemLanguage"];
            if (string.IsNullOrEmpty(lang)) lang = "CN";
            string desc;
            // A null ID is looked up as an empty string. An unknown ID or a missing file gives an
            // empty string, never null.
            return Load(category + "." + lang).TryGetValue(infoID ?? "", out desc) ? desc : "";
        }

        /// <summary>
        /// 读入资源文件（只读一次）
        /// </summary>
        private static Dictionary<string, string> Load(string name)
        {
            // The lock covers both the check and the load, so two threads asking for the same file
            // parse it only once.
            lock (files)
            {
                Dictionary<string, string> dic;
                if (!files.TryGetValue(name, out dic))
                {
                    dic = new Dictionary<string, string>();
                    string path = Path.Combine(Path.Combine(Path.GetDirectoryName(typeof(GetLanguageInfo).Assembly.Location), "Resources"), name + ".txt");
                    if (File.Exists(path))
                    {
                        foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                        {
                            int i = line.IndexOf('=');
                            // For the line A01=Save, the key is A01 and the text is Save. The key
                            // is trimmed but the text is kept as it is. Lines with no '=' or
                            // starting with '=' are skipped, a later duplicate key overwrites an
                            // earlier one, and IDs are matched case-sensitively.
                            if (i > 0) dic[line.Substring(0, i).Trim()] = line.Substring(i + 1);
                        }
                    }
                    files[name] = dic;
                }
                return dic;
            }
        }
    }
}
