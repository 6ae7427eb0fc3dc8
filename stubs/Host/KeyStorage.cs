// Stand-in for the host's key storage: it keeps the key in memory.
using Monetization.Services;

namespace Host
{
    public class MemoryLicenseStorage : ILicenseStorage
    {
        private string _key;

        public MemoryLicenseStorage(string key = null)
        {
            _key = key;
        }

        public string Read() => _key;

        public void Save(string key) => _key = key;

        public void Delete() => _key = null;
    }
}
