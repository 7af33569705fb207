namespace PIMdeV5.dalnetor.License
{
    using Licensing;

    /// <summary>
    /// The add-in's registration: asks the licence library whether this machine holds a licence,
    /// and gives the settings window the install code and the library to register with.
    /// </summary>
    public class RegistrationAL
    {
        public ActiveLock MyActiveLock = new ActiveLock();

        /// <summary>
        /// Non-empty after load() when there is no valid licence; strStatus then says which
        /// RegistrationState it is.
        /// </summary>
        public string strMsg;
        public string strStatus;
        public string strRegisteredLevel;
        public string strLicenseClass;

        public void load()
        {
            strMsg = "";
            if (MyActiveLock.Acquire(ref strMsg))
            {
                strStatus = RegistrationState.registered.ToString();
                strRegisteredLevel = MyActiveLock.RegisteredLevel;
                strLicenseClass = MyActiveLock.LicenseClass;
            }
            else
            {
                strStatus = RegistrationState.unregistered.ToString();
            }
        }

        public string generateInstallCode()
        {
            return MyActiveLock.InstallationCode;
        }
    }
}
