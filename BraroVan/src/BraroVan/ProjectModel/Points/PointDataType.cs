/*
 * Describes one point data type: its id, byte size, numeric kind, names, and a value range chosen
 * from the id in the constructor. Bitfield types are recognised by comparing ids against B01 and
 * B32, which relies on B01 through B32 being consecutive enum values placed after every other
 * type. Conversions are one-way: AddConvertType lists the targets, and IsConvertibleTo accepts the
 * type itself or any listed target. The bitfield checks and GetBits work from the id alone.
 */
using System;
using System.Collections.Generic;
using BraroVan.Properties;

namespace BraroVan.ProjectModel.Points {
  public class PointDataType {
    
    public PointDataTypeId   Id;
    public uint              Bytes;
    public PointNumericTypeId NumericType;
    
    public string Name;
    public string Label;
    public string Description;
    
    public decimal MaxValue;
    public decimal MinValue;

    /// <summary>
    /// Integer division, so 4 bytes give 2 words and 1 byte gives 0.
    /// </summary>
    public uint Words {
      get { return this.Bytes / 2; }
    }
    
    public bool IsSigned {
      get { return this.NumericType == PointNumericTypeId.Signed; }
    }

    public bool IsFloating {
      get { return this.NumericType == PointNumericTypeId.Floating; }
    }

    public bool IsBoolean {
      get { return this.Id == PointDataTypeId.BOOL; }
    }

    public bool IsBitfield {
      // True for every id from B01 upward, relying on the bitfield ids being the highest enum
      // values.
      get { return this.Id >= PointDataTypeId.B01; }
    }
    
    /// <summary>
    /// Everything except NONE and the bitfields counts as scalar, BOOL included.
    /// </summary>
    public bool IsScalar {
      get { 
        if ( this.Id == PointDataTypeId.NONE )
          return false;
        
        if ( this.Id >= PointDataTypeId.B01 )
          return false;
        
        return true;
      }
    }

    /// <summary>
    /// True for any type wider than 2 bytes.
    /// </summary>
    public bool IsLong {
      get { return this.Bytes > 2; }
    }

    /// <summary>
    /// Explicit conversion targets. The type itself is never stored here; IsConvertibleTo handles
    /// that case separately.
    /// </summary>
    private List<PointDataType> _conversions;

    public PointDataType(PointDataTypeId id, uint bytes, PointNumericTypeId numtyp, string label, string description) {
      
      Id = id;
      Bytes = bytes;
      NumericType = numtyp;

      Name = id.ToString();
      Label = label;
      Description = description;

      // B01–B16 share U16's 0–65535 range and B17–B32 share U32's range. F32 and F64 get the same
      // limits as S32 and S64. Any id not listed gets 0 to 0xffffffff.
      switch ( id ) {
        case PointDataTypeId.BOOL:
          MaxValue = 1;
          MinValue = 0;
          break;              
      
        case PointDataTypeId.U16:
        case PointDataTypeId.B01:
        case PointDataTypeId.B02:
        case PointDataTypeId.B03:
        case PointDataTypeId.B04:
        case PointDataTypeId.B05:
        case PointDataTypeId.B06:
        case PointDataTypeId.B07:
        case PointDataTypeId.B08:
        case PointDataTypeId.B09:
        case PointDataTypeId.B10:
        case PointDataTypeId.B11:
        case PointDataTypeId.B12:
        case PointDataTypeId.B13:
        case PointDataTypeId.B14:
        case PointDataTypeId.B15:
        case PointDataTypeId.B16:
          MaxValue = 65535;
          MinValue = 0;
          break;              
        
        case PointDataTypeId.U32:
        case PointDataTypeId.B17:
        case PointDataTypeId.B18:
        case PointDataTypeId.B19:
        case PointDataTypeId.B20:
        case PointDataTypeId.B21:
        case PointDataTypeId.B22:
        case PointDataTypeId.B23:
        case PointDataTypeId.B24:
        case PointDataTypeId.B25:
        case PointDataTypeId.B26:
        case PointDataTypeId.B27:
        case PointDataTypeId.B28:
        case PointDataTypeId.B29:
        case PointDataTypeId.B30:
        case PointDataTypeId.B31:
        case PointDataTypeId.B32:
          MaxValue = 0xffffffff;
          MinValue = 0;
          break;              
        
        case PointDataTypeId.U64:
          MaxValue = 0xffffffffffffffff;
          MinValue = 0;
          break;              
        
        case PointDataTypeId.S16:
          MaxValue = 0x7fff;
          MinValue = -32768;
          break;
          
        case PointDataTypeId.S32:
          MaxValue = 0x7fffffff;
          MinValue = -2147483648;
          break;
          
        case PointDataTypeId.S64:
          MaxValue = 9223372036854775807;
          MinValue = -9223372036854775808;
          break;

        case PointDataTypeId.F32:
          MaxValue = 0x7fffffff;
          MinValue = -2147483648;
          break;
        
        case PointDataTypeId.F64:
          MaxValue = 9223372036854775807;
          MinValue = -9223372036854775808;
          break;
          
        default:
          MaxValue = 0xffffffff;
          MinValue = 0;
          break;
      }
      
      _conversions = new List<PointDataType>();
    }

    /// <summary>
    /// PointDataType does not override Equals, so Contains compares references and adding the same
    /// instance twice has no effect.
    /// </summary>
    public void AddConvertType(PointDataType datatype) {
      
      if ( _conversions != null ) {
        if ( !_conversions.Contains(datatype) ) {
          _conversions.Add(datatype);
        }
      }
    }

    /// <summary>
    /// The comparison is by reference. Adding B as a target of A does not make B convertible to A.
    /// </summary>
    public bool IsConvertibleTo(PointDataType datatype) {

      if ( this == datatype )
        return true;
      
      if ( _conversions != null ) {
        if ( _conversions.Contains(datatype) ) {
          return true;
        }
      }
      
      return false;
    }
    
    /// <summary>
    /// NONE, U16 and B01–B16 qualify.
    /// </summary>
    public bool IsConvertibleToU16Bitfield() {
      
      if ( this.Id == PointDataTypeId.NONE )
        return true;
      
      if ( this.Id == PointDataTypeId.U16 )
        return true;
      
      if ( (this.Id >= PointDataTypeId.B01) && (this.Id <= PointDataTypeId.B16) )
        return true;
      
      return false;
    }

    public bool IsConvertibleToU32Bitfield() {
      
      if ( this.Id == PointDataTypeId.NONE )
        return true;
      
      if ( this.Id == PointDataTypeId.U32 )
        return true;
      
      // Every id from B01 upward qualifies, so B17–B32 are included along with B01–B16.
      if ( this.Id >= PointDataTypeId.B01 )
        return true;
      
      return false;
    }
    
    /// <summary>
    /// For bitfields the count follows from the position relative to B01: B01 gives 1 and B05 gives
    /// 5. NONE gives 1, U16 16, U32 32, and any other type 0.
    /// </summary>
    public int GetBits() {
      
      if ( this.Id == PointDataTypeId.NONE ) {
        return 1;
      }
      
      if ( (this.Id >= PointDataTypeId.B01) && (this.Id <= PointDataTypeId.B32) ) {
        return (this.Id - PointDataTypeId.B01 + 1);
      }

      if ( this.Id == PointDataTypeId.U16 ) {
        return 16;
      }
      
      if ( this.Id == PointDataTypeId.U32 ) {
        return 32;
      }
      
      return 0;
    }
    
    /// <summary>
    /// Yields the display text "Label Description".
    /// </summary>
    public override string ToString() {
      return this.Label + " " + this.Description;
    }
  }
}
