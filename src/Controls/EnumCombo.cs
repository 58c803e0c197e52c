using System;
using System.Windows.Forms;
using AirCon.Data;

namespace AirCon.Configurator.Controls
{
    /// <summary>
    /// A drop-down list of an enum's descriptions. Value is the chosen member of the enum given to
    /// Initialize; a member of another enum with the same number selects that number.
    /// </summary>
    public class EnumCombo : UserControl
    {
        private ComboBox comboBox1;
        private Array values = new object[0];

        public event EventHandler ValueChanged;

        public EnumCombo()
        {
            comboBox1 = new ComboBox();
            comboBox1.Dock = DockStyle.Fill;
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.FlatStyle = FlatStyle.Flat;
            comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
            Controls.Add(comboBox1);
        }

        /// <summary>
        /// Lists the members of enumType; owner and key name the property the combo edits.
        /// </summary>
        public void Initialize(Type owner, Type enumType, string key)
        {
            values = Enum.GetValues(enumType);
            comboBox1.Items.Clear();
            comboBox1.Items.AddRange(EnumConverterEx.GetEnumDescriptions(enumType));
        }

        public object Value
        {
            get { return comboBox1.SelectedIndex < 0 ? null : values.GetValue(comboBox1.SelectedIndex); }
            set
            {
                int index = -1;
                for (int i = 0; value != null && i < values.Length; i++)
                    if (Convert.ToInt64(values.GetValue(i)) == Convert.ToInt64(value))
                        index = i;
                comboBox1.SelectedIndex = index;
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
    }
}
