/*
 * Keeps the client's user name, password, remember-me flag, server and port in a settings.xml file
 * in the folder of the running assembly. The constructor reads any Setting elements already in
 * that file into a dictionary and takes each known name from it, keeping built-in defaults for
 * names it does not find. Each property setter stores the new value and at once rewrites the whole
 * file through SaveSettings, so after any change the file holds all five values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Client
{
    public class LocalSettings
    {
        private string username = "";
        private string password = "";
        private bool rememberme;
        /// <summary>
        /// These initial values stay when settings.xml is missing or lacks the Server or Port
        /// setting.
        /// </summary>
        private string server = "localhost";
        private int port = 8080;
        private XmlWriterSettings writerSettings;
        private string settingsFile;

        public LocalSettings()
        {
            // Make sure that all setting makes it's way into the settingsDict
            writerSettings = new XmlWriterSettings();
            writerSettings.Indent = true;
            writerSettings.IndentChars = "    ";
            // The path depends on where the assembly lies, not on the working directory.
            settingsFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + "settings.xml";

            Dictionary<string, string> settingsDict = new Dictionary<string, string>();
            if (File.Exists(settingsFile))
            {
                using (XmlTextReader reader = new XmlTextReader(settingsFile))
                {
                    // With no resolver the reader does not fetch external resources such as a
                    // referenced DTD.
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        reader.MoveToContent();
                        if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "Setting"))
                        {
                            string key = reader.GetAttribute("Name");
                            // ReadString returns the element's text; a later Setting with the same
                            // Name overwrites an earlier one.
                            string val = reader.ReadString();
                            settingsDict[key] = val;
                        }
                    }
                }

                username = settingsDict.ContainsKey("Username") ? settingsDict["Username"] : "";
                password = settingsDict.ContainsKey("Password") ? settingsDict["Password"] : "";
                // Convert throws FormatException on text it cannot parse, e.g. Port "abc"; "True"
                // and "False", as SaveSettings writes them, read back.
                rememberme = settingsDict.ContainsKey("Rememberme") ? Convert.ToBoolean(settingsDict["Rememberme"]) : false;
                server = settingsDict.ContainsKey("Server") ? settingsDict["Server"] : "localhost";
                port = settingsDict.ContainsKey("Port") ? Convert.ToInt32(settingsDict["Port"]) : 8080;
            }
        }

        /////////// Properties ///////////
        #region Properties

        public string Username
        {
            get { return username; }
            set
            {
                username = value;
                // Each assignment rewrites the file, so setting all five properties writes it five
                // times.
                SaveSettings();
            }
        }

        public string Password
        {
            get { return password; }
            set
            {
                password = value;
                SaveSettings();
            }
        }

        public bool RememberMe
        {
            get { return rememberme; }
            set
            {
                rememberme = value;
                SaveSettings();
            }
        }

        public string Server
        {
            get { return server; }
            set
            {
                server = value;
                SaveSettings();
            }
        }

        public int Port
        {
            get { return port; }
            set
            {
                port = value;
                SaveSettings();
            }
        }

        #endregion

        internal void SaveSettings()
        {
            // Create the diffrent settings
            Dictionary<string, string> settingsDict = new Dictionary<string, string>();
            // All five values are written each time; names read from the file that are not among
            // them are not kept.
            settingsDict["Username"] = username;
            settingsDict["Password"] = password;
            settingsDict["Rememberme"] = Convert.ToString(rememberme);
            settingsDict["Server"] = server;
            settingsDict["Port"] = Convert.ToString(port);

            // XmlWriter.Create replaces any file already at the path.
            using (XmlWriter w = XmlWriter.Create(settingsFile, writerSettings))
            {
                w.WriteStartElement("Settings");
                foreach (KeyValuePair<string, string> kvp in settingsDict)
                {
                    w.WriteStartElement("Setting");
                    w.WriteStartAttribute("Name");
                    w.WriteValue(kvp.Key);
                    w.WriteEndAttribute();
                    w.WriteString(kvp.Value.ToString());
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.Flush();
            }
        }
    }
}
