/*
 * Loads the shipped rtu, gsm, zbus and easy model files from the models folder under the base
 * directory through the program's own model managers, and checks what they yield. Each test builds
 * a bare ProjectManager without running its constructor and fills by reflection only the logs and
 * point model the managers use, then loads a model into a fresh manager. The RTU checks cover
 * objects, conditions, points, actions, process functions, and the identity and configuration GUID
 * registers read back through RtuDeviceInfo. The GSM and bus checks fill WinForms combo boxes as
 * the forms do, and the easy model is compared with the RTU model inside a second AppDomain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using BraroVan;
using BraroVan.DratefenDeviceModel;
using BraroVan.Easy.Project;
using BraroVan.PhoneOperatorModel;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Points;
using BraroVan.RtuModel;
using Xunit;

namespace Embedded.Tests
{
    /// <summary>
    /// The model and defaults files shipped next to BraroVan.exe, each loaded through the reader the
    /// program starts with, and what the jobs read from them.
    /// </summary>
    public class ModelTests
    {
        /// <summary>
        /// Built from the current domain's base directory, so inside the domain the easy check
        /// creates it resolves under that domain's ApplicationBase.
        /// </summary>
        static string Model(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "models", name);
        }

        /// <summary>
        /// A project with what the ProjectManager constructor sets up before it loads the models:
        /// its logs and the point model the readers create their variables in.
        /// </summary>
        static ProjectManager Project()
        {
            // GetUninitializedObject skips the constructor and every field initializer, so all
            // other fields stay null or zero; a manager that reaches for one of them fails here
            // with a NullReferenceException.
            var project = (ProjectManager)FormatterServices.GetUninitializedObject(typeof(ProjectManager));
            Set(project, "_applicationLogs", new List<ProjectLog>());
            Set(project, "_outputLogs", new Queue<ProjectLog>());
            Set(project, "_pointModel", new PointModelManager(project));
            return project;
        }

        /// <summary>
        /// Fields are looked up on ProjectManager, not on the runtime type of o; a renamed field
        /// gives null and fails at SetValue.
        /// </summary>
        static void Set(object o, string field, object value)
        {
            typeof(ProjectManager).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
        }

        /// <summary>
        /// Returns the same list Project stored, so messages logged while a model loads can be
        /// inspected afterwards.
        /// </summary>
        static List<ProjectLog> Logs(ProjectManager project)
        {
            return (List<ProjectLog>)typeof(ProjectManager).GetField("_applicationLogs", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(project);
        }

        /// <summary>
        /// Every call reads rtu.model from disk into a new manager; tests share no loaded model.
        /// </summary>
        static RtuModelManager Rtu(ProjectManager project)
        {
            var rtu = new RtuModelManager(project);
            rtu.LoadModelXml(Model("rtu.model"));
            return rtu;
        }

        [Fact]
        public void RtuModelGivesTheBlocksTheOutlinerOffers()
        {
            var project = Project();
            RtuModelManager rtu = Rtu(project);

            // nothing the model setup looks up is missing or defined twice
            Assert.Empty(Logs(project).Where(l => l.Level == ProjectLogLevel.Debug).Select(l => l.Message));

            RtuObject din1 = rtu.GetObjectByDataName("CFG.DIN.1");
            Assert.Equal("DIN", din1.ClassName);
            RtuCondition alarm = rtu.GetCondition("ID_CONDITION_DIN1_ALM");
            Assert.Same(din1, alarm.ObjectReference);
            Assert.True(alarm.IsStatic);
            // 48 static I/O conditions and 33 static points bound to a variable are the counts of
            // the shipped file; adding or removing one there changes these numbers.
            Assert.Equal(48, rtu.GetIOConditionList().Count(c => c.IsStatic));
            Assert.Equal(33, rtu.GetPointList().Count(p => p.IsStatic && p.VariableReference != null));
            // Index 6 is the seventh static action, which the wizard addresses as BLK.ACT.7
            // because its block numbers start at 1.
            Assert.Equal("DOUT1_SET", rtu.GetStaticActionList()[6].Symbol);
            Assert.True(rtu.GetProcessFunction("CMP").GetInterfaceId("F32") >= 0);
        }

        [Fact]
        public void RtuModelIdsPassTheDeviceChecks()
        {
            RtuModelManager rtu = Rtu(Project());
            var device = new RtuDeviceInfo(rtu);

            // The identity values are taken from the model's own constants, so a true result shows
            // the model agrees with the checks RtuDeviceInfo makes.
            Assert.True(device.ReadInfos(new[] { rtu.MACHINE_ID, rtu.FW_CODE, rtu.FW_REVISION, 1, rtu.FW_MODEL, 1, 2503 }));
            Assert.True(device.IsFirmwareSealCompatible);
            Assert.True(device.IsRtuModelCompatible);
        }

        [Fact]
        public void BuildGuidTagsReadBackAsTheConfigGuid()
        {
            // the connection reads the GUID of the last build from registers 1002..1009 to find
            // the build archive of the project on the RTU
            RtuModelManager rtu = Rtu(Project());
            // The 16 bytes of a random GUID go one each into tags cfg.sid.0 to cfg.sid.15 as hex
            // U8 parameters.
            Guid guid = Guid.NewGuid();
            byte[] sid = guid.ToByteArray();
            for (int i = 0; i < sid.Length; i++)
                rtu.SetTagValue("cfg.sid." + i, DataHelper.ParamU8Hex(sid[i]));

            // Eight registers from 1002 hold the 16 bytes, two per register; GetReg(0) takes the
            // word each register holds.
            int[] regs = Enumerable.Range(1002, 8).Select(a => rtu.GetRegister(a).GetReg(0)).ToArray();
            var device = new RtuDeviceInfo(rtu);
            device.ReadConfigGUID(regs);

            Assert.Equal(guid, device.CFG_GUID);
            // cfg.sid.0 sits at 1002, the first register read above, which ties the tag numbering
            // to the register order.
            Assert.Equal(1002, rtu.GetTagModbusRequestAddress("cfg.sid.0"));
            Assert.Equal(16, rtu.GetRegister("cfg.cloud.device_name").Quantity);
        }

        [Fact]
        public void GsmModelOffersTheOperatorsOfACountry()
        {
            var gsm = new PhoneOperatorModelManager(Project());
            gsm.LoadModelXml(Model("gsm.model"));

            var combo = new ComboBox();
            gsm.PopulateCountriesComboBox(combo);
            // Item 0 is the custom-country entry, so real countries start at index 1.
            Assert.Equal(PhoneOperatorModelManager.CustomCountry, combo.Items[0]);

            // Returns the country object itself, the same instance the combo holds.
            PhoneOperatorCountry italy = gsm.CountryNameByPrefix("+39");
            Assert.Same(italy, combo.Items[1]);
            PhoneOperator tim = italy.Operators.First(o => o.Label == "TIM");
            Assert.Equal("ibox.tim.it", tim.APN);
            Assert.Equal(PhoneOperatorCreditRequest.SMS, tim.CreditRequest);
            Assert.True(DataHelper.IsValidCountryPrefixNumber(italy.Prefix));
        }

        [Fact]
        public void BusModelOffersAModbusRtuDeviceType()
        {
            var devices = new DratefenDeviceModelManager(Project());
            devices.LoadModelXml(Model("zbus.model"));

            var combo = new ComboBox();
            // Single requires exactly one host type for 38400 baud with ids 0 and 0.
            devices.PopulateHostTypeCombo(combo, 38400, 0, 0);   // a new channel: 1 stop bit is id 0
            DratefenDevice device = combo.Items.Cast<DratefenDevice>().Single();
            Assert.True(device.IsModbusRtuDevice);

            var registers = new ComboBox();
            device.PopulateRegisterTypeCombo(registers);
            DratefenDeviceRegister hr2 = devices.GetRegister("MBRTU.HR2");
            Assert.Contains(hr2, registers.Items.Cast<object>());
            Assert.Equal("F32", hr2.DataType.Name);
            Assert.Equal(ModbusRegisterTable.HoldingRegister, hr2.Table);
        }

        [Fact]
        public void EasyModelBlocksAreTheOnesTheRtuModelGives()
        {
            // EasyRTUModel reads models\easy.model appended to the application base directory,
            // which the program has with a closing separator; the test host leaves it out, so the
            // check runs in a domain set up like the program's
            var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + Path.DirectorySeparatorChar };
            AppDomain domain = AppDomain.CreateDomain("easy", null, setup);
            try
            {
                // EasyModelCheck derives from MarshalByRefObject, so this returns a proxy and
                // Mismatches runs in the new domain; only the string array comes back.
                var check = (EasyModelCheck)domain.CreateInstanceAndUnwrap(typeof(EasyModelCheck).Assembly.FullName, typeof(EasyModelCheck).FullName);
                Assert.Empty(check.Mismatches());
            }
            finally
            {
                // Unloaded in finally so a failing assert does not leave the domain loaded.
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// The wizard places outliner blocks by name: conditions are "BLK.CND.condition id" and
        /// output actions "BLK.ACT.n" in the order the RTU model adds its static actions.
        /// </summary>
        public class EasyModelCheck : MarshalByRefObject
        {
            /// <summary>
            /// Returns a text for each wizard entry that does not match the RTU model; an empty
            /// array means they agree.
            /// </summary>
            public string[] Mismatches()
            {
                var found = new List<string>();
                var project = Project();
                RtuModelManager rtu = Rtu(project);
                var easy = new EasyRTUModel(project);

                // Ids of the static conditions, the only ones the wizard may name.
                List<int> conditions = rtu.GetIOConditionList().Where(c => c.IsStatic).Select(c => c.Id).ToList();
                // BLKOT must point at the system power-down condition by its id.
                if (easy.ConditionsList["BLKOT"] != "BLK.CND." + rtu.GetCondition("ID_CONDITION_SYS_POW_DOWN").Id)
                    found.Add("BLKOT " + easy.ConditionsList["BLKOT"]);
                // Each BLK. value must parse after "BLK.CND." to a static id: "BLK.CND.12" needs
                // id 12 in the list; a non-numeric suffix makes int.Parse throw.
                foreach (string value in easy.ConditionsList.Values.Where(v => v.StartsWith("BLK.")))
                    if (!conditions.Contains(int.Parse(value.Substring("BLK.CND.".Length))))
                        found.Add(value);

                RtuAction[] actions = rtu.GetStaticActionList();
                // FindIndex is zero-based and block numbers one-based: at index 9 the expected
                // text is BLK.ACT.10; a missing symbol gives -1 and BLK.ACT.0.
                if (easy.CombinedList["1R2S"] != "BLK.ACT." + (Array.FindIndex(actions, a => a.Symbol == "DOUTS_RES1_SET2") + 1))
                    found.Add("1R2S " + easy.CombinedList["1R2S"]);
                // Only an upper bound is checked: any n up to the number of static actions passes.
                foreach (string value in easy.CombinedList.Values.Where(v => v.StartsWith("BLK.")))
                    if (int.Parse(value.Substring("BLK.ACT.".Length)) > actions.Length)
                        found.Add(value);
                // The wizard may not offer more event controls than the RTU model allows.
                if (easy.EVENT_CONTROL_MAX > rtu.MaxEventControls)
                    found.Add("EVENT-CONTROL-MAX " + easy.EVENT_CONTROL_MAX);
                return found.ToArray();
            }
        }
    }
}
