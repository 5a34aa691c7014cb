/*
 * Wraps RTU definition objects (fields, filter functions, process functions and an NTC input
 * element) so callers can read their properties even when no definition is attached, getting
 * "UNDEF", 0xff, false or an enum default instead. The filter and process wrappers parse the
 * definition's Key once, in the constructor, into an enum code, and the process wrapper uses that
 * cached code to choose which edit dialog to build. Remove detaches the definition, so later
 * property reads return the fallbacks, but the cached key code stays as it was. IoNtcWrapper calls
 * assertFlag and assertTag on its flag and tags when it is built, then writes default values or
 * per-element values for them into a ProjectBuild.
 */
using System;
using Seal.Document.Data;
using System.Windows.Forms;
using Seal.Elements;
using Seal.Document.Elements;
using IxvaBex;
using Seal.Workspace;
using Seal.Rtu;
using Seal.Document; 

namespace Seal.Document.RtuWrappers
{
    /// <summary>
    /// Wrapper for RTU Field definition
    /// </summary>
    public class BaseFieldWrapper
    {
        /// <summary>
        /// May be null; every property below tests it and returns "UNDEF" instead of throwing.
        /// </summary>
        private RtuField _field;

        public string Key { get { return _field != null ? _field.Key : "UNDEF"; } }
        public string Name { get { return _field != null ? _field.Name : "UNDEF"; } }
        public string Label { get { return _field != null ? _field.Label : "UNDEF"; } }
        public string Description { get { return _field != null ? _field.Description : "UNDEF"; } }

        /// <summary>
        /// Construct with field
        /// </summary>
        public BaseFieldWrapper(RtuField field)
        {
            _field = field;
        }
    }

    /// <summary>
    /// Wrapper for RTU Filter Function definition
    /// </summary>
    public class BaseFilterFunctionWrapper
    {
        private RtuFilter _function;

        /// <summary>
        /// Stays NONE unless the constructor receives a definition whose Key is non-null.
        /// </summary>
        private ModbusFilterKey _keycode = ModbusFilterKey.NONE;
        public ModbusFilterKey KeyCode { get { return _keycode; } }

        /// <summary>
        /// With no definition this returns 0xff rather than 0, so a missing function reads
        /// differently from a real code 0.
        /// </summary>
        public uint Code { get { return _function != null ? _function.Code : 0xff; } }
        public bool IsPure { get { return _function != null && _function.IsPure; } }
        public string Name { get { return _function != null ? _function.Name : "UNDEF"; } }
        public string Label { get { return _function != null ? _function.Label : "UNDEF"; } }
        /// <summary>
        /// Reads the definition's Label, so it always returns the same text as Label.
        /// </summary>
        public string ValueLabel { get { return _function != null ? _function.Label : "UNDEF"; } }
        public string Description { get { return _function != null ? _function.Description : "UNDEF"; } }

        /// <summary>
        /// Construct with function
        /// </summary>
        public BaseFilterFunctionWrapper(RtuFilter function)
        {
            // A definition with a null Key is not stored at all, so the wrapper behaves exactly as
            // if it had been given null.
            if (function != null && function.Key != null)
            {
                _function = function;
                // Parsed once here; the code is not recalculated later, even after Remove.
                _keycode = DataHelper.ParseModbusFilterKey(_function.Key);
            }
        }

        public override string ToString()
        {
            return _function != null ? _function.Label : "UNDEF";
        }

        /// <summary>
        /// Clears only the definition; KeyCode still returns the code parsed in the constructor.
        /// </summary>
        public void Remove()
        {
            _function = null;
        }
    }

    /// <summary>
    /// Wrapper for RTU Process Function definition
    /// </summary>
    public class BaseProcessFunctionWrapper
    {
        private RtuFunction _function;

        public bool IsVisible { get { return _function != null && _function.IsVisible; } }
        public bool IsLoggable { get { return _function != null && _function.IsLoggable; } }

        /// <summary>
        /// With no definition the input signature falls back to Binary, while the output and return
        /// signatures fall back to None.
        /// </summary>
        public FunctionInSignatureType InSignature { get { return _function != null ? _function.InSignature : FunctionInSignatureType.Binary; } }
        public FunctionOutSignatureType OutSignature { get { return _function != null ? _function.OutSignature : FunctionOutSignatureType.None; } }
        public FunctionReturnSignatureType ReturnSignature { get { return _function != null ? _function.ReturnSignature : FunctionReturnSignatureType.None; } }

        /// <summary>
        /// Cached result of parsing the definition's Key; NONE when the wrapper was built with
        /// null.
        /// </summary>
        private ProcessFunctionKey _functionKeyCode = ProcessFunctionKey.NONE;
        public ProcessFunctionKey FunctionKeyCode { get { return _functionKeyCode; } }

        public string Name { get { return _function != null ? _function.Name : "UNDEF"; } }
        public string Alias { get { return _function != null ? _function.Alias : null; } }
        public string Label { get { return _function != null ? _function.Label : "UNDEF"; } }
        public string ValueLabel { get { return _function != null ? _function.Label : "UNDEF"; } }
        public string Description { get { return _function != null ? _function.Description : "UNDEF"; } }

        /// <summary>
        /// Construct with function
        /// </summary>
        public BaseProcessFunctionWrapper(RtuFunction function)
        {
            _function = function;
            // Unlike the filter wrapper, the definition is stored even when its Key is null; only
            // the key code depends on parsing it.
            if (function != null) _functionKeyCode = DataHelper.ParseProcessFunctionKey(function.Key);
        }

        /// <summary>
        /// Returns -1 when there is no definition, so callers should check for a negative index
        /// before using it.
        /// </summary>
        public int GetInterfaceIndex(string name)
        {
            return _function != null ? _function.GetInterfaceIndex(name) : -1;
        }

        /// <summary>
        /// Picks an edit dialog from the cached key code and builds it for the given document and
        /// control data. Several keys share one dialog: ABS, EQU, FLT_ABS, FLT_EQU and FLT_CMP all
        /// open ProcessCompareForm. Keys that are not listed, including NONE, leave the result
        /// null, so the caller must handle null and owns any form it receives.
        /// </summary>
        public Form CreateEditForm(ProjectDocument doc, BlockProcessControlData data)
        {
            Form form = null;
            // Switches on the cached code rather than the definition, so a wrapper that has been
            // Removed still returns a form.
            switch (_functionKeyCode)
            {
                case ProcessFunctionKey.BIT:
                    form = new Seal.Windows.Edit.ProcessTestBitDataForm(doc, data);
                    break;
                case ProcessFunctionKey.BIT_AND:
                    form = new Seal.Windows.Edit.ProcessTestBitAndDataForm(doc, data);
                    break;
                case ProcessFunctionKey.BIT_OR:
                    form = new Seal.Windows.Edit.ProcessTestBitOrDataForm(doc, data);
                    break;
                case ProcessFunctionKey.ABS:
                case ProcessFunctionKey.EQU:
                case ProcessFunctionKey.FLT_ABS:
                case ProcessFunctionKey.FLT_EQU:
                case ProcessFunctionKey.FLT_CMP:
                    form = new Seal.Windows.Edit.ProcessCompareForm(doc, data);
                    break;
                case ProcessFunctionKey.CPY_VAL:
                    form = new Seal.Windows.Edit.ProcessCopyForm(doc, data);
                    break;
                case ProcessFunctionKey.CPY_TRX:
                    form = new Seal.Windows.Edit.ProcessCopyTransformForm(doc, data);
                    break;
                case ProcessFunctionKey.THR:
                case ProcessFunctionKey.FLT_THR:
                    form = new Seal.Windows.Edit.ProcessThresholdForm(doc, data);
                    break;
                case ProcessFunctionKey.FLT_LIM:
                    form = new Seal.Windows.Edit.ProcessLimitForm(doc, data);
                    break;
                // CMP_LST and CMP_GRT build the same scaled compare dialog.
                case ProcessFunctionKey.CMP_LST:
                    form = new Seal.Windows.Edit.ProcessCompareScaledForm(doc, data);
                    break;
                case ProcessFunctionKey.CMP_GRT:
                    form = new Seal.Windows.Edit.ProcessCompareScaledForm(doc, data);
                    break;
                case ProcessFunctionKey.CMP_POW:
                    form = new Seal.Windows.Edit.ProcessComparePowForm(doc, data);
                    break;
                case ProcessFunctionKey.TST_AVG:
                    form = new Seal.Windows.Edit.ProcessTestAverageForm(doc, data);
                    break;
                case ProcessFunctionKey.TST_DEV:
                    form = new Seal.Windows.Edit.ProcessTestDeltaAverageForm(doc, data);
                    break;
                case ProcessFunctionKey.TST_MAD:
                    form = new Seal.Windows.Edit.ProcessTestMatrixDeltaAverageForm(doc, data);
                    break;
                // The four arithmetic keys share one dialog, so it must handle ADD, SUB, MUL and
                // DIV alike.
                case ProcessFunctionKey.ADD:
                case ProcessFunctionKey.SUB:
                case ProcessFunctionKey.MUL:
                case ProcessFunctionKey.DIV:
                    form = new Seal.Windows.Edit.ProcessCopyArithmeticForm(doc, data);
                    break;
                case ProcessFunctionKey.FLT_DIN:
                    form = new Seal.Windows.Edit.ProcessFilterDigitalDataForm(doc, data);
                    break;
                case ProcessFunctionKey.FLT_AIN:
                    form = new Seal.Windows.Edit.ProcessFilterAnalogDataForm(doc, data);
                    break;
                case ProcessFunctionKey.LOG_DELTA:
                    form = new Seal.Windows.Edit.ProcessLogDeltaForm(doc, data);
                    break;
                case ProcessFunctionKey.LOG_AVG:
                    form = new Seal.Windows.Edit.ProcessLogAverageForm(doc, data);
                    break;
                case ProcessFunctionKey.LOG_SUM:
                    form = new Seal.Windows.Edit.ProcessLogIntegralForm(doc, data);
                    break;
                case ProcessFunctionKey.CPY_AMPX:
                case ProcessFunctionKey.CPY_MAX:
                case ProcessFunctionKey.CPY_MIN:
                    form = new Seal.Windows.Edit.ProcessCopyAnalogForm(doc, data);
                    break;
                case ProcessFunctionKey.CPY_AVG:
                    form = new Seal.Windows.Edit.ProcessCopyScaledAverageForm(doc, data);
                    break;
                case ProcessFunctionKey.CHK_AVG:
                    form = new Seal.Windows.Edit.ProcessCopyCheckedAverageForm(doc, data);
                    break;
                // All fourteen math keys share ProcessCopyMathForm.
                case ProcessFunctionKey.MATH_ACOS:
                case ProcessFunctionKey.MATH_ASIN:
                case ProcessFunctionKey.MATH_ATAN:
                case ProcessFunctionKey.MATH_COS:
                case ProcessFunctionKey.MATH_COSH:
                case ProcessFunctionKey.MATH_SIN:
                case ProcessFunctionKey.MATH_SINH:
                case ProcessFunctionKey.MATH_TAN:
                case ProcessFunctionKey.MATH_TANH:
                case ProcessFunctionKey.MATH_EXP:
                case ProcessFunctionKey.MATH_LN:
                case ProcessFunctionKey.MATH_LG10:
                case ProcessFunctionKey.MATH_POW:
                case ProcessFunctionKey.MATH_SQRT:
                    form = new Seal.Windows.Edit.ProcessCopyMathForm(doc, data);
                    break;
            }
            return form;
        }

        public void GenerateParams(ProjectBuild build, CtrlAppWrapper app, IElementData data, int cndidx)
        {
        }

        public override string ToString()
        {
            return _function != null ? _function.Label : "UNDEF";
        }

        /// <summary>
        /// Clears only the definition; FunctionKeyCode and therefore CreateEditForm are unaffected.
        /// </summary>
        public void Remove()
        {
            _function = null;
        }
    }

    /// <summary>
    /// Element wrapper for an NTC input that reads its version option on construction and writes
    /// the FLAGS, FORMAT and VALUE.OFFSET tags into a build.
    /// </summary>
    public class IoNtcWrapper : BaseElementWrapper
    {
        private uint _version = 0;
        public uint Version { get { return _version; } }

        public IoNtcWrapper(TargetRtuWrapper target, RtuObject obj)
            : base(target, obj)
        {
            // The version comes from the object's "VER" option, which the base class stores in
            // _object.
            _version = _object.GetOptionValue("VER");
            // Made before any tag is generated, so the names GenerateTags and GenerateDefaultTags
            // rely on are registered first.
            assertFlag("NTC.CFG.FILTER");
            assertTag("FLAGS");
            assertTag("FORMAT");
            assertTag("VALUE.OFFSET");
        }

        /// <summary>
        /// Writes the tag defaults with null element data: FLAGS as hex byte 0 and VALUE.OFFSET as
        /// signed 16-bit 0. FORMAT gets no default here; only GenerateTags writes it.
        /// </summary>
        public override void GenerateDefaultTags(ProjectBuild build)
        {
            build.GenerateTag(null, GetTag("FLAGS"), DataHelper.ParamU8Hex(0));
            build.GenerateTag(null, GetTag("VALUE.OFFSET"), DataHelper.ParamS16(0));
        }

        public override void GenerateTags(ProjectBuild build, IElementData data)
        {
            // With null data nothing is generated at all.
            if (data != null)
            {
                uint flags = 0;
                // The condition is the constant true and the start value is 0, so FLAGS always
                // carries just the NTC.CFG.FILTER flag whatever the element data holds.
                flags = AddFlag(flags, true, "NTC.CFG.FILTER");
                build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU8Hex(flags));
                // FORMAT is written as the fixed value 129 for every element, whatever its data.
                build.GenerateTag(data, GetTag("FORMAT"), DataHelper.ParamU8Hex(129));

                // The offset tag is written only when the element's params have NTC.VALUE.OFFSET;
                // otherwise this element gets no VALUE.OFFSET tag from this method. The value is
                // passed through as stored, without the ParamS16 formatting that the default uses.
                if (data.Params.ContainsValue("NTC.VALUE.OFFSET"))
                {
                    build.GenerateTag(data, GetTag("VALUE.OFFSET"), data.Params.GetValue("NTC.VALUE.OFFSET"));
                }
            }
        }
    }
}
