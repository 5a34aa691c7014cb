/*
 * Builds one point data type from an XML device-profile element and derives its value range and
 * rounding limit. The constructor reads seven attributes: code, name, mask bits, data bytes, data
 * class, default value type and default aggregate. Only if all seven parse does it set the label,
 * minimum, maximum and decimal places from the data class and byte count. The properties derive
 * Modbus word counts and class tests from the stored fields. A per-instance list records target
 * types, filled by AddConversionTo and queried by IsConvertibleTo, until Remove clears it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Jalvonex.Logger;
using IxvaBex;

namespace Jalvonex.Rtu
{
    public class PointDataType
    {
        RtuModel _model;
        /// <summary>
        /// Targets this type may be converted to; the class does not override Equals, so Contains
        /// compares instances by reference, and the field becomes null after Remove.
        /// </summary>
        List<PointDataType> _conversions;

        uint _code;
        /// <summary>
        /// Compared against 16 and 32 by the bitfield conversion tests; it stays 0 if the MaskBits
        /// attribute fails to parse.
        /// </summary>
        int _maskbits;
        int _databytes;
        PointDataClass _datatype;
        PointValueType _defaultvaluetype;
        PointAggregateType _defaultaggregate;
        /// <summary>
        /// The range and decimal places are set only after every attribute parses and the class and
        /// byte count are recognised; otherwise they stay 0.
        /// </summary>
        decimal _maxvalue;
        decimal _minvalue;
        int _maxdecimalplaces;
        string _name;
        string _label;
        string _description;

        #region Properties

        /// <summary>
        /// Parsed from the Code attribute by DataHelper.ParseU32; it is reset to 0 by Remove.
        /// </summary>
        public uint Code { get { return _code; } }

        // XML resource name
        public string Name { get { return _name; } }

        // human readible name
        public string Label { get { return _label; } }

        // human readible description
        public string Description { get { return _description; } }

        // number of bits masked in <DataBytes> bytes of data. For U16 this is normally same as <DataBytes> bytes of data
        public int MaskBits { get { return _maskbits; } }

        // number of bytes of contiguous raw data
        public int Bytes { get { return _databytes; } }

        // number of 16-bit words of data
        public int Words { get { return _databytes / 2; } }

        // number of 16-bit words quantity for this type (original bytes could be 19)
        public int ModbusQuantity { get { return (_databytes + 1) / 2; } }

        // INTEGER types
        public bool IsUnsigned { get { return _datatype == PointDataClass.Unsigned; } }
        public bool IsSigned { get { return _datatype == PointDataClass.Signed; } }
        public bool IsFloating { get { return _datatype == PointDataClass.Floating; } }
        public bool IsBoolean { get { return _datatype == PointDataClass.Boolean; } }
        public bool IsBitfield { get { return _datatype == PointDataClass.Bitfield; } }
        /// <summary>
        /// True for any data class other than UNDEF and Bitfield, so Boolean counts as scalar here.
        /// </summary>
        public bool IsScalar { get { return _datatype != PointDataClass.UNDEF && _datatype != PointDataClass.Bitfield; } }

        // more than 2 bytes of data / standard Modbus holding register is 2 bytes
        public bool IsLong { get { return _databytes > 2; } }

        // U16 to Bitfield conversion
        public bool IsConvertibleToU16Bitfield { get { return _maskbits <= 16 && _datatype != PointDataClass.Signed && _datatype != PointDataClass.Floating; } }

        // U32 to Bitfield conversion
        public bool IsConvertibleToU32Bitfield { get { return _maskbits <= 32 && _datatype != PointDataClass.Signed && _datatype != PointDataClass.Floating; } }

        // data validation
        public decimal MaxValue { get { return _maxvalue; } }
        /// <summary>
        /// With MaxValue this bounds values for the type, e.g. -32768 to 32767 for two signed
        /// bytes.
        /// </summary>
        public decimal MinValue { get { return _minvalue; } }

        // number of decimal places to which we can round
        public int MaxDecimalPlaces { get { return _maxdecimalplaces; } }

        /// <summary>
        /// Returns the raw parsed class, which the Is* properties test against single enum members.
        /// </summary>
        public PointDataClass DataClass { get { return _datatype; } }

        // initial PointValue::Type for this point
        public PointValueType DefaultValueType { get { return _defaultvaluetype; } }

        // initial aggregate for this point
        public PointAggregateType DefaultAggregate { get { return _defaultaggregate; } }

        #endregion

        #region Constructors and Initialization

        // The XmlNode contains the PointData class definition loaded from the device profile, including
        // the code, name, mask bits, data bytes, data type and default value type and aggregate.
        public PointDataType(RtuModel model, XmlNode xml)
        {
            // The model reference is kept even when xml is null or parsing fails.
            this._model = model;
            // The list is created before any parsing, so conversions can be added even to a type
            // whose XML was missing or bad.
            this._conversions = new List<PointDataType>();

            // A null node leaves every parsed and derived field at its default, and the label
            // stays null.
            if (xml != null)
            {
                // The flag collects failures so that every attribute is still attempted before the
                // single check further down.
                bool hasError = false;

                // Create PointData element from Xml...
                var xmlElement = xml as XmlElement;

                //load the code
                XmlAttribute xmlAttribute = xmlElement.Attributes["Code"];
                // An attribute that is absent counts as an error; it does not fall back to a
                // default.
                if ((xmlAttribute != null) && (xmlAttribute.Value != null))
                {
                    // Fields parsed before a later failure keep their values, because the error
                    // path returns without resetting them.
                    this._code = DataHelper.ParseU32(xmlAttribute.Value);
                }
                else
                    hasError = true;

                //load the name
                xmlAttribute = xmlElement.Attributes["Name"];
                if ((xmlAttribute != null) && (xmlAttribute.Value != null))
                {
                    this._name = xmlAttribute.Value;
                }
                else
                    hasError = true;

                //load the mask bits
                xmlAttribute = xmlElement.Attributes["MaskBits"];
                if ((xmlAttribute != null) && (xmlAttribute.Value != null))
                {
                    int _mb;
                    // A non-numeric value such as "x" sets the error flag and leaves the field at
                    // 0.
                    if (Int32.TryParse(xmlAttribute.Value, out _mb))
                        this._maskbits = _mb;
                    else
                        hasError = true;
                }
                else
                    hasError = true;

                //load the data bytes
                xmlAttribute = xmlElement.Attributes["DataBytes"];
                if ((xmlAttribute != null) && (xmlAttribute.Value != null))
                {
                    int _db;
                    if (Int32.TryParse(xmlAttribute.Value, out _db))
                        this._databytes = _db;
                    else
                        hasError = true;
                }
                else
                    hasError = true;

                //load the data type
                xmlAttribute = xmlElement.Attributes["DataType"];
                if ((xmlAttribute != null) && (xmlAttribute.Value != null))
                {
                    // The class chosen here drives the range selection below, so an unrecognised
                    // string affects which branch runs.
                    this._datatype = DataHelper.ParsePointDataType(xmlAttribute.Value);
                }
                else
                    hasError = true;

                //load default value type
                xmlAttribute = xmlElement.Attributes["DefaultValueType"];
                if ((xmlAttribute != null) && (xmlAttribute.Value != null))
                {
                    this._defaultvaluetype = DataHelper.ParsePointValueType(xmlAttribute.Value);
                }
                else
                    hasError = true;

                //load default aggregate
                xmlAttribute = xmlElement.Attributes["DefaultAggregate"];
                if ((xmlAttribute != null) && (xmlAttribute.Value != null))
                {
                    this._defaultaggregate = DataHelper.ParsePointAggregateType(xmlAttribute.Value);
                }
                else
                    hasError = true;


                // On error the method returns before the label, range and decimal places are set,
                // so ToString then returns null.
                if (hasError)
                {
                    //log first error message
                    LogHelper.Message.AddDebug(String.Format("RtuModel: XML TAG {0}", xml.OuterXml));
                    // The whole OuterXml of the failing element is logged at debug level, and no
                    // exception is raised.
                    return;
                }

                //
                // everything parsed ok ...
                //

                this._label = this._name;

                // An UNDEF or Boolean data class gets a 0 to 1 range with no decimal places.
                if ((this._datatype == PointDataClass.UNDEF) || (this._datatype == PointDataClass.Boolean))
                {
                    // BOOLEAN
                    this._maxvalue = 1.0M;
                    // UNDEF is given the same 0 to 1 range as Boolean, with no decimal places.
                    this._minvalue = 0.0M;
                    this._maxdecimalplaces = 0;
                }
                else
                    if (this._datatype == PointDataClass.Floating)
                    {
                        // FLT / DBL
                        this._maxvalue = decimal.MaxValue;
                        this._minvalue = decimal.MinValue;
                        // Floating types get the full decimal range whatever their byte count, so
                        // a 4-byte and an 8-byte float share these limits, with 5 places of
                        // rounding.
                        this._maxdecimalplaces = 5;
                    }
                    else
                        if ((this._datatype == PointDataClass.Bitfield) || (this._datatype == PointDataClass.Unsigned))
                        {
                            // bitfield / unsigned
                            if (this._databytes == 2)
                            {
                                // U16
                                this._maxvalue = 65535M;
                                // Two bytes give 16 bits, so the maximum is 2^16 - 1 = 65535.
                                this._minvalue = 0.0M;
                                this._maxdecimalplaces = 0;
                            }
                            else
                                if (this._databytes == 4)
                                {
                                    // U32
                                    this._maxvalue = 4294967295M;
                                    // Four bytes give 32 bits: 2^32 - 1 = 4294967295.
                                    this._minvalue = 0.0M;
                                    this._maxdecimalplaces = 0;
                                }
                                else
                                    if (this._databytes == 8)
                                    {
                                        // U64
                                        this._maxvalue = 18446744073709551615M;
                                        // Eight bytes give 64 bits: 2^64 - 1 =
                                        // 18446744073709551615, which still fits in decimal.
                                        this._minvalue = 0.0M;
                                        // Any other byte count, for example 3, reaches the debug
                                        // message below and leaves minimum, maximum and decimal
                                        // places at 0, although the label is already set.
                                        this._maxdecimalplaces = 0;
                                    }
                                    else
                                        LogHelper.Message.AddDebug((string.Format("RtuModel: TYPEDEF {0} Data Error", this._name)));
                        }
                        else
                            //
                            // signed
                            //
                            if (this._databytes == 2)
                            {
                                // S16
                                this._maxvalue = 32767M;
                                // Two's-complement 16-bit range: -2^15 = -32768 up to 2^15 - 1 =
                                // 32767.
                                this._minvalue = -32768.0M;
                                this._maxdecimalplaces = 3;
                            }
                            else
                                if (this._databytes == 4)
                                {
                                    // S32
                                    this._maxvalue = 2147483647M;
                                    // The 32-bit range runs from -2^31 to 2^31 - 1.
                                    this._minvalue = -2147483648M;
                                    this._maxdecimalplaces = 3;
                                }
                                else
                                    if (this._databytes == 8)
                                    {
                                        // S64
                                        this._maxvalue = 9223372036854775807M;
                                        // The 64-bit range runs from -2^63 to 2^63 - 1; as with
                                        // the unsigned sizes, other byte counts are logged and
                                        // leave the range at 0.
                                        this._minvalue = -9223372036854775808M;
                                        this._maxdecimalplaces = 3;
                                    }
                                    else
                                        LogHelper.Message.AddDebug((string.Format("RtuModel: TYPEDEF {0} Data Error", this._name)));
            }
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            // The label is a copy of the Name attribute, so this is null when parsing failed or
            // after Remove.
            return this._label;
        }

        // adds convertibility mapping from this datatype to target dataType 
        public void AddConversionTo(PointDataType datatype)
        {
            // add if not present
            if ((this._conversions != null) && (!this._conversions.Contains(datatype)))
                this._conversions.Add(datatype);
        }

        // determines if this PointDataType is convertible to another datatype.
        // Returns false if not convertible
        public bool IsConvertibleTo(PointDataType datatype)
        {
            // is equal semantically
            if (this == datatype)
                return true;

            // is a supported conversion
            if ((this._conversions != null) && (this._conversions.Contains(datatype)))
                return true;

            // not convertible
            return false;
        }

        #endregion

        #region Cleanup

        /// <summary>
        /// Once this has run, AddConversionTo does nothing and IsConvertibleTo is true only for the
        /// same instance.
        /// </summary>
        public void Remove()
        {
            // The guard makes a second call harmless.
            if (this._conversions != null)
            {
                // The list is emptied before the reference is dropped, so another holder of the
                // same list would also see it empty.
                this._conversions.Clear();
                this._conversions = null;
            }

            // Clearing the model reference lets this object stop referring back to its owner.
            this._model = null;
            this._name = null;
            this._label = null;
            this._description = null;

            // Mask bits, the value range and the decimal places are not reset here and keep their
            // parsed values.
            this._code = 0u;
            this._databytes = 0;
            // After the reset IsScalar returns false, since the class is now UNDEF.
            this._datatype = PointDataClass.UNDEF;
            this._defaultvaluetype = PointValueType.UNDEF;
            this._defaultaggregate = PointAggregateType.UNDEF;
        }

        #endregion

    }
}
