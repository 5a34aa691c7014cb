/*
 * Holds identity and firmware data of an RTU, filled from arrays of 16-bit register values, and
 * compares it with the constants in SEAL and the manager's firmware model. ReadInfos, ReadDefines
 * and ReadConfigGUID check the array length (and some fixed words) before decoding, and fall back
 * to placeholders on a mismatch. Compatibility checks are layered: the high byte of MACHINE_ID,
 * then FW_CODE, then the minimum revision, then the model. The label methods turn revision and
 * build numbers into display strings, and Clear and Remove reset the decoded fields.
 */
using System;
using System.Text;

namespace BraroVan.RtuModel
{
  public class RtuDeviceInfo
  {  
    /// <summary>
    /// Source of the expected firmware model. It is set only by the first constructor and cleared
    /// by Remove, and IsRtuModelCompatible and CheckFirmwareUpdate read it.
    /// </summary>
    private RtuModelManager _mngr;
    private int[]       _defines;
    private string      _name;
    
    public string  IMEI_ID;
    public string  MAC_ID;
    public string  RTU_OPTION;
    public int MACHINE_ID;
    public int BOOT_CODE;
    public int BOOT_BUILD;
    public int FW_CODE;
    public int FW_REVISION;
    public int FW_BUILD;
    public int FW_MODEL;
    public int FW_OPTIONS;
    public Guid CFG_GUID;
    
    public string Name
    { 
      get { return _name; } 
    }
    
    public bool IsFirmwareMachineCompatible
    {
      get 
      {
        // Only the high byte is compared; for example 0x1203 & 0xFF00 gives 0x1200.
        int machine_code = MACHINE_ID & 0xFF00;
        return (machine_code == SEAL.MACHINE_ID); 
      }
    }       
    
    public bool NeedUpgrade
    {
      get { return (FW_REVISION < SEAL.FW_MIN_REV); }
    }
    
    public bool IsFirmwareSealCompatible
    {
      get 
      {
        return ((MACHINE_ID & 0xFF00) == SEAL.MACHINE_ID) && (FW_CODE == SEAL.FW_CODE); 
      }
    }
    
    public bool IsRtuModelCompatible
    {
      get 
      { 
        return ((MACHINE_ID & 0xFF00) == SEAL.MACHINE_ID) && 
               (FW_CODE == SEAL.FW_CODE) &&
               (FW_REVISION >= SEAL.FW_MIN_REV) && 
               (FW_MODEL == _mngr.FW_MODEL); 
      }
    }
    
    public bool IsBootloaderReady
    {
      get { return BOOT_CODE >= SEAL.FW_BOOT_READY; }
    }
         
    public RtuDeviceInfo(RtuModelManager mngr)
    {
      _mngr     = mngr;        
      IMEI_ID   = "UNDEF";
      MAC_ID    = "UNDEF";
      BOOT_CODE = 0;
      BOOT_BUILD= 0;
      MACHINE_ID = 0;
      FW_CODE   = 0;
      FW_REVISION = -1;
      FW_BUILD  = -1;
      FW_MODEL  = -1;
    }
    
    /// <summary>
    /// Builds an instance from known values without a manager, so the checks that read _mngr need
    /// the other constructor; data becomes FW_MODEL and option becomes FW_OPTIONS.
    /// </summary>
    public RtuDeviceInfo(int id, int boot, int code, int rev, int build, int data, int option)
    {
      IMEI_ID = "UNDEF";
      MAC_ID  = "UNDEF";
      
      BOOT_CODE   = boot;
      MACHINE_ID  = id;
      FW_CODE     = code;
      FW_REVISION = rev;
      FW_BUILD    = build;
      FW_MODEL    = data;
      FW_OPTIONS  = option;
    }
    
    
    /// <summary>
    /// Expects exactly seven words in the order machine, code, revision, build, model, options,
    /// boot. The array is rejected, with every field left as it was, unless the high byte of word 0
    /// and word 1 match SEAL.
    /// </summary>
    public bool ReadInfos(int[] values)
    {  
      if(values != null && values.Length == 7 && (values[0] & 0xFF00) == SEAL.MACHINE_ID && values[1] == SEAL.FW_CODE)
      {
        MACHINE_ID  = values[0];
        FW_CODE     = values[1];
        FW_REVISION = values[2];
        FW_BUILD    = values[3];
        FW_MODEL    = values[4];
        FW_OPTIONS  = values[5];
        BOOT_CODE   = values[6];        
        return true;
      }
      return false;
    }
    
    
    /// <summary>
    /// Accepts only a 60-word block whose words 0 and 58 hold the fixed markers 0x5AA5 and 0xA55A;
    /// any other input resets the MAC and IMEI strings to UNDEF.
    /// </summary>
    public void ReadDefines(int[] values)
    {
       if(values != null && values.Length == 60 && values[0] == 0x5AA5 && values[58] == 0xA55A)
       {
          int machine_index;
          byte[] imei_array;
          int imei_length;
          int byte_count, reg_index;
          int lsb, msb;
          StringBuilder buffer;
   
          _defines = values;
                    
          machine_index = 0;
          imei_length   = 0;
          buffer = new StringBuilder();
                    
          // Words 1 to 3 give the MAC, low byte first, two hex digits per byte: word 0x3412 yields
          // "1234", twelve characters in all.
          for(byte_count = 1; byte_count < 4; byte_count++)
          {
             lsb = _defines[byte_count] & 0xFF;
             msb = (_defines[byte_count] >> 8) &0xFF; 
              
             buffer.Append(lsb.ToString("X2"));
             buffer.Append(msb.ToString("X2"));
          }
           MAC_ID = buffer.ToString();
          
          // The low byte of word 4 is the IMEI length and its high byte the first character; the
          // rest come from words 5 to 11, low byte then high byte.
          imei_length = _defines[4] & 0xFF; 
          if(imei_length > 0)
          {
             imei_array = new byte[imei_length];
             imei_array[0] = (byte)(_defines[4] >> 8);
            
             machine_index = 1;
             // The two checks stop mid-word once the length is reached: for length 3, word 5 fills
             // indexes 1 and 2 and the next pass breaks. At most 15 bytes can be filled, so longer
             // lengths leave trailing zero bytes.
             for(reg_index = 5; reg_index < 12; reg_index++)
             {
                if(machine_index < imei_length)
                  imei_array[machine_index++] = (byte)(_defines[reg_index] & 0xFF);
                if(machine_index >= imei_length)
                  break;

                imei_array[machine_index++] = (byte)((_defines[reg_index] >> 8) & 0xFF);
             }

           IMEI_ID = System.Text.Encoding.ASCII.GetString(imei_array);
          }
          else
          {
            // A zero length is reported as NULL, which differs from UNDEF for a rejected block.
            IMEI_ID = "NULL";
          }
       }
       else
       {
          _defines = null;
          IMEI_ID  = "UNDEF";
          MAC_ID   = "UNDEF";
       }  
    }
    
    
    public void ReadConfigGUID(int[] values)
    {
        // Eight words give the 16 GUID bytes, low byte of each word first, and the bytes are
        // passed straight to the Guid(byte[]) constructor.
        if (values != null && values.Length == 8)
        {
            int machine_index = 0;
            byte[] guidbyte = new byte[16];

            foreach (int value in values)
            {
                guidbyte[machine_index++] = (byte)(value & 0xFF);
                guidbyte[machine_index++] = (byte)((value >> 8) & 0xFF);
            }
            CFG_GUID = new Guid(guidbyte);
        }
        else
        {
            // Any other input resets CFG_GUID to a default-constructed Guid.
            CFG_GUID = new Guid();
        }
    }
        
    
    public void ReadDeviceName(int[] values)
    {
       _name = ModbusHelper.GetRegLString(values, 16);
    }
    
    
    public string GetNameLabel()
    {
      // The stored name is used unless it is missing or the literal <NULL>; otherwise FW_OPTIONS 1
      // or 2 picks a fixed model string, and anything else gives UNDEF.
      if(_name != null && _name != "<NULL>")
      {
        return _name;
      }
      else
      {
        if(FW_OPTIONS == 1) return "Z-GPRS2"; 
        if(FW_OPTIONS == 2) return "Z-LOGGER"; 
      }
      return "UNDEF";
    }
    
    
    public string GetDescriptionLabel()
    {
      // For a revision at or above the minimum, FW_REVISION 213 and FW_BUILD 30412 split into
      // 02.13 and, from 412, build 04.12. FW_OPTIONS picks the model name, the first build
      // threshold reached (release, then RC, then beta) chooses v or x with C, B or A, and the
      // boot code is appended. Below the minimum revision only vMM.mm is shown, and an unmatched
      // machine or code gives UNDEF.
      if((MACHINE_ID & 0xFF00) == SEAL.MACHINE_ID && (FW_CODE == SEAL.FW_CODE))
        {
          StringBuilder buffer = new StringBuilder();
          
          if(FW_REVISION >= SEAL.FW_MIN_REV)
          {
            int fw_major = FW_REVISION / 100;
            int fw_minor = FW_REVISION % 100;
            int build_major = (FW_BUILD % 10000) / 100;
            int build_minor = (FW_BUILD % 10000) % 100;
                      
            if(FW_OPTIONS == 1)
            {
              buffer.Append("Z-GPRS2");
            }
            else 
            if(FW_OPTIONS == 2)
            {
              buffer.Append("Z-LOGGER");
            }
            else
            {
              buffer.Append("UNDEF");
            }
               
            if(FW_BUILD >= SEAL.FW_BUILD_RELEASE)
            {
              buffer.Append(" v" + fw_major.ToString("D2") + "." + fw_minor.ToString("D2"));
            }
            else
            if(FW_BUILD >= SEAL.FW_BUILD_RC)
            {
              buffer.Append(" x" + fw_major.ToString("D2") + "." + fw_minor.ToString("D2") + 
                            " C" + build_major.ToString("D2") + "." + build_minor.ToString("D2"));
            }
            else
            if(FW_BUILD >= SEAL.FW_BUILD_BETA)
            {
              buffer.Append(" x" + fw_major.ToString("D2") + "." + fw_minor.ToString("D2") + 
                            " B" + build_major.ToString("D2") + "." + build_minor.ToString("D2"));
            }
            else
            {
              buffer.Append(" x" + fw_major.ToString("D2") + "." + fw_minor.ToString("D2") + 
                            " A" + build_major.ToString("D2") + "." + build_minor.ToString("D2"));
            }
            buffer.Append(" Boot "+ BOOT_CODE.ToString());
          }
          else
          {
            int fw_major = FW_REVISION / 100;
            int fw_minor = FW_REVISION % 100;
                  
            buffer.Append("v" + fw_major.ToString("D2") + "." + fw_minor.ToString("D2"));        
          }   
          return buffer.ToString();
        }
        return "UNDEF";
    }
      
    
    /// <summary>
    /// Uses the same formatting as GetDescriptionLabel but without the model name, the leading
    /// space or the boot suffix.
    /// </summary>
    public string GetRevisionLabel()
    {
      if((MACHINE_ID & 0xFF00) == SEAL.MACHINE_ID && (FW_CODE == SEAL.FW_CODE))
      {
        StringBuilder buffer = new StringBuilder();
        
        if(FW_REVISION >= SEAL.FW_MIN_REV)
        {
          int fw_major = FW_REVISION / 100;
          int fw_minor = FW_REVISION % 100;
          int build_major = (FW_BUILD % 10000) / 100;
          int build_minor = (FW_BUILD % 10000) % 100;
          
          if(FW_BUILD >= SEAL.FW_BUILD_RELEASE)
          {
            buffer.Append("v" + fw_major.ToString("D2") + "." + fw_minor.ToString("D2"));
          }
          else
          if(FW_BUILD >= SEAL.FW_BUILD_RC)
          {
            buffer.Append("x" + fw_major.ToString("D2") + "." + fw_minor.ToString("D2") + 
                          " C" + build_major.ToString("D2") + "." + build_minor.ToString("D2"));
          }
          else
          if(FW_BUILD >= SEAL.FW_BUILD_BETA)
          {
            buffer.Append("x" + fw_major.ToString("D2") + "." + fw_minor.ToString("D2") + 
                          " B" + build_major.ToString("D2") + "." + build_minor.ToString("D2"));
          }
          else
          {
            buffer.Append("x" + fw_major.ToString("D2") + "." + fw_minor.ToString("D2") + 
                          " A" + build_major.ToString("D2") + "." + build_minor.ToString("D2"));
          }
        }
        else
        {
          int fw_major = FW_REVISION / 100;
          int fw_minor = FW_REVISION % 100;
                
          buffer.Append("v" + fw_major.ToString("D2") + "." + fw_minor.ToString("D2"));        
        }        
        return buffer.ToString();
      }
      return "UNDEF";
    }
    
    
    /// <summary>
    /// Returns -1 if the firmware's machine check fails, and 0 if code, revision and build all
    /// equal this device's. Otherwise it returns 1 if the seal check fails, 2 if it passes but the
    /// model does not match the manager's FW_MODEL, and 3 when everything matches.
    /// </summary>
    public int CheckFirmwareUpdate(RtuFirmwareInfo info)
    {
      if(info.IsFirmwareMachineCompatible)
      {
        if(info.FW_CODE == FW_CODE && info.FW_REVISION == FW_REVISION && info.FW_BUILD == FW_BUILD)
        {
          return 0;
        }
        else
        {
          if(info.IsFirmwareSealCompatible)
          {
            if(info.IsRtuModelCompatible(_mngr.FW_MODEL))
            {
              return 3;
            }
            else
            {
              return 2;
            }
          }
          else
          {
            return 1;
          }
        }
      }
      return -1;  // not compatibile
    }
    
    
    /// <summary>
    /// Resets the decoded values but keeps the manager; BOOT_BUILD and CFG_GUID keep their values.
    /// </summary>
    public void Clear()
    {
      IMEI_ID     = "UNDEF";
      MAC_ID      = "UNDEF";      
      BOOT_CODE   = 0;
      MACHINE_ID  = 0;
      FW_CODE     = 0;
      FW_REVISION = -1;
      FW_BUILD    = -1;
      FW_MODEL    = -1;
      FW_OPTIONS  = 0;
      _defines    = null;
      _name       = null;
    }
    
    /// <summary>
    /// Like Clear, but also drops the manager reference that the model checks read.
    /// </summary>
    public void Remove()
    {
      IMEI_ID     = "UNDEF";
      MAC_ID      = "UNDEF";      
      BOOT_CODE   = 0;
      MACHINE_ID  = 0;
      FW_CODE     = 0;
      FW_REVISION = -1;
      FW_BUILD    = -1;
      FW_MODEL    = -1;
      FW_OPTIONS  = 0;
      _defines    = null;
      _name       = null;
      _mngr       = null;
    }
     
  }
}
