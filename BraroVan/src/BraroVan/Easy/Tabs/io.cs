using System.Windows.Forms;

using BraroVan.Easy.Builder;
using BraroVan.ProjectModel.DataForms;

namespace BraroVan.Easy.Tabs
{
	/// <summary>
	/// I/O section: the input and output settings of the unit, edited with the project's data
	/// snippets. Pages of TabSections (EasyDocument.OpenIOUI selects them by index): 0 input type,
	/// 1 to 4 DIN 1 to 4, 5 digital outputs, 6 and 7 AIN 1 and 2. The settings live in the
	/// project's configuration shelf and are saved with it, so SaveToXML returns null.
	/// </summary>
	public partial class io : SettingsModule
	{
		public io()
		{
			InitializeComponent();
			TabSections.SelectedIndex = 0;
		}

		/// <summary>
		/// Each snippet with the shelf item it edits.
		/// </summary>
		private object[,] Snippets
		{
			get
			{
				return new object[,] {
					{ dinDataInputType, "CFG.DIN.1" },
					{ dinDataInputLogic1, "CFG.DIN.1" }, { dinDataPulseWeight1, "CFG.DIN.1" }, { dinDataFlowAlert1, "CFG.DIN.1" }, { dinDataWorkTimeCounter1, "CFG.DIN.1" },
					{ dinDataInputLogic2, "CFG.DIN.2" }, { dinDataPulseWeight2, "CFG.DIN.2" }, { dinDataFlowAlert2, "CFG.DIN.2" }, { dinDataWorkTimeCounter2, "CFG.DIN.2" },
					{ dinDataInputLogic3, "CFG.DIN.3" }, { dinDataPulseWeight3, "CFG.DIN.3" }, { dinDataFlowAlert3, "CFG.DIN.3" }, { dinDataWorkTimeCounter3, "CFG.DIN.3" },
					{ dinDataInputLogic4, "CFG.DIN.4" }, { dinDataPulseWeight4, "CFG.DIN.4" }, { dinDataFlowAlert4, "CFG.DIN.4" }, { dinDataWorkTimeCounter4, "CFG.DIN.4" },
					{ doutDataLogicType1, "CFG.DOUT.1" }, { doutDataLogicType2, "CFG.DOUT.2" },
					{ ainDataInputLogic1, "CFG.AIN.1" }, { ainDataFilter1, "CFG.AIN.1" },
					{ ainDataInputLogic2, "CFG.AIN.2" }, { ainDataFilter2, "CFG.AIN.2" },
				};
			}
		}

		public override void Init()
		{
			object[,] snippets = Snippets;
			for (int i = 0; i < snippets.GetLength(0); i++)
				Document.SnippetInit(snippets[i, 0], (string)snippets[i, 1]);
		}

		/// <summary>
		/// Reloads the snippets from the shelf, which other sections change (units, decimals,
		/// work and increment alarms).
		/// </summary>
		public override void UpdateContent()
		{
			object[,] snippets = Snippets;
			for (int i = 0; i < snippets.GetLength(0); i++)
				Document.SnippetRead(snippets[i, 0]);
		}

		/// <summary>
		/// The snippets write back to the shelf at the Shelf step, before any chain is built.
		/// </summary>
		public override void AppendChain(EASYBuilderStep Step)
		{
			if (Step != EASYBuilderStep.Shelf) return;
			object[,] snippets = Snippets;
			for (int i = 0; i < snippets.GetLength(0); i++)
				Document.SnippetWrite(snippets[i, 0]);
		}
	}
}
