using System;
using System.Text;

namespace BraroVan.RtuModel
{
    //      - Version numbers:      FW_REVISION >= 400. Release version number equal to a value FW_REVISION divided by 100 plus a revision number equal to a value FW_REVISION modulo 100 
    //                              Ex.: If FW_REVISION = 432 then version number is 'x04.32'
    //
    //      - Custom builds:        FW_BUILD     >= 20000 and FW_BUILD < 30000 : 'Cyy.nn'  where 'yy.nn' is the number in FW_BUILD modulo 10000
    //                              FW_BUILD     >= 10000 and FW_BUILD < 20000 : 'Byy.nn'  where 'yy.nn' is the number in FW_BUILD modulo 10000
    //                              FW_BUILD     >= 0     and FW_BUILD < 10000 : 'Ayy.nn'  where 'yy.nn' is the number in FW_BUILD modulo 10000

    public struct RtuFirmwareInfo
    {
        public int MACHINE_ID;
        public int FW_CODE;             // 2670 => MEC
        public int FW_REVISION;         // Older than C04.00 equal to Old revision num, greather equal to C04.00 equal to new revision num (see doc)
        public int FW_BUILD;
        public int FW_MODEL;
        public int FW_OPTIONS;

        public RtuFirmwareInfo(int id, int code, int revision, int build, int model, int options)
        {
            MACHINE_ID = id;
            FW_CODE = code;
            FW_REVISION = revision;
            FW_BUILD = build;
            FW_MODEL = model;
            FW_OPTIONS = options;
        }

        /// <summary>
        /// Only the high byte of MACHINE_ID is tested; the low byte can be anything.
        /// </summary>
        public bool IsFirmwareMachineCompatible
        {
            get
            {
                return ((MACHINE_ID & 0xFF00) == SEAL.MACHINE_ID) ? true : false;
            }
        }

        public bool IsFirmwareSealCompatible
        {
            get
            {
                return (((MACHINE_ID & 0xFF00) == SEAL.MACHINE_ID) && (FW_CODE == SEAL.FW_CODE) && (FW_REVISION >= SEAL.FW_MIN_REV)) ? true : false;
            }
        }

        public bool IsRtuModelCompatible(int model)
        {
            return (((MACHINE_ID & 0xFF00) == SEAL.MACHINE_ID) && (FW_CODE == SEAL.FW_CODE) && (FW_REVISION >= SEAL.FW_MIN_REV) && (FW_MODEL == model)) ? true : false;
        }

        public string GetRevisionLabel()
        {
            if (((MACHINE_ID & 0xFF00) == SEAL.MACHINE_ID) && (FW_CODE == SEAL.FW_CODE))
            {
                StringBuilder strBuilder = new StringBuilder();

                if (FW_REVISION >= SEAL.FW_MIN_REV)
                {
                    // Example: FW_REVISION 432 with FW_BUILD 20517 gives "x04.32 C05.17".
                    int release =  FW_REVISION / 100;
                    int revision = FW_REVISION % 100;

                    // The build number modulo 10000 is split into two two-digit parts, so 10517
                    // gives 05 and 17.
                    int builder =  FW_BUILD % 10000 / 100;
                    int changing = FW_BUILD % 10000 % 100;

                    // A build of 30000 or more is shown as a plain release with no build suffix;
                    // below that the letter C, B or A follows the ten-thousands band.
                    if (FW_BUILD >= SEAL.FW_BUILD_RELEASE)
                    {
                        strBuilder.Append("v" + release.ToString("D2") + "." + revision.ToString("D2"));
                    }
                    else if (FW_BUILD >= SEAL.FW_BUILD_RC)
                    {
                        strBuilder.Append("x" + release.ToString("D2") + "." + revision.ToString("D2") + " C" + builder.ToString("D2") + "." + changing.ToString("D2"));
                    }
                    else if (FW_BUILD >= SEAL.FW_BUILD_BETA)
                    {
                        strBuilder.Append("x" + release.ToString("D2") + "." + revision.ToString("D2") + " B" + builder.ToString("D2") + "." + changing.ToString("D2"));
                    }
                    else
                    {
                        strBuilder.Append("x" + release.ToString("D2") + "." + revision.ToString("D2") + " A" + builder.ToString("D2") + "." + changing.ToString("D2"));
                    }
                }
                else
                {
                    // Revisions below 400 use only the revision number, so 312 gives "v03.12" and
                    // the build is ignored.
                    int release = FW_REVISION / 100;
                    int revision = FW_REVISION % 100;

                    strBuilder.Append("v" + release.ToString("D2") + "." + revision.ToString("D2")); 
                }

                return strBuilder.ToString();
            }

            // Returned whenever the machine id high byte is not 0x4E or FW_CODE is not 2670.
            return "UNDEF";
        }
    }
}
