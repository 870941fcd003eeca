/*
 * Extends standard WinForms controls so that each one carries a register address and its Register,
 * and converts between raw register values and the values the user sees and edits.
 */
using System;
using System.Windows.Forms;
using DevLib;

namespace Jalnetia.DeviceInterface.RegisterControls
{
    /// <summary>
    /// Shows a register's raw value as raw * MulCoefficient + AddCoefficient.
    /// </summary>
    public class RegisterNumericUpDown : NumericUpDown
    {
        public RegisterNumericUpDown()
        {
            // With factor 1 and the default offset of 0, the shown value equals the raw value.
            MulCoefficient = 1;
        }

        public short RegisterAddress { get; set; }
        public Register ConnectedRegister { get; set; }
        public decimal MulCoefficient { get; set; }
        public decimal AddCoefficient { get; set; }
        public int DecimalPoint { get; set; }

        public void SetVisibleValue(short raw)
        {
            // Raw 250 with MulCoefficient 0.1 and AddCoefficient -10 shows 15; the result must lie
            // within Minimum and Maximum, or setting Value throws.
            Value = raw * MulCoefficient + AddCoefficient;
        }

        /// <summary>
        /// The shown value back in raw register form.
        /// </summary>
        public short ReSendValue
        {
            // Inverts SetVisibleValue: a shown 15 with the coefficients above gives (15 + 10) /
            // 0.1 = 250, and Math.Round on decimal rounds halves to the even neighbour.
            get { return (short)Math.Round((Value - AddCoefficient) / MulCoefficient); }
        }
    }

    /// <summary>
    /// A selector register: the selected item's index is the register value.
    /// </summary>
    public class RegisterComboBox : ComboBox
    {
        public RegisterComboBox()
        {
            MulCoefficient = 1;
        }

        public short RegisterAddress { get; set; }
        public Register ConnectedRegister { get; set; }
        public decimal MulCoefficient { get; set; }
        public decimal AddCoefficient { get; set; }
        public int DecimalPoint { get; set; }

        public int VisibleValue
        {
            // Item order stands for register values, item 0 for 0 and so on; the value is -1 when
            // nothing is selected.
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }
    }

    public class RegisterLabel : Label
    {
        public short RegisterAddress { get; set; }
        public Register ConnectedRegister { get; set; }
    }

    public class RegisterTextBox : TextBox
    {
        public short RegisterAddress { get; set; }
        public Register ConnectedRegister { get; set; }

        public void SetVisibleValue(short raw)
        {
            // Shows the raw value unscaled, in decimal.
            Text = raw.ToString();
        }
    }

    public class BitControl : Panel
    {
    }
}
