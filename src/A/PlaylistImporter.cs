namespace A {
    using System;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml;
    using MP3JoinerExpert;

    internal class PlaylistImporter
    {
        /// <summary>
        /// Dispatch matches the extension case-insensitively, so "Mix.PLS" goes to ImportPls. Any
        /// other extension, or none, falls through to the plain line reader below.
        /// </summary>
        public static void ImportPlaylist(string fileName)
        {
            if (fileName.ToLower().EndsWith(".xspf"))
            {
                PlaylistImporter.ImportXspf(fileName);
            }
            else if (fileName.ToLower().EndsWith(".pls"))
            {
                PlaylistImporter.ImportPls(fileName);
            }
            else if (fileName.ToLower().EndsWith(".asx"))
            {
                PlaylistImporter.ImportAsx(fileName);
            }
            else
            {
                try
                {
                    // Encoding.Default is only the fallback; the true argument lets a byte order
                    // mark at the start of the file choose the encoding instead.
                    using (StreamReader streamReader = new StreamReader(fileName, Encoding.Default, true))
                    {
                        string line;
                        while ((line = streamReader.ReadLine()) != null)
                        {
                            // Blank or whitespace-only lines are skipped, as are lines whose first
                            // character is '#'. The check runs on the untrimmed line, so "  #x" is
                            // treated as an entry.
                            if (!line.StartsWith("#") && line.Trim().Length > 0)
                            {
                                string text = line;
                                try
                                {
                                    // A quoted entry keeps only the text between the opening quote
                                    // and the next quote of the same kind, so "a b.mp3" x gives a
                                    // b.mp3. Without a closing quote the whole line, quote
                                    // included, is used.
                                    if (line.StartsWith("\""))
                                    {
                                        int closingQuote = line.IndexOf("\"", 1);
                                        if (closingQuote > 0)
                                        {
                                            text = line.Substring(1, closingQuote - 1);
                                        }
                                    }
                                    else if (line.StartsWith("'"))
                                    {
                                        int closingQuote = line.IndexOf("'", 1);
                                        if (closingQuote > 0)
                                        {
                                            text = line.Substring(1, closingQuote - 1);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MP3JoinerExpert.frmMain.Instance.SilentAddErr += TranslateHelper.Translate("Error while processing List !") + " " + line + " " + ex.Message + "\r\n";
                                }
                                line = text;
                                // Path.Combine returns the entry unchanged when it is rooted, so
                                // only relative entries are resolved against the playlist's
                                // folder. GetFullPath then collapses segments such as '..', so
                                // C:\lists\p.m3u with ..\music\x.mp3 gives C:\music\x.mp3.
                                line = Path.Combine(Path.GetDirectoryName(fileName), line);
                                line = Path.GetFullPath(line);
                                // Unlike the other three readers, this one adds any existing file
                                // without checking its extension against Module.InputFilesFilter.
                                if (File.Exists(line))
                                {
                                    MP3JoinerExpert.frmMain.Instance.AddFile(line);
                                }
                                else if (Directory.Exists(line))
                                {
                                    MP3JoinerExpert.frmMain.Instance.AddFolder(line);
                                }
                                else
                                {
                                    MP3JoinerExpert.frmMain.Instance.SilentAddErr += TranslateHelper.Translate("Error. File or Directory not found !") + " " + line + "\r\n";
                                }
                            }
                        }
                    }
                }
                catch (Exception ex2)
                {
                    // Errors from opening or reading the file, or from resolving an entry path,
                    // end the whole import here. Entries already added stay added.
                    MP3JoinerExpert.frmMain.Instance.SilentAddErr += TranslateHelper.Translate("Error could not read file !") + " " + ex2.Message + "\r\n";
                }
            }
        }

        /// <summary>
        /// Deletes namespace declarations so that unprefixed XPath such as //track matches elements
        /// that sat in a default namespace. Each ns group runs from 'xmlns=' up to just before the
        /// tag's closing '&gt;'. Prefixed forms such as xmlns:x= do not match at that spot. All
        /// matches are found once on the original string and cut left to right, so removedLength
        /// shifts each later index back by what was already removed. With groups at 10 (length 20)
        /// and 50, the second is cut at 30. With no match the input is returned unchanged.
        /// </summary>
        private static string RemoveXmlNamespaces(string xml)
        {
            Regex regex = new Regex("<[^>]+(?<ns>xmlns\\s*=\\s*[^>]+)>");
            MatchCollection matchCollection = regex.Matches(xml);
            string text = xml;
            int removedLength = 0;
            if (matchCollection.Count > 0)
            {
                for (int i = 0; i < matchCollection.Count; i++)
                {
                    int nsIndex = matchCollection[i].Groups["ns"].Index;
                    nsIndex -= removedLength;
                    text = text.Substring(0, nsIndex) + text.Substring(nsIndex + matchCollection[i].Groups["ns"].Length);
                    removedLength += matchCollection[i].Groups["ns"].Length;
                }
            }
            return text;
        }

        /// <summary>
        /// Reads an XSPF playlist in which the location text of each track element is one entry.
        /// SilentAdd on the main form stays true for the whole run and is cleared in finally, which
        /// also covers the early return and any error.
        /// </summary>
        public static void ImportXspf(string fileName)
        {
            try
            {
                MP3JoinerExpert.frmMain.Instance.SilentAdd = true;
                XmlDocument xmlDocument = new XmlDocument();
                // Clearing XmlResolver stops the parser from fetching external resources that the
                // document refers to.
                xmlDocument.XmlResolver = null;
                string text = File.ReadAllText(fileName);
                // Namespaces have to be removed from the raw text before LoadXml, because the
                // XPath queries below use unprefixed names.
                text = RemoveXmlNamespaces(text);
                xmlDocument.LoadXml(text);
                // //track finds track elements at any depth, while location is looked up only as a
                // direct child of each track.
                XmlNodeList xmlNodeList = xmlDocument.DocumentElement.SelectNodes("//track");
                if (xmlNodeList == null)
                {
                    return;
                }
                for (int i = 0; i < xmlNodeList.Count; i++)
                {
                    XmlNode xmlNode = xmlNodeList[i].SelectSingleNode("location");
                    if (xmlNode != null)
                    {
                        string entryPath = xmlNode.InnerText;
                        if (entryPath.StartsWith("file:///"))
                        {
                            entryPath = new Uri(entryPath).LocalPath;
                            entryPath = Path.Combine(Path.GetDirectoryName(fileName), entryPath);
                            entryPath = Path.GetFullPath(entryPath);
                        }
                        else if (entryPath.IndexOf("://") < 0)
                        {
                            entryPath = Path.Combine(Path.GetDirectoryName(fileName), entryPath);
                            entryPath = Path.GetFullPath(entryPath);
                        }
                        try
                        {
                            if (File.Exists(entryPath))
                            {
                                // The type test searches InputFilesFilter for '*' plus the
                                // lower-cased extension as a substring, so a.MP3 looks for
                                // "*.mp3".
                                if (Module.InputFilesFilter.IndexOf("*" + Path.GetExtension(entryPath).ToLower()) >= 0)
                                {
                                    MP3JoinerExpert.frmMain.Instance.AddFile(entryPath);
                                }
                                else
                                {
                                    MP3JoinerExpert.frmMain.Instance.SilentAddErr += TranslateHelper.Translate("Error wrong file type !") + " " + entryPath + "\r\n";
                                }
                            }
                            else if (Directory.Exists(entryPath))
                            {
                                MP3JoinerExpert.frmMain.Instance.AddFolder(entryPath);
                            }
                            else
                            {
                                MP3JoinerExpert.frmMain.Instance.SilentAddErr += TranslateHelper.Translate("Error. File or Directory not found !") + " " + entryPath + "\r\n";
                            }
                        }
                        catch (Exception)
                        {
                            // A failure on one entry is logged with its path, and the loop goes on
                            // with the next track.
                            MP3JoinerExpert.frmMain.Instance.SilentAddErr += TranslateHelper.Translate("Error. File or Directory could not be added !") + " " + entryPath + "\r\n";
                        }
                    }
                }
            }
            catch (Exception ex2)
            {
                // XML parse errors, and failures while converting or resolving a location (outside
                // the per-entry try), end the import here.
                MP3JoinerExpert.frmMain.Instance.SilentAddErr += TranslateHelper.Translate("Error could not read file !") + " " + ex2.Message + "\r\n";
            }
            finally
            {
                MP3JoinerExpert.frmMain.Instance.SilentAdd = false;
            }
        }

        /// <summary>
        /// Reads a PLS playlist with a regex rather than as an INI file. Each FileN=value, where N
        /// is one or more digits, is one entry, taken in the order it appears in the text.
        /// </summary>
        public static void ImportPls(string fileName)
        {
            Regex regex = new Regex("File\\d+=(?<file>.+)", RegexOptions.Multiline);
            try
            {
                string xml = File.ReadAllText(fileName);
                MatchCollection matchCollection = regex.Matches(xml);
                for (int i = 0; i < matchCollection.Count; i++)
                {
                    string text = "";
                    try
                    {
                        // The value group stops before '\n' but keeps the '\r' of a CRLF line end,
                        // which is trimmed here, so "File1=a.mp3\r" gives a.mp3.
                        text = matchCollection[i].Groups["file"].Value.TrimEnd('\r');
                        if (text.IndexOf("://") >= 0)
                        {
                            if (!text.ToLower().StartsWith("file:///"))
                            {
                                continue;
                            }
                            text = new Uri(text).LocalPath;
                        }
                        // Rooted paths pass through Combine unchanged, and relative ones are taken
                        // from the playlist's folder.
                        text = Path.Combine(Path.GetDirectoryName(fileName), text);
                        text = Path.GetFullPath(text);
                        if (File.Exists(text))
                        {
                            if (Module.InputFilesFilter.IndexOf("*" + Path.GetExtension(text).ToLower()) >= 0)
                            {
                                MP3JoinerExpert.frmMain.Instance.AddFile(text);
                            }
                            else
                            {
                                MP3JoinerExpert.frmMain.Instance.SilentAddErr += TranslateHelper.Translate("Error wrong file type !") + " " + text + "\r\n";
                            }
                        }
                        else if (Directory.Exists(text))
                        {
                            MP3JoinerExpert.frmMain.Instance.AddFolder(text);
                        }
                        else
                        {
                            MP3JoinerExpert.frmMain.Instance.SilentAddErr += TranslateHelper.Translate("Error. File or Directory not found !") + " " + text + "\r\n";
                        }
                    }
                    catch (Exception)
                    {
                        // Here path conversion and resolution sit inside the per-entry try, so a
                        // bad value is logged with its text and the remaining entries are still
                        // processed.
                        MP3JoinerExpert.frmMain.Instance.SilentAddErr += TranslateHelper.Translate("Error. File or Directory could not be added !") + " " + text + "\r\n";
                    }
                }
            }
            catch (Exception ex2)
            {
                MP3JoinerExpert.frmMain.Instance.SilentAddErr += TranslateHelper.Translate("Error could not read file !") + " " + ex2.Message + "\r\n";
            }
            finally
            {
                // SilentAdd is left false on exit, whatever its value was on entry.
                MP3JoinerExpert.frmMain.Instance.SilentAdd = false;
            }
        }

        /// <summary>
        /// Reads an ASX playlist in which each ref element at any depth that has an href attribute
        /// is one entry. Ref elements without href are skipped. Setup and cleanup of SilentAdd
        /// match ImportXspf.
        /// </summary>
        public static void ImportAsx(string fileName)
        {
            try
            {
                MP3JoinerExpert.frmMain.Instance.SilentAdd = true;
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                string text = File.ReadAllText(fileName);
                text = RemoveXmlNamespaces(text);
                xmlDocument.LoadXml(text);
                XmlNodeList xmlNodeList = xmlDocument.DocumentElement.SelectNodes("//ref");
                if (xmlNodeList == null)
                {
                    return;
                }
                for (int i = 0; i < xmlNodeList.Count; i++)
                {
                    if (xmlNodeList[i].Attributes["href"] != null)
                    {
                        string entryPath = xmlNodeList[i].Attributes["href"].Value;
                        if (entryPath.StartsWith("file:///"))
                        {
                            entryPath = new Uri(entryPath).LocalPath;
                            entryPath = Path.Combine(Path.GetDirectoryName(fileName), entryPath);
                            entryPath = Path.GetFullPath(entryPath);
                        }
                        else
                        {
                            if (entryPath.IndexOf("://") >= 0)
                            {
                                continue;
                            }
                            entryPath = Path.Combine(Path.GetDirectoryName(fileName), entryPath);
                            entryPath = Path.GetFullPath(entryPath);
                        }
                        try
                        {
                            if (File.Exists(entryPath))
                            {
                                if (Module.InputFilesFilter.IndexOf("*" + Path.GetExtension(entryPath).ToLower()) >= 0)
                                {
                                    MP3JoinerExpert.frmMain.Instance.AddFile(entryPath);
                                }
                                else
                                {
                                    MP3JoinerExpert.frmMain.Instance.SilentAddErr += TranslateHelper.Translate("Error wrong file type !") + " " + entryPath + "\r\n";
                                }
                            }
                            else if (Directory.Exists(entryPath))
                            {
                                MP3JoinerExpert.frmMain.Instance.AddFolder(entryPath);
                            }
                            else
                            {
                                MP3JoinerExpert.frmMain.Instance.SilentAddErr += TranslateHelper.Translate("Error. File or Directory not found !") + " " + entryPath + "\r\n";
                            }
                        }
                        catch (Exception)
                        {
                            MP3JoinerExpert.frmMain.Instance.SilentAddErr += TranslateHelper.Translate("Error. File or Directory could not be added !") + " " + entryPath + "\r\n";
                        }
                    }
                }
            }
            catch (Exception ex2)
            {
                // As in ImportXspf, parse errors and failures while converting or resolving an
                // href end the import here.
                MP3JoinerExpert.frmMain.Instance.SilentAddErr += TranslateHelper.Translate("Error could not read file !") + " " + ex2.Message + "\r\n";
            }
            finally
            {
                MP3JoinerExpert.frmMain.Instance.SilentAdd = false;
            }
        }
    }
}
