namespace StickLogPro
{
    /// <summary>
    /// Asks fStart.bSave for the name under which the current settings are kept as a profile. The
    /// caller reads Profilename after an OK result.
    /// </summary>
    public class fProfileName : fInputName
    {
        public fProfileName() : base(Strings.strProfile, Strings.strName, "")
        {
        }

        public string Profilename
        {
            get { return inputName; }
        }
    }
}
