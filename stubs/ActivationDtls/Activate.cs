// Stand-in for the licence library: it always refuses, as every hash it makes is a fresh random value that matches no stored key.
using System;

namespace ActivationDtls
{
    public class Activate
    {
        public string GetHash(string productKey)
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
