// Stand-in for the maker's licence manager (LicMan) and its UnixTime helper, which cannot be had
// here. It is compiled into RenteNex (RenteNex.csproj) and always refuses: the status is NONE,
// every search, verify, move and write fails, and no key (CreateKey's included) ever validates.
// Only CreateIdentification does real work: it gives this machine's identification text that
// the start window shows for the registration e-mail.
using System;
using System.Security.Cryptography;
using System.Text;

namespace RenteNex
{
    public static class UnixTime
    {
        /// <summary>Unix time 0 (1970-01-01 UTC), the end date of a licence without an end.</summary>
        public static DateTime UnixTimestamp()
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        }
    }

    public class LicMan
    {
        public enum LicenceType { NONE, LOCAL_OK, STORAGE_OK }

        public event EventHandler ChangeLicenceEvent = delegate { };
        public string LocalID { get; private set; }
        public LicenceType LicenceStatus { get { return LicenceType.NONE; } }

        private readonly string product;

        public LicMan(string product, string directory)
        {
            this.product = product;
            this.LocalID = Hash(Environment.MachineName + "|" + Environment.UserName + "|" + Environment.ProcessorCount);
        }

        public LicenceType GetLicenceStatus() { return LicenceType.NONE; }

        /// <summary>Machine name, user, system and the ID derived from them and the program's drive.</summary>
        public string CreateIdentification(string drive)
        {
            return "Computer: " + Environment.MachineName + "\r\nUser: " + Environment.UserName
                + "\r\nSystem: " + Environment.OSVersion + "\r\nDrive: " + drive
                + "\r\nID: " + Hash(LocalID + "|" + product + "|" + drive);
        }

        public bool SearchAndVerifyLicence() { return false; }
        public bool MoveLicenceToLocal() { return false; }
        public bool MoveLicenceToDisc(string destination) { return false; }
        public bool WriteLocalLicence(string key) { return false; }
        public string GetLicenceLocalKey() { return ""; }
        public DateTime GetLicenceDateTimeEnd() { return UnixTime.UnixTimestamp(); }

        /// <summary>A key in the key format; the stand-in accepts none, so it never validates.</summary>
        public static string CreateKey(string localID, DateTime end)
        {
            return localID + "-" + ((long)(end - UnixTime.UnixTimestamp()).TotalSeconds).ToString("X8");
        }

        public void Start() { }
        public void Stop() { }
        public void Close() { }

        private static string Hash(string s)
        {
            byte[] h = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(s));
            return BitConverter.ToString(h, 0, 8);
        }
    }
}
