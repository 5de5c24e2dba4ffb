using System;

namespace Data
{
    /// <summary>
    /// A logging profile as the SRI unit stores it, under its folder and sub-folder.
    /// </summary>
    [Serializable]
    public class Profile
    {
        public string Name, RootDir, ChildDir;
        public string Sender, Receiver, Operator;
        public long Delay;
        public short Rate;
        public double Max, Min;
        public double AbsoluteMax, AbsoluteMin;
        public double ActivationEnergy;
        public int discardStart, discardStop;
        public bool criteriaEN;
    }
}
