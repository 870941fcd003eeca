namespace CommLib
{
    public class SerialCommunicationBase
    {
        /// <summary>
        /// The values of System.IO.Ports.Parity; the upper-case names are the same values.
        /// </summary>
        public enum Parity
        {
            None = 0,
            Odd = 1,
            Even = 2,
            NONE = None,
            ODD = Odd,
            EVEN = Even
        }

        public enum StopBit
        {
            One,
            Two
        }
    }
}
