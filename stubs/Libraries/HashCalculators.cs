// Stand-in for the maker's shared Common.Tools.HashCalculators library: a hash of this machine.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Common.Tools.HashCalculators
{
    public interface IHashCalculator
    {
        Hash GetHash();
    }

    /// <summary>
    /// Hash bytes that print as lowercase hex.
    /// </summary>
    public class Hash
    {
        private readonly byte[] _bytes;

        public Hash(byte[] bytes)
        {
            _bytes = bytes;
        }

        public override string ToString() => BitConverter.ToString(_bytes).Replace("-", "").ToLowerInvariant();
    }

    /// <summary>
    /// Hashes this machine's name with SHA-256.
    /// </summary>
    public class MachineNameHashCalculator : IHashCalculator
    {
        public Hash GetHash()
        {
            using (var sha = SHA256.Create())
            {
                return new Hash(sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName)));
            }
        }
    }
}
