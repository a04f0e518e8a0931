using System.Globalization;
using System.Windows.Forms;

namespace Ber.CustomControls
{
    /// <summary>A text box for a number; ValueDecimal is its value (0 when empty or not a number).</summary>
    public partial class CalcBox : TextBox
    {
        public decimal ValueDecimal
        {
            get => decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal d) ? d : 0;
            set => Text = value.ToString(CultureInfo.CurrentCulture);
        }
    }
}
