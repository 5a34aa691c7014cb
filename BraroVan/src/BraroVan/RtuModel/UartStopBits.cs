/*
 * Pairs a numeric stop-bit id with a display label; ToString returns the label so list controls
 * show it.
 */
namespace BraroVan.RtuModel
{
    public class UartStopBits
    {
        public int Id;
        public string Label;

        public UartStopBits(int id, string label)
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
