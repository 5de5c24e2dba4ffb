/*
 * Holds the settings of one logger profile, stores each profile as its own XML file named after
 * ProfileName, and loads every XML file in the configured profile folder. When a file fails to
 * parse, Load tries once to repair it by rewriting one line and parsing again. It returns null
 * when the file is not a profile or cannot be read, and loadProfiles leaves those files out.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace StickLogPro
{
    public class cProfiles
    {
        public string ProfileName;
        /// <summary>
        /// TEMPSTICK2 and HUMISTICK carry explicit values; TEMPSTICK is 0, which is also the enum's
        /// default.
        /// </summary>
        public enum LoggerType { TEMPSTICK = 0, TEMPSTICK2 = 0x50, HUMISTICK = 0x10 };
        public LoggerType UnitType;
        public enum DelayType { IMMEDIATE = 0, FIXEDDELAY = 1, DATEDDELAY = 2 };
        public DelayType dDelayType;
        public long dFixedDelay;
        public DateTime dDatedDelay;
        public string Sender;
        public string Receiver;
        public string Operator;
        public short AcqInterval;
        public double THTHRESH;
        public double TLTHRESH;
        public double AbsoluteMaximum;
        public double AbsoluteMinimum;
        public double ActivationEnergy;
        public double mins2IgnoreStart;
        public double mins2IgnoreStop;
        public bool CriteriaEnabled;

        private void Init()
        {
            ProfileName = "New Profile";
            UnitType = LoggerType.TEMPSTICK;
            dDelayType = DelayType.IMMEDIATE;
            dFixedDelay = 0;
            // dDatedDelay starts at the moment of construction, and Sender comes from the
            // application settings.
            dDatedDelay = System.DateTime.Now;
            Sender = Properties.Settings.Default.Sender;
            Receiver = "";
            Operator = "";
            AcqInterval = 1;
            THTHRESH = 30;
            TLTHRESH = -30;
            AbsoluteMaximum = 50;
            AbsoluteMinimum = -50;
            ActivationEnergy = 83;
            mins2IgnoreStart = 0;
            mins2IgnoreStop = 0;
            CriteriaEnabled = false;
        }

        public cProfiles() { Init(); }

        public bool Save(string path)
        {
            bool bOk = true;
            try
            {
                string fileName;
                ObjectXMLSerializer MXmlS = new ObjectXMLSerializer();
                // Two profiles with the same ProfileName under one path write to the same file, so
                // the later save replaces the earlier one.
                fileName = path + ProfileName + ".xml";
                MXmlS.Save(this, fileName);
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.Message);
                bOk = false;
            }
            return bOk;
        }

        public static cProfiles Load(string File)
        {
            cProfiles Profile = new cProfiles();

            try
            {
                ObjectXMLSerializer MXmlS = new ObjectXMLSerializer();
                // On success the loaded object replaces the default-built one; any failure moves
                // to the repair path below.
                Profile = (cProfiles)MXmlS.Load(new cProfiles(), File);
            }
            catch (Exception Ex)
            {
                // probably a profile from an older version
                if (System.IO.File.Exists(File))
                {
                    System.Collections.ArrayList file = new System.Collections.ArrayList();

                    using (StreamReader sr = new StreamReader(File))
                    {
                        string line;
                        byte contador = 0;
                        while ((line = sr.ReadLine()) != null)
                        {
                            // The second line (contador 1) must contain cProfiles; otherwise null
                            // is returned and the file is left unchanged.
                            if (contador == 1)
                                if (line.IndexOf("cProfiles") == -1)
                                    return null;
                            // The sixth line (index 5) is replaced with a default dFixedDelay
                            // element, and the file is rewritten in place before it is parsed a
                            // second time; if that parse fails too, the file is put back as it was.
                            if (contador++ != 5)
                                file.Add(line);
                            else
                                file.Add("  <dFixedDelay>0000000000</dFixedDelay>");
                        }
                    }


                    // The file is read here, before it is rewritten, so that it can be put back if
                    // the second parse fails.
                    byte[] original = System.IO.File.ReadAllBytes(File);
                    using (StreamWriter sw = new StreamWriter(File))
                    {
                        foreach (string line in file)
                        {
                            sw.WriteLine(line);
                        }
                        sw.Close();
                    }

                    //try again
                    try
                    {
                        ObjectXMLSerializer MXmlS = new ObjectXMLSerializer();
                        Profile = (cProfiles)MXmlS.Load(new cProfiles(), File);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                        System.IO.File.WriteAllBytes(File, original);
                        return null;
                    }
                    return Profile;
                }

                // Reached only when the file no longer exists; the first error is logged and null
                // is returned.
                Console.WriteLine(Ex.Message);
                return null;
            }

            return Profile;

        }

        public static System.Collections.Generic.List<cProfiles> loadProfiles()
        {

            System.Collections.Generic.List<cProfiles> Profiles = new System.Collections.Generic.List<cProfiles>();

            // Only .xml files in that folder are read; Directory.GetFiles throws for a missing
            // folder, and nothing here catches that.
            string[] allfiles = Directory.GetFiles(Properties.Settings.Default.ProfilePath, "*.xml");
            foreach (string file in allfiles)
            {
                cProfiles p = cProfiles.Load(file);
                if (p != null)
                {
                    Profiles.Add(p);
                    p = null;
                }
            }
            return Profiles;
        }
    }
}
