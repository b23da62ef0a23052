using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace zenvoLor
{
    public class TextBoxNumeric : TextBox
    {
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        public TextBoxNumeric()
        {
            InitializeComponent();
        }


        private int min=0;
        /// <summary>
        /// Max starts at 0, so until it is set only values from Min up to 0 are accepted.
        /// </summary>
        private int max;
        public int Min
        {
            get
            {
                return min;
            }
            set
            {
                min = value;
            }
        }

        public int Max
        {
            get
            {
                return max;
            }
            set
            {
                max = value;
            }
        }

        public int Value
        {
            get
            {
                // Empty text reports Min, not zero.
                if (Text == "")
                {
                    return min;
                }
                return Convert.ToInt32(Text);
            }
        }

        /// <summary>
        /// Min is checked only when checkMin is set, since a value being typed may still grow into
        /// the range.
        /// </summary>
        private bool IsValid(string newText, bool checkMin)
        {
            // empty return true
            if (newText.Equals(""))
            {
                return true;
            }
            // does it parse as a number
            try
            {
                int val = Convert.ToInt32(newText);
                if(val > max || (checkMin && val < min))
                {
                    return false;
                }
            }
            catch
            {
                // Non-digit text and numbers beyond the int range both make Convert.ToInt32 throw,
                // and both count as invalid.
                return false;
            }
            return true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as backspace and paste shortcuts skip the check, and a typed
            // value may still be below Min, so the text can still fall out of range; OnLeave
            // clears it then.
            char val = e.KeyChar;
            // is it a control character
            if (!char.IsControl(val))
            {
                // if it is a space return
                if (val.ToString() == " ")
                {
                    e.Handled = true;
                    return;
                }
                // otherwise
                string newText = Text.Substring(0, SelectionStart) + val.ToString() + Text.Substring(SelectionStart + SelectionLength);
                // The candidate is the current text with the selection replaced by the typed
                // character, so each edit is checked as the final string it would produce.
                if (!IsValid(newText, false))
                {
                    e.Handled = true;
                }
            }
            base.OnKeyPress(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (Text != "" && !IsValid(Text, true))
            {
                Text = "";
            }
            base.OnLeave(e);
        }
    }
}
