/*
 * Filters typed characters in a TextBox subclass by character category and by length. OnKeyPress
 * checks each key against an explicit allow list first, then a deny list, then the digit, letter
 * and other non-control categories governed by three flags. A key accepted by any branch is still
 * rejected once the text reaches the length limit. Control keys fall through every branch and are
 * never blocked here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CaldaZa
{
    public class ucGalvotixTextBox : System.Windows.Forms.TextBox
    {
        private bool bNumbers = true;
        private bool bLetters = true;
        private bool bSpecials = false;
        private int nMaxLength = 50;

        /// <summary>
        /// Component Designer's Container
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private List<char> caAllowed;
        private List<char> caDenied;

        public ucGalvotixTextBox()
        {
            InitializeComponent();
            caDenied = new List<char>();
            // The single quote is denied by default, but because the allow list is checked first,
            // adding it to the allow list lets it through again.
            caDenied.Add('\'');

            caAllowed = new List<char>();
		}

        /// <summary>
        /// User Code Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Method for Designer
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // ucGalvotixTextBox
            // 
            this.SuspendLayout();

            this.Name = "ucGalvotixTextBox";
            this.Size = new System.Drawing.Size(211, 27);
            this.ResumeLayout(false);
        }

        public bool _NumbersAllowed
        {
            get
            {
                return bNumbers;
            }
            set
            {
                bNumbers = value;
            }
        }

        public bool _LettersAllowed
        {
            get
            {
                return bLetters;
            }
            set
            {
                bLetters = value;
            }
        }

        public bool _SpecialsAllowed
        {
            get
            {
                return bSpecials;
            }
            set
            {
                bSpecials = value;
            }
        }

        public List<char> _AllowedCharacters
        {
            get
            {
                return caAllowed;
            }
            set
            {
                caAllowed = value;
            }
        }

        public List<char> _DeniedCharacters
        {
            get
            {
                return caDenied;
            }
            set
            {
                caDenied = value;
            }
        }

        public uint _MaxLength
        {
            get
            {
                return (uint)nMaxLength;
            }
            set
            {
                base.MaxLength = (int)value;
                // Sets both the base TextBox limit and the field that OnKeyPress compares against,
                // so both checks use the same value.
                nMaxLength = (int)value;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (caAllowed.Contains(e.KeyChar))
            {
                // Allowed characters bypass the category flags, so only the length limit can
                // reject them. For example, with a limit of 50 and 50 characters already present,
                // Length >= 50 is true and the key is dropped.
                e.Handled = this.Text.Length >= nMaxLength;
            }
            else if (caDenied.Contains(e.KeyChar))
            {
                e.Handled = true;
            }
            else if (char.IsNumber(e.KeyChar))
            {
                // At 49 characters with a limit of 50, a digit passes the length test, while at 50
                // it is rejected.
                e.Handled = (!bNumbers) || (!(this.Text.Length < nMaxLength));
            }
            else if (char.IsLetter(e.KeyChar))
            {
                e.Handled = (!bLetters) || (!(this.Text.Length < nMaxLength));
            }
            else if (!char.IsControl(e.KeyChar))
            {
                // Anything that is not a control character, digit or letter, such as punctuation
                // or a space, counts as special and is blocked by default.
                e.Handled = (!bSpecials) || (!(this.Text.Length < nMaxLength));
            }
        }
    }
}
