// Stand-in for the licence library. It stands for a licence server and always refuses: every
// key, resource, date and setting gives a demo licence, so the program runs in demo mode.
namespace TreeksLicensingLibrary2
{
    public class License
    {
        /// <summary>Always true: the stand-in unlocks nothing.</summary>
        public bool IsDemo
        {
            get { return true; }
        }
    }

    public class HardwareID
    {
    }
}

namespace TreeksLicensingLibrary2.EasyIntegration
{
    public class TLLInterface
    {
        public TLLInterface(string resource, string key, bool online)
        {
            MyLicense = new License();
        }

        public License MyLicense { get; private set; }
    }
}
