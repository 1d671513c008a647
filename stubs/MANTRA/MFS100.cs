// Stand-in for the MANTRA MFS100 fingerprint scanner SDK: no scanner is attached here, so Init and AutoCapture report "device not found"; MatchISO compares two templates byte by byte.
using System.Drawing;

namespace MANTRA
{
    public class FingerData
    {
        public byte[] ISOTemplate { get; set; }
        public Bitmap FingerImage { get; set; }
    }

    public class MFS100
    {
        public const int Success = 0;
        public const int DeviceNotFound = -1;
        public const int InvalidTemplate = -2;

        public int Init()
        {
            return DeviceNotFound;
        }

        public int AutoCapture(ref FingerData fingerData, int timeOut, bool detectFinger, bool extractTemplate)
        {
            return DeviceNotFound;
        }

        public string GetErrorMsg(int errorCode)
        {
            switch (errorCode)
            {
                case Success: return "Success";
                case DeviceNotFound: return "MFS100 fingerprint device not found.";
                case InvalidTemplate: return "Invalid fingerprint template.";
                default: return "Fingerprint device error " + errorCode + ".";
            }
        }

        // Score 0..10000: the share of equal bytes over the longer template.
        public int MatchISO(byte[] probeTemplate, byte[] galleryTemplate, ref int score)
        {
            if (probeTemplate == null || galleryTemplate == null || probeTemplate.Length == 0 || galleryTemplate.Length == 0)
            {
                return InvalidTemplate;
            }
            int same = 0;
            for (int i = 0; i < probeTemplate.Length && i < galleryTemplate.Length; i++)
            {
                if (probeTemplate[i] == galleryTemplate[i])
                {
                    same++;
                }
            }
            score = (int)(10000L * same / System.Math.Max(probeTemplate.Length, galleryTemplate.Length));
            return Success;
        }
    }
}
