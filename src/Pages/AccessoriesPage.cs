/*
 * Builds a three-column table with one row for each code in StaticData.AllAccessoryCodes, holding
 * a name label, an info label and an editor that is either a check box or a bounded number box.
 * Setting Data rebuilds all rows from the unit's Accessories list. Each edit goes through
 * SetCount, which updates that list, has the air unit refresh its extras and then raises
 * ValueChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AirCon.Controls;
using AirCon.Data;

namespace AirCon.Pages
{
    /// <summary>
    /// The accessories of a unit: every accessory with its name, information and count, kept
    /// within its least and largest count; one that is on or off has a check box.
    /// </summary>
    public class AccessoriesPage : UserControl
    {
        private AirDimData data;
        private TableLayoutPanel table;

        public event EventHandler ValueChanged;

        public AccessoriesPage()
        {
            table = new TableLayoutPanel();
            table.AutoScroll = true;
            table.ColumnCount = 3;
            table.Dock = DockStyle.Fill;
            table.Name = "table";
            Controls.Add(table);
            BackColor = Color.DimGray;
            ForeColor = SystemColors.ButtonHighlight;
        }

        public AirDimData Data
        {
            get { return data; }
            set
            {
                data = value;
                table.Controls.Clear();
                // Old rows are cleared first, so null data leaves an empty table.
                if (data == null) return;
                foreach (string code in StaticData.AllAccessoryCodes)
                {
                    // A code without a part of its own is not chosen.
                    var part = new AccessoryPart(data) { Code = code };
                    // The count shown comes from the list, or is 0 when the code is absent; the
                    // fresh part only supplies the name, the info and the count limits.
                    AccessoryPart chosen = data.Accessories.Find(a => a.Code == code);
                    int count = chosen == null ? 0 : chosen.Count;

                    table.Controls.Add(new Label { Text = part.Name, AutoSize = true, Font = new Font(Font, FontStyle.Bold), Margin = new Padding(8) });
                    table.Controls.Add(new Label { Text = part.Info, AutoSize = true, Margin = new Padding(8) });
                    Control editor;
                    if (part.IsBool)
                    {
                        // With a least count of 1 or more the box is disabled, so the user cannot
                        // change it.
                        var box = new CheckBox { Checked = count > 0, Enabled = part.MinCount < 1 };
                        box.CheckedChanged += (s, e) => SetCount(code, box.Checked ? 1 : 0);
                        editor = box;
                    }
                    else
                    {
                        var box = new NumericEditBox { Minimum = part.MinCount, Maximum = part.MaxCount, Width = 60 };
                        // The stored count is clamped into range: with min 1, max 4 and count 0
                        // the box shows 1. Value is set before the handler is attached, so this
                        // does not call SetCount and the list keeps its count.
                        box.Value = Math.Max(part.MinCount, Math.Min(part.MaxCount, count));
                        box.ValueChanged += (s, e) => SetCount(code, (int)box.Value);
                        editor = box;
                    }
                    editor.Name = code;
                    table.Controls.Add(editor);
                }
            }
        }

        private void SetCount(string code, int count)
        {
            AccessoryPart part = data.Accessories.Find(a => a.Code == code);
            // A count of 0 removes the code's part, and a positive count adds a part if none
            // exists and then sets its count.
            if (count > 0)
            {
                if (part == null)
                {
                    part = new AccessoryPart(data) { Code = code };
                    data.Accessories.Add(part);
                }
                part.Count = count;
            }
            else if (part != null)
            {
                data.Accessories.Remove(part);
            }
            // Extras are refreshed on every call, removals included, before ValueChanged is
            // raised.
            data.AirUnit.RefreshExtras();
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }
    }
}
