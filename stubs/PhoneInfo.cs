// Stand-in for the phone's radio information (PhoneInfo). The radio is a device: the inserted SIM's IMSI
// is read from the environment variable SMARTSUITE_IMSI (unset or empty: no SIM); the other values are empty.
using System;

namespace SmartSuite
{
    public static class PhoneInfo
    {
        public static void GetInfo(out string manufacturer, out string model, out string revision, out string imei, out string imsi)
        {
            manufacturer = "";
            model = "";
            revision = "";
            imei = "";
            imsi = Environment.GetEnvironmentVariable("SMARTSUITE_IMSI") ?? "";
        }
    }
}
