// Stand-in for the licence library behind RegistrationAL.MyActiveLock. It always refuses: no
// licence is ever found, and no code registers one. Only the members RegistrationAL and
// SettingsWindow call are here.
namespace Licensing
{
    using System;
    using System.ComponentModel;
    using System.Security.Cryptography;
    using System.Text;

    public class ActiveLock
    {
        /// <summary>
        /// The code a user sends to get a liberation code, computed from this machine and user.
        /// </summary>
        public string InstallationCode
        {
            get
            {
                using (var sha = SHA1.Create())
                {
                    byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "\\" + Environment.UserName));
                    return BitConverter.ToString(hash, 0, 10);
                }
            }
        }

        /// <summary>
        /// Asks for this machine's licence. Message tells why there is none.
        /// </summary>
        public bool Acquire(ref string Message)
        {
            Message = "No licence is registered on this machine.";
            return false;
        }

        /// <summary>
        /// The level and class of the licence found by Acquire; none without a licence.
        /// </summary>
        public string RegisteredLevel
        {
            get { return null; }
        }

        public string LicenseClass
        {
            get { return null; }
        }

        public void Register(string LibKey, ref string Message)
        {
            throw new LicenseException(typeof(ActiveLock), this, "The liberation code is not valid for this installation.");
        }
    }
}
