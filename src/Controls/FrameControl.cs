/*
 * Base panel for the frames: it draws a solid border whose color and width follow State and holds
 * the AirDimData that subclasses reach through the virtual Data property. Entering the control
 * sets Focus (orange, 2 px) and leaving sets Normal, while Validating validates the child
 * controls. Static helpers build captions, labels, numeric boxes and enum combos with the frames'
 * shared fonts and sizes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AirCon.Data;
using AirCon.Configurator.Controls;

namespace AirCon.Controls
{
    public partial class FrameControl: UserControl
    {
        protected FrameStates state = FrameStates.Normal;
        protected AirDimData data;
        /// <summary>
        /// The Paint handler reads this width and color; State and SetGray rewrite them.
        /// </summary>
        protected int BORDER_SIZE = 1;
        protected Color BORDER_COLOR = Color.Black;
        /// <summary>
        /// When true, the Normal state uses border width 0 instead of 1.
        /// </summary>
        public bool HideNormalBorder { get; set; }

        public FrameStates State
        {
            get
            {
                return state;
            }
            set
            {                
                // Assigning the current state again does nothing, not even a repaint, while a
                // change repaints at once through Refresh. Disabled turns Enabled off for the
                // control and its children, and every other state turns it back on.
                if (value != state)
                {
                    state = value;
                    switch (state)
                    {
                        case FrameStates.Normal:
                            BORDER_COLOR = Color.Black;
                            BORDER_SIZE = HideNormalBorder ? 0 : 1;
                            Enabled = true; break;
                        case FrameStates.Focus:
                            BORDER_COLOR = Color.Orange;
                            BORDER_SIZE = 2;
                            Enabled = true;
                            break;
                        case FrameStates.Disabled:
                            BORDER_COLOR = Color.Gray;
                            BORDER_SIZE = 1;
                            Enabled = false; break;
                        case FrameStates.Error:
                            BORDER_COLOR = Color.Red;
                            BORDER_SIZE = 2;
                            Enabled = true; break;
                    }
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Grays the border and disables the control without changing state or width. A later
        /// assignment of the same State value therefore leaves it gray.
        /// </summary>
        private void SetGray()
        {
            BORDER_COLOR = Color.Gray;
            Enabled = false;
            Refresh();
        }

        /// <summary>
        /// Virtual so that subclasses can reload their boxes when data is assigned; the base only
        /// stores the reference.
        /// </summary>
        public virtual AirDimData Data 
        { 
            get { 
                return data; 
            }
            set{
                data = value;
            }
        }

        public FrameControl(): base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The bold caption at the top of a frame.
        /// </summary>
        protected static Label NewCaption(string text)
        {
            Label label = new Label();
            label.Dock = DockStyle.Top;
            label.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            label.Size = new Size(146, 17);
            label.Text = text;
            label.TextAlign = ContentAlignment.TopCenter;
            return label;
        }

        protected static Label NewLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.Location = new Point(x, y);
            label.Size = new Size(50, 16);
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleCenter;
            return label;
        }

        /// <summary>
        /// Only position, maximum and tab order vary between boxes; other settings are left at the
        /// box's defaults.
        /// </summary>
        protected static NumericEditBox NewBox(int x, int y, decimal maximum, int tabIndex)
        {
            NumericEditBox box = new NumericEditBox();
            box.BorderStyle = BorderStyle.FixedSingle;
            box.Font = new Font("Microsoft Sans Serif", 9.75F);
            box.Location = new Point(x, y);
            box.Maximum = maximum;
            box.Size = new Size(50, 22);
            box.TabIndex = tabIndex;
            return box;
        }

        /// <summary>
        /// A drop-down of the enum's descriptions for the property key.
        /// </summary>
        protected static EnumCombo NewCombo(Type enumType, string key, int y, int tabIndex)
        {
            EnumCombo combo = new EnumCombo();
            combo.BorderStyle = BorderStyle.FixedSingle;
            combo.Font = new Font("Microsoft Sans Serif", 9.75F);
            combo.Location = new Point(7, y);
            combo.Size = new Size(170, 25);
            combo.TabIndex = tabIndex;
            combo.Initialize(typeof(AirDimData), enumType, key);
            return combo;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // Draws all four edges of the client area with the current color and width.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                BORDER_COLOR,BORDER_SIZE, ButtonBorderStyle.Solid, // left
                BORDER_COLOR, BORDER_SIZE, ButtonBorderStyle.Solid, // top
                BORDER_COLOR, BORDER_SIZE, ButtonBorderStyle.Solid, // right
                BORDER_COLOR,BORDER_SIZE, ButtonBorderStyle.Solid);// bottom
        }        

        /// <summary>
        /// Subclasses with their own Enter and Leave handlers run them alongside these state
        /// changes.
        /// </summary>
        private void Frame_Enter(object sender, EventArgs e)
        {
            State = FrameStates.Focus;
        }

        private void Frame_Leave(object sender, EventArgs e)
        {
            State = FrameStates.Normal;
        }

        private void UserControl1_Validating(object sender, CancelEventArgs e)
        {
            this.ValidateChildren();
        }
    }

    /// <summary>
    /// Disabled is the only state that turns Enabled off.
    /// </summary>
    public enum FrameStates
    {
        Normal,
        Focus,
        Disabled,
        Error
    }
}
