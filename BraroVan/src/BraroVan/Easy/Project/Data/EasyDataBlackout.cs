/*
 * Exposes two power-input delay parameters of the "CFG.SYS" data as decimal properties, fetching
 * that data again on every get and set. The setter stores ten times the value as uint, truncating:
 * 2.57 is stored as 25. A negative value makes the decimal-to-uint cast throw.
 */
using System.Windows.Forms;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Admins;

namespace BraroVan.Easy.Project.Data {
	public class EasyDataBlackout : EasyDataWrap {

		public EasyDataBlackout(ProjectManager ProjectManager, EasyDocument EasyDocument) :
		base(ProjectManager, EasyDocument) {
		}
	
		public decimal BlackoutFilter {
			get {
				ShelfConfigSysData SysData = (ShelfConfigSysData)_ProjectManager.GetData("CFG.SYS");
				return (decimal)(SysData.Params.GetValueU32("IO.POW.ALARM.DELAY") / 10);
			}
			set {
				ShelfConfigSysData SysData = (ShelfConfigSysData)_ProjectManager.GetData("CFG.SYS");
				SysData.Params.SetValueU32("IO.POW.ALARM.DELAY", (uint)(value * (decimal)10));
			}
		}

		public decimal PowerOnFilter {
			get {
				ShelfConfigSysData SysData = (ShelfConfigSysData)_ProjectManager.GetData("CFG.SYS");
				return (decimal)(SysData.Params.GetValueU32("IO.POW.OK.DELAY") / 10);
			}
			set {
				ShelfConfigSysData SysData = (ShelfConfigSysData)_ProjectManager.GetData("CFG.SYS");
				SysData.Params.SetValueU32("IO.POW.OK.DELAY", (uint)(value * (decimal)10));
			}
		}

	}

}
