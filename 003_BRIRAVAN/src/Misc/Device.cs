using System;
using System.Text;

namespace BRIRAVAN.Misc
{
    /// <summary>
    /// Identification of the connected device, read with Modbus function 17 (report slave ID).
    /// </summary>
    public class Device
    {
        /// <summary>
        /// Raised when the identification changes (Set with new data, Reset).
        /// </summary>
        public event EventHandler ActValue_Changed = delegate { };

        /// <summary>
        /// Set while the identification is to be read from the device.
        /// </summary>
        public bool Enable;
        public string OwnerName;
        /// <summary>
        /// True once a valid identification has been read; Reset clears it.
        /// </summary>
        public bool Ready;
        public uint BootVersion, BootUpdate, BootRepair;
        public uint DeviceSW, DeviceVersion, DeviceUpdate, DeviceRepair;
        public string InfoHW = "", InfoSW = "", InfoCreate = "";

        public Device(string Name)
        {
            OwnerName = Name;
        }

        public void Reset()
        {
            string before = Key();
            Ready = false;
            BootVersion = BootUpdate = BootRepair = 0;
            DeviceSW = DeviceVersion = DeviceUpdate = DeviceRepair = 0;
            InfoHW = InfoSW = InfoCreate = "";
            if (Key() != before) ActValue_Changed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Parses a function-17 reply (CRC already checked by the caller), laid out as the boot
        /// loader's identify reply: [0] unit address, [1] 17, [2] byte count N, [3] 7,
        /// [4] [5] [6] boot loader version.update.repair, [7] SW, [8] [9] [10]
        /// version.update.repair, from [11] the text "HW_SW_Create" ended by 0, then CRC lo, hi.
        /// N = 4 means no main program: only the boot loader version is given. Returns false for
        /// any other reply.
        /// </summary>
        public bool Set(byte[] reply, int length)
        {
            if (length < 9 || reply[1] != 17 || reply[3] != 7 || reply[2] + 5 != length) return false;
            if (reply[2] != 4 && reply[2] < 8) return false;
            string before = Key();
            BootVersion = reply[4];
            BootUpdate = reply[5];
            BootRepair = reply[6];
            DeviceSW = DeviceVersion = DeviceUpdate = DeviceRepair = 0;
            InfoHW = InfoSW = InfoCreate = "";
            if (reply[2] >= 8)
            {
                DeviceSW = reply[7];
                DeviceVersion = reply[8];
                DeviceUpdate = reply[9];
                DeviceRepair = reply[10];
                int end = 11;
                while (end < length - 2 && reply[end] != 0) end++;
                string[] info = Encoding.ASCII.GetString(reply, 11, end - 11).Split(new[] { '_' }, 3);
                InfoHW = info[0];
                if (info.Length > 1) InfoSW = info[1];
                if (info.Length > 2) InfoCreate = info[2];
            }
            Ready = true;
            if (Key() != before) ActValue_Changed(this, EventArgs.Empty);
            return true;
        }

        private string Key()
        {
            return string.Join("|", Ready, BootVersion, BootUpdate, BootRepair, DeviceSW, DeviceVersion,
                DeviceUpdate, DeviceRepair, InfoHW, InfoSW, InfoCreate);
        }
    }
}
