using System.IO;
using System.Xml;
using System.Configuration.Install;
using Microsoft.Win32;
using System.Windows.Forms;

namespace PCRunLog
{
    public static class XDoc
    {
        public static XmlDocument xdoc = new XmlDocument();
        private static string m_dbPath = "";

        /// <summary>
        /// Static class XDoc has some general commodity methods and properties for other classes to use
        /// One example is it loads a XmlDocument that can be used protectedly across the application.
        /// </summary>
        static XDoc()
        {
            // The key is opened writable, so this call can fail for a user without write access
            // even though it is only read here.
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\ZENVETEC\PCRunLog1.4", true);

            // GetValue returns null when DbPath is absent; the cast fails if the value is stored
            // as a non-string registry type.
            m_dbPath = rk != null ? (string) rk.GetValue("DbPath") : null;
            if (rk != null) rk.Close();
            if (string.IsNullOrEmpty(m_dbPath))
            {
                MessageBox.Show("There is no location for the database in the registry! Please reinstall the software or contact customer support", "Error Encountered", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Without a path, xdoc stays an empty document, so GetWorkoutType returns -1 for
                // every name.
                return;
            }
            // A missing file is skipped silently and leaves xdoc empty, unlike a missing registry
            // value, which shows a message.
            if (File.Exists(m_dbPath))
            {
                xdoc.Load(m_dbPath);
            }
        }

        /// <summary>
        /// Gets the workout type from the xml database... this is an enumerated type of numbers understood in the db and single values int he logbook DB...
        /// The long and short are useful for having a string understood key to properly labelling the workout type as the workout list changes...
        /// </summary>
        /// <returns>0=AFP 1=Test 2=Workout</returns>
        public static int GetWorkoutType(string sworkouttype)
        {
            string sreturn = "";
            //Get the xml elements
            XmlElement elm = xdoc.DocumentElement;
            bool bfound = false;
            if (elm != null && elm.HasChildNodes)
            {
                //Find the worktouttype element
                foreach (XmlNode n in elm)
                {
                    if (n.Name == "WorkoutTypes")
                    {
                        foreach (XmlNode workoutnode in n)
                        {
                            if (workoutnode.Name == "WorkoutType")
                            {
                                // Name must come before Value on the same element: a Value seen
                                // before the matching Name is ignored, and the flag then stays set
                                // and can match the next element's Value.
                                foreach (XmlAttribute a in workoutnode.Attributes)
                                {
                                    if (a.Name == "Name")
                                    {
                                        if (sworkouttype == a.Value)
                                        {
                                            bfound = true;
                                        }
                                    }
                                    if (a.Name == "Value")
                                    {
                                        if (bfound)
                                        {
                                            sreturn = a.Value;
                                            bfound = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Only the exact stored strings "0", "1" and "2" map to codes; an unknown name, a
            // missing Value or any other stored text yields -1.
            if (sreturn == "0")
            {
                return 0; //AFP
            }
            else if (sreturn == "1")
            {
                return 1; //Test
            }
            else if (sreturn == "2")
            {
                return 2; //Workout
            }
            else
            {
                return -1; //Error
            }
        }
    }


}
