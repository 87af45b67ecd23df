/*
 * Snapshots a vault file's name, lock state and lock holder at construction, alongside a path and
 * configuration name supplied by the caller. IsEditable then compares a login name against that
 * stored lock holder. All values can be reassigned later through the properties.
 */
namespace BRIVIMEX.ES.EPDM.PropertyEditPDM
{
    using System;

    class FileInfo
    {
        private string fileName;
        private string filePath;
        private string configName;
        private bool isLocked;
        private string lockUser;

        public FileInfo(global::EPDM.Interop.epdm.IEdmFile5 epFile, string _filePath, string _configName)
        {
            this.fileName = epFile.Name;
            this.filePath = _filePath;
            this.configName = _configName;

            this.isLocked = epFile.IsLocked;
            string lockUserName = "";
            // With no locking user the stored lock holder becomes an empty string rather than
            // null.
            if (epFile.LockedByUser != null)
            {
                lockUserName = epFile.LockedByUser.Name;
            }
            this.lockUser = lockUserName;
        }

        public bool IsEditable(string loginName)
        {
            bool bEditable = false;

            // String.Equals here is case-sensitive and ordinal. A file locked by nobody therefore
            // returns false for any non-empty login. Checking IsLocked alone is not enough,
            // because it does not say who holds the lock.
            if (this.lockUser.Equals(loginName))
            {
                bEditable = true;
            }

            return bEditable;
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        public string ConfigName
        {
            get { return configName; }
            set { configName = value; }
        }

        public bool IsLocked
        {
            get { return isLocked; }
            set { isLocked = value; }
        }

        public string LockUser
        {
            get { return lockUser; }
            set { lockUser = value; }
        }
    }
}
