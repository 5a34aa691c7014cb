/*
 * Pairs a numeric parity id with its label; ToString returns the label, so list controls display
 * it.
 */
using System.Windows.Forms;

namespace BraroVan.ProjectModel.BusMaster
{
    public class UartParity
    {
        public int Id;
        public string Label;

        public UartParity(int id, string label)
        {
            Id = id;
            Label = label;
        }

        public override string ToString()
        {
            return Label;
        }
    }
}
