/*
 * Two WinForms controls: a TabControl subclass that adds nothing, and a Label whose Text always
 * mirrors a stored decimal.
 */
using System.Windows.Forms;

namespace Jalnetia.DeviceInterface.UserFiles
{
    public class ExtendedTabControl : TabControl
    {
    }

    public class NumericLabel : Label
    {
        private decimal value;

        public decimal Value
        {
            get { return value; }
            set
            {
                this.value = value;
                // decimal.ToString follows the current culture, so 1.5m may show as "1,5".
                Text = value.ToString();
            }
        }
    }
}
