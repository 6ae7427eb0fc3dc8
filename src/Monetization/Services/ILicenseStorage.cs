namespace Monetization.Services
{
    /// <summary>
    /// Keeps one licence key.
    /// </summary>
    public interface ILicenseStorage
    {
        string Read();

        void Save(string key);

        void Delete();
    }
}
