/*
 * Writes digital-output settings into the project's shelf configuration and reads the pulse time
 * back. Config logs the label, looks up the named item in ConfigShelfModel and sets its N_C flag
 * and pulse time. GetPulseTime reads the pulse time from one of two fixed data keys.
 */
using System;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Data;
using BraroVan.RtuModel;

namespace BraroVan.Easy.Project.Data
{
    public class EasyDataDout : EasyDataWrap
    {
        public EasyDataDout(ProjectManager ProjectManager, EasyDocument EasyDocument)
            : base(ProjectManager, EasyDocument)
        {
        }

        public void Defaults()
        {
        }


        public void Config(string label, string name, bool N_C, decimal Pulse)
        {

            try
            {
                _ProjectManager.AddLog(ProjectLogLevel.Info, ProjectLogSender.Build, label);

                ShelfConfigDoutData dd = (ShelfConfigDoutData)_ProjectManager.ConfigShelfModel.GetItemData(name);
                dd.Params.SetValueBoolean("DOUT.FLG.NC", N_C);
                // The decimal cast drops the fraction, so 150.9 stores 150, and it throws for
                // values below 0 or above uint.MaxValue, which is handled by the catch below.
                dd.Params.SetValueU32("DOUT.PULSE.TIME", (uint)Pulse);
            }
            catch (Exception)
            {
                _ProjectManager.AddLog(ProjectLogLevel.Error, ProjectLogSender.Build, "ERROR DOUT " + name);
                // Every failure in the try, including an item that is not ShelfConfigDoutData,
                // surfaces as this plain Exception without the original attached.
                throw new Exception("OUTPUT CONFIGURATION ERROR ON [" + name + "]");
            }
        }


        public uint GetPulseTime(int In)
        {
            IProjectData data;
            // In 0 reads CFG.DOUT.1, and any other value reads CFG.DOUT.2, negatives included;
            // errors here are not caught.
            data = _ProjectManager.GetData(In==0?"CFG.DOUT.1":"CFG.DOUT.2");
            ShelfConfigDoutData dd = (ShelfConfigDoutData)data;
            return dd.Params.GetValueU32("DOUT.PULSE.TIME");
            
        }

    }
}
